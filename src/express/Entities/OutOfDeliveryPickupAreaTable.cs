/*
 * Holds an account number, start and end date strings and a list of detail records, and finds the
 * detail whose postal range covers a code. getDetailByPostal walks the records in stored order and
 * returns the first match, so with overlapping ranges the earlier record wins. The copy
 * constructor copies the three strings and takes the source's collection object itself, so records
 * added through either table appear in both.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	public class OutOfDeliveryPickupAreaTable : java.io.Serializable
	{
		private const long serialVersionUID = 1L;
		public virtual OutOfDeliveryPickupAreaTable_dtl getDetailByPostal(String postal)
		{
			java.util.Iterator iter;
			iter = dtlRecords.iterator();
			while (iter.hasNext())
			{
				OutOfDeliveryPickupAreaTable_dtl rec = (OutOfDeliveryPickupAreaTable_dtl) iter.next();
				// Ordinal comparison goes character by character, not numerically: "30500" against
				// the range "30000" to "30999" gives match1 > 0 and match2 < 0, so it matches, and
				// "3050" also sorts between them.
				int match1 = String.CompareOrdinal(postal,rec.getStartPostal());
				int match2 = String.CompareOrdinal(postal,rec.getEndPostal());
				if (match1 >= 0 && match2 <= 0)
					return rec;
			}
			// Reached when no range contains the code, including when there are no records.
			return null;
		}
		private String accountNumber;
		public virtual String getAccountNumber()
		{
			return accountNumber;
		}
		public virtual void  setAccountNumber(String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		private String startDate;
		public virtual String getStartDate()
		{
			return startDate;
		}
		public virtual void  setStartDate(String _startDate)
		{
			startDate = _startDate;
		}
		private String endDate;
		public virtual String getEndDate()
		{
			return endDate;
		}
		public virtual void  setEndDate(String _endDate)
		{
			endDate = _endDate;
		}
		private OutOfDeliveryPickupAreaTable_dtlCollection dtlRecords;
		public virtual OutOfDeliveryPickupAreaTable_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}
		public virtual void setDetailRecords(OutOfDeliveryPickupAreaTable_dtlCollection value)
		{
			dtlRecords = value;
		}
		public virtual OutOfDeliveryPickupAreaTable_dtl getDetailRecord(int recNum)
		{
			return (OutOfDeliveryPickupAreaTable_dtl) dtlRecords.get(recNum);
		}
		public virtual void  setDetailRecord(int index, OutOfDeliveryPickupAreaTable_dtl value)
		{
			dtlRecords.add(index, (OutOfDeliveryPickupAreaTable_dtl) value);
		}
		public virtual void  setDetailRecord(OutOfDeliveryPickupAreaTable_dtl value)
		{
			dtlRecords.add((OutOfDeliveryPickupAreaTable_dtl) value);
		}
		public OutOfDeliveryPickupAreaTable()
		{
			dtlRecords = new OutOfDeliveryPickupAreaTable_dtlCollection();
		}
		
		public OutOfDeliveryPickupAreaTable(OutOfDeliveryPickupAreaTable value)
		{
			this.setAccountNumber(value.getAccountNumber());
			this.setStartDate(value.getStartDate());
			this.setEndDate(value.getEndDate());
			this.setDetailRecords(value.getDetailRecords());
		}
	}
}
