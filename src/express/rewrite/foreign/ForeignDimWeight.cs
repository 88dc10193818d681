using System;

namespace com.priravik.rate.express.rewrite.foreign
{
	using com.priravik.rate.express.Entities;
	using com.priravik.rate.service.@internal;
	using com.priravik.rate.util;

	/// <summary>
	/// Foreign Shipment specific logic for calculating a
	/// package's dimensional weight.
	/// </summary>
	public class ForeignDimWeight : DimWeight
	{
		private Customer cust;
		private ForeignRate rate;
		private Weight dimWeight;
		private long dimDivisor;
		private string dimDivisorType;
		private ZoneSegment zoneSeg;

		/// <param name="cust">customer information</param>
		/// <param name="rate">the ExpressRate for this calculation</param>
		public ForeignDimWeight(Customer cust, ForeignRate rate, ZoneSegment zoneSeg)
		{
			this.cust = null;
			this.rate = null;
			dimWeight = null;
			dimDivisor = 0L;
			dimDivisorType = null;
			this.zoneSeg = null;
			this.cust = cust;
			this.rate = rate;
			dimWeight = new Weight();
			this.zoneSeg = zoneSeg;
		}

		/// <summary>
		/// Foreign packages do not have dimensions on the
		/// following services:
		/// DX, DO, CO, OX, AX, and AO.
		/// </summary>
		/// <param name="up"></param>
		/// <param name="serviceType"></param>
		private void validateDimsPerService(UserPackage up, int serviceType)
		{
			int service = Text.parseInt(rate.request.service);

			switch (service)
			{
				case 13:
				case 14:
				case 33:
				case 34:
				case 53:
				case 54:
				{
					// These services are rated without dimensions, so zeroing them leaves a zero
					// volume and, in turn, no dimensional weight.
					up.dimension.height = up.dimension.length = up.dimension.width = 0;
					return;
				}
			}

			if (serviceType == 62 ||
				serviceType == 63 ||
				serviceType == 64 ||
				serviceType == 66 ||
				serviceType == 2 ||
				serviceType == 6 ||
				serviceType == 15 ||
				serviceType == 25)
			{
				up.dimension.height = up.dimension.length = up.dimension.width = 0;
			}
		}

		/// <summary>
		/// This sets the dimDivisor, dimDivisorType, and
		/// logs to [rate] if the dimDivisor couldn't be found.
		/// 
		/// As of PLC 2010(202403), the method looks like this:
		/// First, the zone segment detail is selected based on
		/// internalservice code, transType (possibly overshadowed
		/// by request.isIntraCountry() if it evaluates to TRUE), freight,
		/// and hold at location and drop off.
		/// From the present method standpoint, if the zone segment detail
		/// cannot be retrieved, then the customer's default is used.
		/// Now comes the gotcha, If the zone segment detail can be retrieved
		/// and its dimension divisor evaluates to 999, then the override
		/// dim divisor type is W instead of its original value.
		/// </summary>
		private void determineDimDivisor(ForeignRate rate)
		{
			ZoneSegment_dtl zoneSegtDetailRecord = null;

			// With this flag enabled, intra-country requests are looked up as transType 'C', and
			// international services 61 and 62 are looked up as 14.
			if (com.priravik.rate.service.VersionController.isEnabled("offline.dimDevisor.plc2010"))
			{
				char transType = rate.transType;
				bool isAirportToAirport = false;
				bool isFreight = false;

				//Only in this case, we set an international records transtype to
				//intraCountry. Otherwise, we set the transtype based on request's
				//transtype field. And, if the service is 61 or 62 for international,
				//we convert it to 14.
				if (rate.request.isIntraCountry())
				{
					transType = 'C';
				}
				if (ServiceConversionTable.isFreight(rate.transType, rate.internalServiceCode))
				{
					isFreight = true;
					if (rate.holdAtLocation && rate.dropOff)
					{
						isAirportToAirport = true;
					}
				}
				int serviceCode = rate.internalServiceCode;
				if (char.ToUpperInvariant(transType) == 'I')
				{
					if (rate.internalServiceCode == 61 || rate.internalServiceCode == 62)
					{
						serviceCode = 14;
					}
				}
				zoneSegtDetailRecord = zoneSeg == null ? null : zoneSeg.getZoneSegmentDetail(serviceCode, transType, isFreight, isAirportToAirport);
				if (zoneSegtDetailRecord == null)
				{
					rate.logger.error("Could not find a zoneseg detail record for (internalServiceCode: " + rate.internalServiceCode + ",transType: " + transType + ", isAirportToAirport: " + (isAirportToAirport ? "true" : "false") + ")");
				}
			}
			else if (zoneSeg != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(rate.origCountry, "US"))
			{
				//as per priravik express procedures, if the zone seg det table
				//was found, the dim divisor should always be found from
				//the zone seg det table and the dim divisor should never
				//be derived from the customer.
				//As far as imports (foreign origins) delivering into the US,
				//the population of hold at location and drop off are assumed
				//to be false in this case.
				zoneSegtDetailRecord = zoneSeg.getZoneSegmentDetail(rate.internalServiceCode, rate.transType, false, false);
			}

			// With no detail record, the customer's default divisor is used and dimDivisorType
			// keeps whatever value it held before.
			if (zoneSegtDetailRecord == null)
			{
				rate.logger.warn("ZoneSegmentDetail was NULL so we are using the default from cust.tbl");
				dimDivisor = cust.getIntlDimDivisor();
			}
			else
			{
				dimDivisor = zoneSegtDetailRecord.getDimDivisorFactor();
				dimDivisorType = zoneSegtDetailRecord.getDimDivisorType();
			}

			// A zero divisor is replaced by 999 here, ahead of the division in calcDimWeight, so
			// it can never divide by zero.
			if (dimDivisor == 0L)
			{
				dimDivisor = 999L;
			}

			// 999 acts as a marker: calcDimWeight then reports no dimensional weight, and the type
			// is set to W.
			if (dimDivisor == 999L)
			{
				dimDivisorType = "W";
			}

		}

		/// <summary>
		/// This method calculates dimensional weight, based off of
		/// the package and customer information.  The dimensional weight
		/// and the weight divisor used to calculate it are stored.
		/// </summary>
		public override void calcDimWeight(UserPackage up, int serviceType, bool isMps)
		{
			validateDimsPerService(up, serviceType);
			double volume = up.dimension.volume;

			// A zero stored volume falls back to length x height x width, for example 10 x 20 x 30
			// = 6000.
			if (0.0 == volume)
			{
				volume = up.dimension.length * up.dimension.height * up.dimension.width;
			}

			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(up.dimension.unitOfMeasure, "CM"))
			{
				volume = convertVolumeToCubicInches(volume);
			}

			determineDimDivisor(this.rate);
			// The amount is held in hundredths; with 6000 cubic inches and a divisor of 166, 6000
			// / 166 * 100 truncates to 3614, which is 36.14 lb.
			dimWeight.amount = com.ms.vjsharp.util.Utilities.doubleToLong(volume / dimDivisor * 100.0);

			dimWeight.unitOfMeasure = "LBS";

			if (!com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(up.weight.unitOfMeasure, "LBS"))
			{
				dimWeight = new Weight(dimWeight.toExternal().toKG('e'));
				dimWeight = new Weight(ExpressRounding.kgRounding(dimWeight.amount / 100.0));
			}

			// The dimensional weight applies only when it exceeds the actual weight; otherwise it
			// is reported as zero in the package's own unit.
			if (dimDivisor == 999L ||
				dimWeight.amount <= up.weight.amount)
			{
				dimWeight.amount = 0;
				dimWeight.unitOfMeasure = up.weight.unitOfMeasure;
			}
			else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(dimWeight.unitOfMeasure, "LBS"))
			{
				dimWeight = new Weight(ExpressRounding.lbRounding(dimWeight.amount / 100.0));
			}
			else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(dimWeight.unitOfMeasure, "KGS"))
			{
				dimWeight = new Weight(ExpressRounding.kgRounding(dimWeight.amount / 100.0));
			}

			rate.dimDivisor = (int)dimDivisor;
			rate.dimDivisorType = dimDivisorType;
		}

		private double convertVolumeToCubicInches(double volume)
		{
			// 0.061 is the cubic-inch-per-cubic-centimetre factor, and the result is truncated to
			// a whole cubic inch; 1000 cm3 gives 61.
			long vol = com.ms.vjsharp.util.Utilities.doubleToLong(volume *= 0.061);
			return vol;
		}


		public override long getDimDivisor()
		{
			return dimDivisor;
		}


		public virtual string getDimDivisorType()
		{
			return dimDivisorType;
		}


		public override Weight getDimWeight()
		{
			return dimWeight;
		}
	}
}
