/*
 * Holds one account's surcharge header (account number, start and end dates as strings, product
 * flags, and a one-character contracted indicator) together with a Surcharge_dtlCollection of
 * detail records. The default constructor creates an empty detail collection, and the
 * setDetailRecord overloads hand records to that collection's add methods.
 */
using System;
using java.lang;

namespace com.priravik.rate.express.Entities
{
	[Serializable]
	public class Surcharge : java.io.Serializable
	{
		private String accountNumber;
		private String startDate;
		private String endDate;
		private String productFlags;
		private char matContractedInd;
		private Surcharge_dtlCollection dtlRecords;

		public virtual String getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void setAccountNumber(String _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual String getStartDate()
		{
			return startDate;
		}

		public virtual void setStartDate(String _startDate)
		{
			startDate = _startDate;
		}

		public virtual String getEndDate()
		{
			return endDate;
		}

		public virtual void setEndDate(String _endDate)
		{
			endDate = _endDate;
		}

		public virtual String getProductFlags()
		{
			return productFlags;
		}

		public virtual void setProductFlags(String _productFlags)
		{
			productFlags = _productFlags;
		}

		public virtual char getMatContractedInd()
		{
			return matContractedInd;
		}

		public virtual void setMatContractedInd(char _matContractedInd)
		{
			matContractedInd = _matContractedInd;
		}

		public virtual Surcharge_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}

		public virtual void setDetailRecords(Surcharge_dtlCollection value)
		{
			dtlRecords = value;
		}

		/// <summary>
		/// Forwards recNum to the detail collection's get. It relies on dtlRecords being non-null,
		/// which the default constructor guarantees.
		/// </summary>
		public virtual Surcharge_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}

		public virtual void setDetailRecord(int index, Surcharge_dtl value)
		{
			dtlRecords.add(index, value);
		}

		public virtual void setDetailRecord(Surcharge_dtl value)
		{
			dtlRecords.add(value);
		}

		public Surcharge()
		{
			dtlRecords = new Surcharge_dtlCollection();
		}

		/// <summary>
		/// Copies the header fields, but the detail collection is taken by reference. Records added
		/// through either Surcharge therefore appear in both. A null value throws on the first
		/// getter.
		/// </summary>
		public Surcharge(Surcharge value)
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setProductFlags(value.getProductFlags());
			setMatContractedInd(value.getMatContractedInd());
			setDetailRecords(value.getDetailRecords());
		}
	}
}
