/*
 * Holds an account's fuel surcharge setup for a date span: per-country, per-transport-type
 * percentages plus a list of excluded countries. Both lookups walk their collection in order and
 * compare country codes ordinally, ignoring case. The detail and exclude collections must be set
 * before the lookups run, because each lookup iterates its collection directly.
 */
using System;
namespace com.priravik.rate.express.Entities
{
	
	
	[Serializable()]
	public class Fuel
	{
		private System.String accountNumber;
		private System.String startDate;
		private System.String endDate;
		private Fuel_dtlCollection detail;
		private Fuel_excludeCollection excludes;
		
		/// <summary>
		/// Returns true on the first exclude whose country equals countryCode ignoring case, e.g.
		/// "ca" matches "CA". Returns false when none match or the collection is empty.
		/// </summary>
		virtual public bool isCountryExcluded(System.String countryCode)
		{
			java.util.Iterator itr = excludes.iterator();
			while (itr.hasNext())
			{
				Fuel_exclude exclude = (Fuel_exclude) itr.next();
				if (System.String.Equals(exclude.getExcludeCountry(), countryCode, System.StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}
		
		virtual public System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		virtual public void  setAccountNumber(System.String _accountNumber)
		{
			this.accountNumber = _accountNumber;
		}
		
		virtual public System.String getStartDate()
		{
			return startDate;
		}
		
		virtual public void  setStartDate(System.String _startDate)
		{
			this.startDate = _startDate;
		}
		
		virtual public System.String getEndDate()
		{
			return endDate;
		}
		
		virtual public void  setEndDate(System.String _endDate)
		{
			this.endDate = _endDate;
		}
		
		virtual public Fuel_dtlCollection getDetail()
		{
			return detail;
		}
		
		virtual public void  setDetail(Fuel_dtlCollection _detail)
		{
			this.detail = _detail;
		}
		
		virtual public Fuel_excludeCollection getExcludes()
		{
			return excludes;
		}
		
		virtual public void  setExcludes(Fuel_excludeCollection _excludes)
		{
			this.excludes = _excludes;
		}
		
		public Fuel()
		{
		}
		
		/// <summary>
		/// Copies field by field, so the detail and exclude collection objects are shared with
		/// value, not duplicated.
		/// </summary>
		public Fuel(Fuel value)
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setDetail(value.getDetail());
			setExcludes(value.getExcludes());
		}

		/// <summary>
		/// Returns the percentage of the first record that matches both originCountry (ignoring
		/// case) and transType exactly. With records (US,'A',5) and (US,'G',7), the call ("us",
		/// 'G') gives 7, and no match gives 0.
		/// </summary>
		virtual public long getNonFixedPct(System.String originCountry, char transType)
		{
			long fuelPct = 0L;
			java.util.Iterator itr = detail.iterator();
			while (itr.hasNext())
			{
				Fuel_dtl dtlRecord = (Fuel_dtl) itr.next();
				if (System.String.Equals(dtlRecord.getOriginCountry(), originCountry, System.StringComparison.OrdinalIgnoreCase))
				{
					if (dtlRecord.getFuelType() == transType)
					{
						fuelPct = dtlRecord.getFuelPercent();
						break;
					}
				}
			}
			return fuelPct;
		}
	}
}
