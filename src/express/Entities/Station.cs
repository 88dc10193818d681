/*
 * Serializable station header with an account, start and end dates, an int version, and a
 * Station_dtlCollection of detail rows. The default constructor creates an empty collection. The
 * two setDetailRecord overloads append a row or insert one at an index. The copy constructor
 * copies the header fields and reuses the same collection.
 */
namespace com.priravik.rate.express.Entities
{
	using com.ms.vjsharp.cor;
	using System;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class Station : java.io.Serializable
	{
		private String accountNumber;
		private String startDate;
		private String endDate;
		private int version;
		private Station_dtlCollection dtlRecords;

		public virtual String getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void  setAccountNumber(String _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual String getStartDate()
		{
			return startDate;
		}

		public virtual void  setStartDate(String _startDate)
		{
			startDate = _startDate;
		}

		public virtual String getEndDate()
		{
			return endDate;
		}

		public virtual void  setEndDate(String _endDate)
		{
			endDate = _endDate;
		}

		public virtual int getVersion()
		{
			return version;
		}

		public virtual void  setVersion(int _version)
		{
			version = _version;
		}

		public virtual Station_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}

		public virtual void  setDetailRecords(Station_dtlCollection value)
		{
			dtlRecords = value;
		}

		public virtual Station_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}

		/// <summary>
		/// Inserts at the index and moves existing rows up rather than overwriting one.
		/// </summary>
		public virtual void  setDetailRecord(int index, Station_dtl value)
		{
			dtlRecords.add(index, value);
		}

		public virtual void  setDetailRecord(Station_dtl value)
		{
			dtlRecords.add(value);
		}

		public Station()
		{
			dtlRecords = new Station_dtlCollection();
		}

		/// <summary>
		/// setDetailRecords stores the same collection reference, so the copy and the original
		/// share one set of detail rows.
		/// </summary>
		public Station(Station value)
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setVersion(value.getVersion());
			setDetailRecords(value.getDetailRecords());
		}
	}
}
