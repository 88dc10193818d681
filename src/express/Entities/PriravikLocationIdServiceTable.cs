/*
 * Holds an account's location-id service table: account number, start and end dates, and a
 * collection of detail records that each carry rate scale names per service. getRateScale finds
 * the first detail record whose location id matches the destination, ignoring case. It then picks
 * one of that record's rate scale names from the internal service type, with the drop-off and
 * hold-at-location flags choosing among four names for type 70. The copy constructor assigns the
 * source's detail collection reference instead of building a new collection.
 */
using System;
using com.ms.vjsharp.cor;
using java.io;
using System.Runtime.CompilerServices;
using com.priravik.rate;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class PriravikLocationIdServiceTable : java.io.Serializable
	{
		private const long serialVersionUID = 1L;
		private String accountNumber;
		private String startDate;
		private String endDate;
		private PriravikLocationIdServiceTable_dtlCollection dtlRecords;
		
		public virtual string getRateScale(String destLocId, int InternalServiceType, bool dropOff, bool holdAtLocation)
		{
			// An empty collection gives null here; the search below would reach the same result.
			if (dtlRecords != null && dtlRecords.size() == 0)
				return null;
			bool found = false;
			int index = 0;
			
			// On a match, index stays at the matching record, which the switch below reads, so
			// only the first match counts.
			for (; index < dtlRecords.size(); index++)
			{
				String locId = dtlRecords.get(index).getLocid();
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destLocId, locId))
				{
					found = true;
					break;
				}
			}
			
			if (!found)
				return null;
			String rateScale = null;
			// Each listed type maps to exactly one rate scale getter. Any unlisted type, such as
			// 1, falls to the P1 rate scale name.
			switch (InternalServiceType)
			{
				case 2:
					rateScale = dtlRecords.get(index).getCpkRateScaleName();
					break;
				case 6:
					rateScale = dtlRecords.get(index).getOlRateScaleName();
					break;
				case 61:
					rateScale = dtlRecords.get(index).getFoRateScaleName();
					break;
				case 62:
					rateScale = dtlRecords.get(index).getFpRateScaleName();
					break;
				case 66:
					rateScale = dtlRecords.get(index).getFlRateScaleName();
					break;
				case 30:
					rateScale = dtlRecords.get(index).getEsRateScaleName();
					break;
				case 32:
					rateScale = dtlRecords.get(index).getEpRateScaleName();
					break;
				case 36:
					rateScale = dtlRecords.get(index).getElRateScaleName();
					break;
				case 70:
					// The four flag combinations each select one name; for example, dropOff true
					// with holdAtLocation false gives the FlAD name. Because all four combinations
					// are covered, one branch always matches.
					if (dropOff && holdAtLocation)
						rateScale = dtlRecords.get(index).getF1AARateScaleName();
					else if (!dropOff && holdAtLocation)
						rateScale = dtlRecords.get(index).getFlDARateScaleName();
					else if (dropOff && !holdAtLocation)
						rateScale = dtlRecords.get(index).getFlADRateScaleName();
					else if (!dropOff && !holdAtLocation)
						rateScale = dtlRecords.get(index).getFlDDRateScaleName();
					break;
				case 51:
					rateScale = dtlRecords.get(index).getStandardOvernightRatescaleName();
					break;
				case 56:
					rateScale = dtlRecords.get(index).getStandardOvernightLetterRatescaleName();
					break;
				default:
					rateScale = dtlRecords.get(index).getP1RateScaleName();
					break;
			}
			return rateScale;
		}

		public virtual string getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void setAccountNumber(string _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual string getStartDate()
		{
			return startDate;
		}

		public virtual void setStartDate(string _startDate)
		{
			startDate = _startDate;
		}

		public virtual string getEndDate()
		{
			return endDate;
		}

		public virtual void setEndDate(string _endDate)
		{
			endDate = _endDate;
		}
		
		public virtual PriravikLocationIdServiceTable_dtlCollection getDetailRecords()
		{
			return dtlRecords;
		}
		
		public virtual void setDetailRecords(PriravikLocationIdServiceTable_dtlCollection value)
		{
			dtlRecords = value;
		}
		
		public virtual PriravikLocationIdServiceTable_dtl getDetailRecord(int recNum)
		{
			// recNum goes straight to the collection with no bounds check here.
			return dtlRecords.get(recNum);
		}
		
		public virtual void setDetailRecord(int index, PriravikLocationIdServiceTable_dtl value)
		{
			dtlRecords.add(index, value);
		}
		
		public virtual void setDetailRecord(PriravikLocationIdServiceTable_dtl value)
		{
			dtlRecords.add(value);
		}
		
		public PriravikLocationIdServiceTable()
		{
			// Starting with an empty collection lets getRateScale and the add methods work before
			// setDetailRecords is called.
			dtlRecords = new PriravikLocationIdServiceTable_dtlCollection();
		}
		
		public PriravikLocationIdServiceTable(PriravikLocationIdServiceTable value)
		{
			this.setAccountNumber(value.getAccountNumber());
			this.setStartDate(value.getStartDate());
			this.setEndDate(value.getEndDate());
			this.setDetailRecords(value.getDetailRecords());
		}
		
		[JavaFlags(0x408005), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]		
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
