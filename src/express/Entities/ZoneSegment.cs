/*
 * Holds one segment's account number, date strings, six integer divisors and a collection of zone
 * detail records, and finds the first detail record that matches a service, a rating type and a
 * freight mode. Detail records are reached through getDetailRecords or the indexed helpers, all of
 * which act on the single collection the default constructor creates. getZoneSegmentDetail walks
 * that collection in insertion order, so the order of records decides which match is returned.
 */
using System;
using java.lang;
using java.io;
using java.util;
using java.sql;
using com.priravik.rate.express;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.Entities
{
	/**
	 * The entity class for Zone segment with detail records.
	 * Zone is the zone# for a specific ORIGIN-AirportCode to DESTINATION-AirportCode
	 * @version 1.0
	 * @since 1.3
	 */
	public class ZoneSegment: java.io.Serializable
	{
		private System.String accountNumber;
		private System.String startDate;
		private System.String endDate;
		/// <summary>
		/// The six divisors are plain ints and stay 0 until set.
		/// </summary>
		private System.Int32 domesticDimDivisor;
		private System.Int32 heavyWghtDimDivisor;
		private System.Int32 puertoRicoDimDivisor;
		private System.Int32 intlDimDivisor;
		private System.Int32 lessthanCCFootdomesticDimDivisor;
		private System.Int32 lessthanCCFootpuertoRicoDimDivisor;
		/// <summary>
		/// Created empty by the default constructor; the copy constructor instead points this at
		/// the source segment's collection.
		/// </summary>
		private ZoneSegment_dtlCollection dtlRecords;

		public virtual System.String getAccountNumber() { return (accountNumber); }
		public virtual void setAccountNumber(System.String _accountNumber) { accountNumber = _accountNumber; }
		
		public virtual System.String getStartDate() { return (startDate); }
		public virtual void setStartDate(System.String _startDate) { startDate = _startDate; }
		
		public virtual System.String getEndDate() { return (endDate); }
		public virtual void setEndDate(System.String _endDate) { endDate = _endDate; }
		
		public virtual System.Int32 getDomesticDimDivisor() { return (domesticDimDivisor); }
		public virtual void setDomesticDimDivisor(System.Int32 _domesticDimDivisor) { domesticDimDivisor = _domesticDimDivisor; }
		
		public virtual System.Int32 getHeavyWghtDimDivisor() { return (heavyWghtDimDivisor); }
		public virtual void setHeavyWghtDimDivisor(System.Int32 _heavyWghtDimDivisor) { heavyWghtDimDivisor = _heavyWghtDimDivisor; }
		
		public virtual System.Int32 getPuertoRicoDimDivisor() { return (puertoRicoDimDivisor); }
		public virtual void setPuertoRicoDimDivisor(System.Int32 _puertoRicoDimDivisor) { puertoRicoDimDivisor = _puertoRicoDimDivisor; }
		
		public virtual System.Int32 getIntlDimDivisor() { return (intlDimDivisor); }
		public virtual void setIntlDimDivisor(System.Int32 _intlDimDivisor) { intlDimDivisor = _intlDimDivisor; }
		
		public virtual System.Int32 getLessthanCCFootdomesticDimDivisor() { return (lessthanCCFootdomesticDimDivisor); }
		public virtual void setLessthanCCFootdomesticDimDivisor(System.Int32 _lessthanCCFootdomesticDimDivisor) { lessthanCCFootdomesticDimDivisor = _lessthanCCFootdomesticDimDivisor; }
		
		public virtual System.Int32 getLessthanCCFootpuertoRicoDimDivisor() { return (lessthanCCFootpuertoRicoDimDivisor); }
		public virtual void setLessthanCCFootpuertoRicoDimDivisor(System.Int32 _lessthanCCFootpuertoRicoDimDivisor) { lessthanCCFootpuertoRicoDimDivisor = _lessthanCCFootpuertoRicoDimDivisor; }

		public virtual ZoneSegment_dtlCollection getDetailRecords() { return (dtlRecords); }
		public virtual void setDetailRecords(ZoneSegment_dtlCollection value) { dtlRecords = value; }

		/// <summary>
		/// recNum is a zero-based position; an out-of-range value fails inside the underlying list.
		/// </summary>
		public virtual ZoneSegment_dtl getDetailRecord(System.Int32 recNum) { return (ZoneSegment_dtl)dtlRecords.get(recNum); }
		/// <summary>
		/// This inserts at index and shifts later records up rather than replacing the record
		/// already there, because the collection passes it to ArrayList.add(index, value).
		/// </summary>
		public virtual void setDetailRecord(System.Int32 index, ZoneSegment_dtl value) { dtlRecords.add(index, value); }
		public virtual void setDetailRecord(ZoneSegment_dtl value) { dtlRecords.add(value); }

		public ZoneSegment()
		{
			dtlRecords = new ZoneSegment_dtlCollection();
		}
		public ZoneSegment(ZoneSegment value)
		{
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setDomesticDimDivisor(value.getDomesticDimDivisor());
			setHeavyWghtDimDivisor(value.getHeavyWghtDimDivisor());
			setPuertoRicoDimDivisor(value.getPuertoRicoDimDivisor());
			setIntlDimDivisor(value.getIntlDimDivisor());
			setLessthanCCFootdomesticDimDivisor(value.getLessthanCCFootdomesticDimDivisor());
			setLessthanCCFootpuertoRicoDimDivisor(value.getLessthanCCFootpuertoRicoDimDivisor());
			// Copies the reference, not the records: both segments then share one collection, so a
			// detail added through either one appears in both.
			setDetailRecords(value.getDetailRecords());
		}

		public virtual ZoneSegment_dtl getZoneSegmentDetail(System.Int32 service, System.Char serviceCode, System.Boolean isFreight, System.Boolean isAirportToAirport)
		{
			ZoneSegment_dtlCollection zdc = getDetailRecords();
			java.util.Iterator zdi = zdc.iterator();
			while (zdi.hasNext())
			{
				ZoneSegment_dtl zd = (ZoneSegment_dtl) zdi.next();

				// The service must match exactly, while the rating type is compared after
				// upper-casing both sides, so 'p' and 'P' count as equal.
				if ((zd.getService() == service) && 
					(Character.toUpperCase(zd.getRatingType()) == Character.toUpperCase(serviceCode)))
				{

					// A non-freight request takes the first service and type match whatever its
					// freight flag holds.
					if (!isFreight)
						return zd;

					// For freight, a match is kept only if its flag fits the mode, E when not
					// airport-to-airport and A when it is, ignoring case; otherwise the loop moves
					// on. Example: records in order (5, 'P', "A") then (5, 'P', "e"), asked with
					// isFreight true and isAirportToAirport false, skip the first and return the
					// second.
					if ( !isAirportToAirport && zd.getFreightFlag().Equals( "E", System.StringComparison.OrdinalIgnoreCase ) )
						return zd;

					if ( isAirportToAirport && zd.getFreightFlag().Equals( "A", System.StringComparison.OrdinalIgnoreCase ) )
						return zd;

				}
			}

			// Null when no record matches, including when the collection is empty.
			return null;
		}
	}
}
