/*
 * Serializable record of an account's start and end dates and its postal detail rows, used to pick
 * a rate scale name for a destination. getRateScale scans the detail rows in order for the first
 * one whose beginning and end postal codes enclose the destination code. It then returns one of
 * that row's rate scale names, chosen by the service type and, for type 70, also by the drop-off
 * and hold-at-location flags. The copy constructor shares the detail collection with its source
 * rather than building a new one.
 */
using System;
using System.Timers;
namespace com.priravik.rate.express.Entities
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class RSPostalService:java.io.Serializable
	{
		private System.String accountNumber;
		private System.String startDate;
		private System.String endDate;
		private RSPostalService_dtlCollection dtlRecords;
		public virtual System.String getRateScale(System.String destCountry, System.String destZip, int internalServiceType, bool dropOff, bool holdAtLocation)
		{
			if (dtlRecords == null || dtlRecords.size() <= 0)
				return null;
			bool found = false;
			System.String rateScale = null;
			int ii;
			for (ii = 0; ii < dtlRecords.size(); ii++)
			{
				System.String beginZip = dtlRecords.get(ii).getBeginningPostalCode();
				System.String endZip = dtlRecords.get(ii).getEndPostalCode();
				// Both bounds use ordinal string comparison, so length does not decide the result:
				// destZip 35 lies between 30000 and 39999 because 5 sorts between 0 and 9 at the
				// second character.
				int compareBegin = System.String.CompareOrdinal(destZip, beginZip);
				int compareEnd = System.String.CompareOrdinal(destZip, endZip);
				// Both bounds are inclusive and the first matching row wins; break leaves ii on
				// that row for the switch below.
				if (compareBegin >= 0 && compareEnd <= 0)
				{
					found = true;
					break;
				}
			}
			if (!found) return rateScale;
			switch (internalServiceType)
			{
				
				case 2: 
					rateScale = dtlRecords.get(ii).getCpkRateScaleName();
					break;
				
				case 6: 
					rateScale = dtlRecords.get(ii).getOlRateScaleName();
					break;
				
				case 61: 
					rateScale = dtlRecords.get(ii).getFoRateScaleName();
					break;
				
				case 62: 
					rateScale = dtlRecords.get(ii).getFpRateScaleName();
					break;
				
				case 66: 
					rateScale = dtlRecords.get(ii).getFlRateScaleName();
					break;
				
				case 30: 
					rateScale = dtlRecords.get(ii).getEsRateScaleName();
					break;
				
				case 32: 
					rateScale = dtlRecords.get(ii).getEpRateScaleName();
					break;
				
				case 36: 
					rateScale = dtlRecords.get(ii).getElRateScaleName();
					break;
				
				// The four flag combinations cover every case, so a row always supplies one of
				// these four names.
				case 70: 
					if (dropOff && holdAtLocation == true)
						rateScale = dtlRecords.get(ii).getF1AARateScaleName();
					else if (!dropOff && holdAtLocation == true)
						rateScale = dtlRecords.get(ii).getFlDARateScaleName();
					else if (dropOff && !holdAtLocation)
						rateScale = dtlRecords.get(ii).getFlADRateScaleName();
					else if (!dropOff && !holdAtLocation)
						rateScale = dtlRecords.get(ii).getFlDDRateScaleName();
					break;
				
				case 51: 
					rateScale = dtlRecords.get(ii).getStandardOvernightRatescaleName();
					break;
				
				case 56: 
					rateScale = dtlRecords.get(ii).getStandardOvernightLetterRatescaleName();
					break;
				
				// Any service type not listed above falls back to the row's P1 rate scale name.
				default: 
					rateScale = dtlRecords.get(ii).getP1RateScaleName();
					break;
				
			}
			return rateScale;
		}
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		public virtual void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		public virtual RSPostalService_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}
		public virtual void  setDetailRecords(RSPostalService_dtlCollection value)
		{
			dtlRecords = value;
		}
		public virtual RSPostalService_dtl getDetailRecord(int recNum)
		{
			return dtlRecords.get(recNum);
		}
		public virtual void  setDetailRecord(int index, RSPostalService_dtl value)
		{
			dtlRecords.add(index, value);
		}
		public virtual void  setDetailRecord(RSPostalService_dtl value)
		{
			dtlRecords.add(value);
		}
		/// <summary>
		/// Starting with an empty collection lets setDetailRecord append without a prior
		/// setDetailRecords call.
		/// </summary>
		public RSPostalService()
		{
			dtlRecords = new RSPostalService_dtlCollection();
		}
		public RSPostalService(RSPostalService value)
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			// Only the reference is copied, so records added later through either object appear in
			// both.
			setDetailRecords(value.getDetailRecords());
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
