/*
 * Holds an account's postal-code band ranges for a date window, plus single-character enablement
 * flags for packaging kinds, and maps a postal code to its band number. The lookup walks the
 * detail rows in collection order and returns the band of the first row whose begin and end codes
 * bracket the given code. The default constructor starts with an empty detail collection. The copy
 * constructor copies every field but shares the source's detail collection object.
 */
using System;
namespace com.priravik.rate.express.Entities
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class xxPost : java.io.Serializable
	{
		private const long serialVersionUID = 1L;
		private String startDate;
		private String endDate;
		private String accountNumber;
		/// <summary>
		/// These flags are plain chars that nothing in this class interprets; callers decide which
		/// values mean enabled.
		/// </summary>
		private char customerPackingEnabled;
		private char envelopEnabled;
		private char pakEnabled;
		private char box10KgEnabled;
		private char box25KgEnabled;
		private com.priravik.rate.express.Entities.xxPostal_dtlCollection dtlRecords;
		
		public virtual int getBandNumberFromPostalCode(String postalCode)
		{
			// The local shadows the field and is read through the virtual getter, so a subclass
			// overriding getDetailRecords changes which rows are searched.
			com.priravik.rate.express.Entities.xxPostal_dtlCollection dtlRecords = getDetailRecords();
			java.util.Iterator i = dtlRecords.iterator();
			while (i.hasNext())
			{
				com.priravik.rate.express.Entities.xxPostal_dtl entity = (com.priravik.rate.express.Entities.xxPostal_dtl) i.next();
				// Both bounds are inclusive and compared as ordinal strings. With begin "K1A" and
				// end "K2Z", the code "K1P" matches. "K2Z1A1" sorts after "K2Z" and does not
				// match, so bounds and looked-up codes need the same length and casing.
				if (com.ms.vjsharp.lang.StringImpl.compareTo(entity.getBeginPostalCode(), postalCode) <= 0 && com.ms.vjsharp.lang.StringImpl.compareTo(entity.getEndPostalCode(), postalCode) >= 0)
					return entity.getBandNumber();
			}
			// 0 means no row covers the code. Overlapping rows resolve to whichever comes first.
			return 0;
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
		
		public virtual String getAccountNumber()
		{
			return accountNumber;
		}
		
		public virtual void  setAccountNumber(String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		public virtual char getCustomerPackingEnabled()
		{
			return customerPackingEnabled;
		}
		
		public virtual void  setCustomerPackingEnabled(char _customerPackingEnabled)
		{
			customerPackingEnabled = _customerPackingEnabled;
		}
		
		public virtual char getEnvelopEnabled()
		{
			return envelopEnabled;
		}
		
		public virtual void  setEnvelopEnabled(char _envelopEnabled)
		{
			envelopEnabled = _envelopEnabled;
		}
		
		public virtual char getPakEnabled()
		{
			return pakEnabled;
		}
		
		public virtual void  setPakEnabled(char _pakEnabled)
		{
			pakEnabled = _pakEnabled;
		}
		
		public virtual char getBox10KgEnabled()
		{
			return box10KgEnabled;
		}
		
		public virtual void  setBox10KgEnabled(char _box10KgEnabled)
		{
			box10KgEnabled = _box10KgEnabled;
		}
		
		public virtual char getBox25KgEnabled()
		{
			return box25KgEnabled;
		}
		
		public virtual void  setBox25KgEnabled(char _box25KgEnabled)
		{
			box25KgEnabled = _box25KgEnabled;
		}
		
		public virtual com.priravik.rate.express.Entities.xxPostal_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}
		
		public virtual void setDetailRecords(com.priravik.rate.express.Entities.xxPostal_dtlCollection value)
		{
			dtlRecords = value;
		}
		
		public virtual com.priravik.rate.express.Entities.xxPostal_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}
		
		public virtual void setDetailRecord(int index, com.priravik.rate.express.Entities.xxPostal_dtl value)
		{
			dtlRecords.add(index, value);
		}
		
		public virtual void  setDetailRecord(com.priravik.rate.express.Entities.xxPostal_dtl value)
		{
			dtlRecords.add(value);
		}
		
		public xxPost()
			: base()
		{
			dtlRecords = new com.priravik.rate.express.Entities.xxPostal_dtlCollection();
		}
		
		public xxPost(com.priravik.rate.express.Entities.xxPost value)
			: base()
		{
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setAccountNumber(value.getAccountNumber());
			setCustomerPackingEnabled(value.getCustomerPackingEnabled());
			setEnvelopEnabled(value.getEnvelopEnabled());
			setPakEnabled(value.getPakEnabled());
			setBox10KgEnabled(value.getBox10KgEnabled());
			setBox25KgEnabled(value.getBox25KgEnabled());
			setDetailRecords(value.getDetailRecords());
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
