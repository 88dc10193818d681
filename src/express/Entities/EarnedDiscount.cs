/*
 * Holds one account's earned discount header (account number, start and end date strings, enabled
 * flag) together with a collection of detail records. The default constructor starts with an empty
 * detail collection. The copy constructor copies the header values and takes over the source's
 * collection reference rather than a copy of it.
 */
using System;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class EarnedDiscount : java.io.Serializable
	{
		private System.String accountNumber;
		private System.String startDate;
		private System.String endDate;
		private char edEnabledFlag;
		private EarnedDiscount_dtlCollection dtlRecords;

		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual System.String getStartDate()
		{
			return startDate;
		}

		public virtual void setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}

		public virtual System.String getEndDate()
		{
			return endDate;
		}

		public virtual void setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}

		public virtual char getEdEnabledFlag()
		{
			return edEnabledFlag;
		}

		public virtual void setEdEnabledFlag(char _edEnabledFlag)
		{
			edEnabledFlag = _edEnabledFlag;
		}

		public virtual EarnedDiscount_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}

		public virtual void setDetailRecords(EarnedDiscount_dtlCollection value)
		{
			dtlRecords = value;
		}

		public virtual EarnedDiscount_dtl getDetailRecord(int recNum)
		{
			// Throws a NullReferenceException if the detail collection was set to null, either
			// directly or by copying from an instance that holds null.
			return dtlRecords.get(recNum);
		}

		public virtual void setDetailRecord(int index, EarnedDiscount_dtl value)
		{
			// Goes through the collection's add(index, value), so that method decides whether an
			// entry already at index is shifted or replaced.
			dtlRecords.add(index, value);
		}

		public virtual void setDetailRecord(EarnedDiscount_dtl value)
		{
			dtlRecords.add(value);
		}

		public EarnedDiscount()
		{
			dtlRecords = new EarnedDiscount_dtlCollection();
		}

		public EarnedDiscount(EarnedDiscount value)
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setEdEnabledFlag(value.getEdEnabledFlag());
			// Shares the detail collection rather than copying it, so records added through the
			// copy also appear in the source.
			setDetailRecords(value.getDetailRecords());
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
