/*
 * Holds an account's province detail rows for a validity window given by start and end date
 * strings. It answers two lookups over those rows by destination province code: the HST percentage
 * and the rate scale name for a service type. Both lookups scan the rows in order and use the
 * first row whose province code matches, ignoring case. The default constructor starts with an
 * empty detail collection. The copy constructor shares the source's collection object rather than
 * building a new one, so rows added through either object are seen by both.
 */
using System;
namespace com.priravik.rate.express.Entities
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ProvinceServiceTable : java.io.Serializable
	{
		private const long serialVersionUID = 1L;
		private String accountNumber;
		private String startDate;
		private String endDate;
		private com.priravik.rate.express.Entities.ProvinceServiceTable_dtlCollection dtlRecords;
		
		/// <summary>
		/// Only the first row for a province counts. If a row for ON with flag 'N' comes before
		/// another ON row with flag 'Y', the break after the first match returns 0. No match, or
		/// any flag other than 'Y', also gives 0.
		/// </summary>
		public virtual long getHstPercent(String destProv)
		{
			for (int i = 0; i < dtlRecords.size(); i++)
			{
				com.priravik.rate.express.Entities.ProvinceServiceTable_dtl dtl = dtlRecords.get(i);
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(dtl.getProvinceCode(), destProv))
				{
					if (dtl.getHstEligibleFlag() == 'Y')
						return dtl.getHstPercentage();
					break;
				}
			}
			
			return 0;
		}
		
		public virtual String getRateScale(String destProv, int internalServiceType, bool dropOff, bool holdAtLocation)
		{
			// An empty detail list gives null before any search is made.
			if (dtlRecords != null && dtlRecords.size() == 0)
				return null;
			
			bool provinceFound = false;
			int j = 0;
			String prov;
			// On a match, j is left at that row's index, which every branch of the switch below
			// reads from. Without a match the method returns null.
			for (; j < dtlRecords.size(); j++)
			{
				prov = dtlRecords.get(j).getProvinceCode();
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destProv, prov))
				{
					provinceFound = true;
					break;
				}
			}
			if (!provinceFound)
				return (null);
			String scale = null;
			switch (internalServiceType)
			{
				
				case 2: 
					scale = dtlRecords.get(j).getCpkRateScaleName();
					break;
				
				case 6: 
					scale = dtlRecords.get(j).getOlRateScaleName();
					break;
				
				case 61: 
					scale = dtlRecords.get(j).getFoRateScaleName();
					break;
				
				case 62: 
					scale = dtlRecords.get(j).getFpRateScaleName();
					break;
				
				case 66: 
					scale = dtlRecords.get(j).getFlRateScaleName();
					break;
				
				case 30: 
					scale = dtlRecords.get(j).getEsRateScaleName();
					break;
				
				case 32: 
					scale = dtlRecords.get(j).getEpRateScaleName();
					break;
				
				case 36: 
					scale = dtlRecords.get(j).getElRateScaleName();
					break;
				
				// Each of the four combinations of dropOff and holdAtLocation picks its own scale.
				// For example, dropOff false with holdAtLocation true reads getFlDARateScaleName.
				case 70: 
					if (dropOff && holdAtLocation == true)
						scale = dtlRecords.get(j).getF1AARateScaleName();
					else
						if (!dropOff && holdAtLocation == true)
						scale = dtlRecords.get(j).getFlDARateScaleName();
					else
							if (dropOff && !holdAtLocation)
						scale = dtlRecords.get(j).getFlADRateScaleName();
					else
								if (!dropOff && !holdAtLocation)
						scale = dtlRecords.get(j).getFlDDRateScaleName();
					break;
				
				case 51: 
					scale = dtlRecords.get(j).getStandardOvernightRatescaleName();
					break;
				
				case 56: 
					scale = dtlRecords.get(j).getStandardOvernightLetterRatescaleName();
					break;
				
				// Any service type not listed above falls back to the P1 scale of the matched row.
				default: 
					scale = dtlRecords.get(j).getP1RateScaleName();
					break;
				}
			return scale;
		}
		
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
		
		public virtual com.priravik.rate.express.Entities.ProvinceServiceTable_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}
		
		public virtual void setDetailRecords(com.priravik.rate.express.Entities.ProvinceServiceTable_dtlCollection value)
		{
			dtlRecords = value;
		}
		
		public virtual com.priravik.rate.express.Entities.ProvinceServiceTable_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}
		
		public virtual void setDetailRecord(int index, com.priravik.rate.express.Entities.ProvinceServiceTable_dtl value)
		{
			dtlRecords.add(index, value);
		}
		
		public virtual void  setDetailRecord(com.priravik.rate.express.Entities.ProvinceServiceTable_dtl value)
		{
			dtlRecords.add(value);
		}
		
		public ProvinceServiceTable()
			: base()
		{
			dtlRecords = new com.priravik.rate.express.Entities.ProvinceServiceTable_dtlCollection();
		}
		
		public ProvinceServiceTable(com.priravik.rate.express.Entities.ProvinceServiceTable value)
			: base()
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setDetailRecords(value.getDetailRecords());
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
