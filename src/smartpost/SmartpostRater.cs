using System;
namespace com.priravik.rate.smartpost{
	
	using com.priravik.rate.express.rewrite;
	using com.priravik.rate.smartpost.Entities;
	using com.priravik.rate.smartpost.dao;
	using com.priravik.rate.service.@internal;

	/// <summary>
	/// Rates SmartPost parcels by reusing the express pipeline, but disabling adjustments, shipment
	/// surcharges, surcharge caps, service bumps, dim weight and bundle rates.
	/// </summary>
	public class SmartpostRater : ExpressRater  {
		//SmartPost specific entities
		public class RatedBaseRate:BaseRate
		{
			/// <summary>
			/// Zone of the base rate record that was actually used, which may differ from the zone
			/// that was requested.
			/// </summary>
			public int ratedZone;
			/// <summary>
			/// Service code the base rate was found under; when the lookup falls back, this is 3
			/// rather than the service that was asked for.
			/// </summary>
			public int ratedServiceCode;
			
			public RatedBaseRate()
			{
				ratedZone = 0;
				ratedServiceCode = 0;
			}
			
			/// <summary>
			/// Copies every BaseRate field, then resets the rated zone and service, which the
			/// caller fills in after the lookup.
			/// </summary>
			public RatedBaseRate(BaseRate br):base(br)
			{
				ratedZone = 0;
				ratedServiceCode = 0;
				ratedZone = 0;
				ratedServiceCode = 0;
			}
		}
		
		private const System.String SMARTPOST_TUBE = "SPTUBE";
		private const System.String SMARTPOST_NMO = "SNONMCH";
		private const System.String SMARTPOST_DAS = "SUSDAS";
		public const System.String ZERO_RECORD = "000000000";
		
		private const int SMARTPOST_NMO_WEIGHT = 3500;
		private const int SMARTPOST_NMO_LENGTH = 34;
		private const int SMARTPOST_NMO_ONE_SIDE = 17;
		
		private SmartpostDiscounter discounter = null;
        private SmartpostSurcharger surcharger = null;
        public  ground.dao.DataAccessHelper dah = null;
        public  logging.Logger logger = null;

		public SmartpostRater(com.priravik.rate.express.Util util, RateRequest request):base(util,request)
		{
            this.util = util;
            this.request = request;

            this.dah = (ground.dao.DataAccessHelper) util.dah;
            this.logger = util.logger;
            // A shipper account equal to ZERO_RECORD is the default shipper used for the fallback
            // oversize and balloon records.
            bh = String.Equals(request.shipperAccountNumber, ZERO_RECORD);
		}
		
		
		
		public override void  applyAdjustments(InternalPackageRate pr)
		{
            //Smartpost does not have aditionals
		}
		
		public override void  applyShipmentSurcharges(InternalPackageRate pr, java.util.Hashtable shipmentSurcharges)
		{
            //Smartpost does not have surcharges
		}
		
		public override System.String[] applySurchargeCaps(ExpressRate rate)
		{
			return new System.String[0];
		}
		
		/// <summary>
		/// Each package is surcharged on its own; loadRateScale must run first, or surcharger is
		/// still null.
		/// </summary>
		public override void  applySurcharges(InternalPackageRate[] ipr, java.util.Hashtable shipmentSurcharges)
		{
			for (int i = 0; i < ipr.Length; i++)
				surcharger.applySurcharges(ipr[i], shipmentSurcharges);
		}
		
		/// <summary>
		/// Smartpost has no service bumps
		/// </summary>
		/// <param name="serviceType"></param>
		/// <param name="w"></param>
		/// <returns></returns>
		public override int bumpService(int serviceType, Weight w)
		{
			return 0;
		}
		
		/// <summary>
		/// A package is non-machinable when its longest side is over 34 in, when its two longest
		/// sides are both over 17 in, when its weight is over 3500 in the units shown, or when it
		/// carries the SPTUBE service.
		/// </summary>
		private bool isNonMachinable(UserPackage up)
		{
			//SmartPost NMO rule:
			int[] dims = new int[3];
			dims[0] = up.dimension.length;
			dims[1] = up.dimension.width;
			dims[2] = up.dimension.height;
			
			// Sorting ascending puts the longest side at index 2 and the second longest at index
			// 1, so the rule ignores which field holds which dimension.
			System.Array.Sort(dims);
			
			int oneSide = dims[2];
			int otherSide = dims[1];
			long weight = up.weight.amount;;
			// The limits are in inches and pounds, so metric input is converted before it is
			// compared.
			if (String.Equals(up.dimension.unitOfMeasure, "CM"))
			{
				oneSide = com.priravik.rate.util.Conversions.cmToIn(oneSide);
				otherSide = com.priravik.rate.util.Conversions.cmToIn(otherSide);
			}
			if (String.Equals(up.weight.unitOfMeasure, "KGS"))
				weight = com.priravik.rate.util.Conversions.kgToLbs((int) weight);
			
			// Example: 30 x 18 x 5 in has no side over 34, but 30 and 18 are both over 17, so the
			// package is non-machinable.
			if (oneSide > SMARTPOST_NMO_LENGTH)
				return true;
			else if (oneSide > SMARTPOST_NMO_ONE_SIDE && otherSide > SMARTPOST_NMO_ONE_SIDE)
				return true;
			else if (weight > SMARTPOST_NMO_WEIGHT)
				return true;
			else if (up.specialServices != null)
                for (int i = 0; i < up.specialServices.Length; i++)
					if (SMARTPOST_TUBE.Equals(up.specialServices[i]))
						return true;
			
			return false;
		}

        
		/// <summary>
		/// applyAdjustments should be called first!
		/// </summary>
		/// <param name="rs"></param>
		/// <param name="pr"></param>
        /// <exception cref="RatingException"></exception>
		private void  bumpWeight(SmartpostRate rs, InternalPackageRate pr)
		{
			if (rs.internalServiceCode == 3)
			{
				// Length plus girth is taken straight from the length, width and height fields,
				// without sorting and without unit conversion. Example: 40 + 2*20 + 2*15 = 110,
				// which falls in the oversize band.
				long totalLength = 2 * pr.up.dimension.height + 2 * pr.up.dimension.width + pr.up.dimension.length;
				OversizeExceptionsDataComponent odc = OversizeExceptionsDataComponent.getInstance(dah);
				OversizeExceptions oe = null;
				System.String weightMethod = null;
				if (totalLength <= 130 && totalLength > 108)
				{
					//the shipper may or may not have chosen NMO.
					//the oversize weight record for the shipper number and shipdate.
					oe = odc.loadByAccountNumber(request.shipperAccountNumber).findByTypeAndShipDate("OVR", request.shipDate);
					if (oe == null)
						//the oversize weight record for the Default Shipper (0000000) and the shipdate.
						oe = odc.loadByAccountNumber(ZERO_RECORD).findByTypeAndShipDate("OVR", request.shipDate);
					weightMethod = "OS";
					// Oversize clears any SNONMCH entry, so that service is not also charged on
					// the package.
					if (pr.up.specialServices != null)
						for (int i = 0; i < pr.up.specialServices.Length; i++)
							if (pr.up.specialServices[i] != null && pr.up.specialServices[i].Equals(SMARTPOST_NMO))
                                pr.up.specialServices[i] = null;
				}
				else if (totalLength <= 108 && totalLength > 84)
				{
					//the shipper may or may not have chosen NMO.
					//the balloon weight record for the shipper number and shipdate.
					try
					{
					    // Unlike the oversize path, a RatingException from the shipper balloon
					    // lookup is swallowed, so the default-shipper record is still tried.
					    oe= odc.loadByAccountNumber(request.shipperAccountNumber).findByTypeAndShipDate("BAL", request.shipDate);
					}
					catch (RatingException)
					{
                        oe=null;
					}

                    if (oe == null)
                        //the balloon weight record for the Default Shipper (0000000) and the shipdate.
                        oe = odc.loadByAccountNumber(ZERO_RECORD).findByTypeAndShipDate("BAL", request.shipDate);
					weightMethod = "BLLN";
				}
				
				if (oe != null)
				{
					int lookupWeight = oe.getWeight();

					// The billing weight only ever goes up. A lookup weight at or below the
					// current weight leaves both the weight and weightMethod unchanged.
					if (lookupWeight > pr.billingWeight.amount)
					{
						//When this weight is used as a bumped weight (i.e. it’s larger than the original weight.
						//the net freight in the output should reflect the rate for the bumped weight.
                        pr.billingWeight.amount=lookupWeight;
						//We know oversize and balloons are mutually exclusive;
						pr.weightMethod = weightMethod;
					}
				}
			}
		}

		/// <summary>
		/// Returns null when no usable rate is found. A rate of 0 counts as not found.
		/// </summary>
		private SmartpostRater.RatedBaseRate tryBaseRate(BaseRateDataComponent comp, int rateTable, int zone, long weight, int service)
		{
			// The last two digits of the zone mark the residential variant. Example: zone 209 has
			// indicator 9.
			int residentialIndicator = zone % 100;
			SmartpostRater.RatedBaseRate rbr = null;
			BaseRate br = null;
			try
			{
				System.Console.Out.WriteLine("tryBaseRate " + rateTable + "," + request.origin.countryCode + "," + request.destination.countryCode + "," + weight + "," + request.shipDate);
				br = comp.findBaseRate(rateTable, request.origin.countryCode, request.destination.countryCode, zone, 'B', weight, request.shipDate);
			}
			catch (RatingException)
			{
				br = null;
			}
			
			if (br != null && br.getBaseRate() == 0)
				br = null;
			
			if (br == null)
			{
				switch (residentialIndicator)
				{
					
					case 9: 
					case 10: 
					case 17: 
					case 99: 
						// its a residential zone, but we didnt find a match so lets try the commercial zone to see if we find one
                        int lookupZone = zone - residentialIndicator;
                        System.Console.Out.WriteLine("tryBaseRate " + rateTable + "," + request.origin.countryCode + "," + request.destination.countryCode + "," + weight + "," + request.shipDate);
						try
						{
                            br = comp.findBaseRate(rateTable, request.origin.countryCode, request.destination.countryCode, lookupZone + 26, 'B', weight, request.shipDate);
						}
						catch (RatingException)
						{
							br = null;
						}
						break;
						
					
					default: 
						break;
					
				}
			}
			
			if (br != null)
			{
				// The fallback lookup may also return a zero rate, so this is checked again here.
				if (br.getBaseRate() == 0)
					return null;
				
				rbr = new SmartpostRater.RatedBaseRate(br);
				rbr.ratedServiceCode = service;
				rbr.ratedZone = br.getZoneNum();
			}
			
			return rbr;
		}
		
		/// <summary>
		/// applyAdjustments should be called first!
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="pr"></param>
        /// <exception cref="RatingException"></exception>
		private SmartpostRater.RatedBaseRate findBaseRate(SmartpostRate sr, InternalPackageRate pr)
		{
			//Base rates do not always match up with the service chosen.
			
			SmartpostRater.RatedBaseRate lrbr = null;
			
		    int rateTable = sr.customerProfile.getRateTable();
			int listRateTable = sr.getListCustomerProfile().getRateTable();
			BaseRateDataComponent comp = BaseRateDataComponent.getInstance(dah);
			switch (sr.internalServiceCode)
			{
				
				case 4: 
					//first look at the shippers rate table, then the list rate table follows the same sequence
					
					lrbr = tryBaseRate(comp, rateTable, sr.getLookupZone(4), pr.billingWeight.amount, 4);
					if (lrbr == null)
						lrbr = tryBaseRate(comp, rateTable, sr.getLookupZone(3), 100, 3);
					
					// The list table is tried for service 4 only when the customer profile has the
					// sub-pound flag. Otherwise the search goes straight to the service 3 list
					// fallback.
					if (lrbr == null && sr.customerProfile.getSubPoundFlag())
						lrbr = tryBaseRate(comp, listRateTable, sr.getLookupZone(4), pr.billingWeight.amount, 4);
					if (lrbr == null)
						lrbr = tryBaseRate(comp, listRateTable, sr.getLookupZone(3), 100, 3);
					
					break;
				
				case 3: 
					//first look at the shippers rate table
					
					lrbr = tryBaseRate(comp, rateTable, sr.getLookupZone(3), pr.billingWeight.amount, 3);
					
					//if not found then use the list rate
					
					if (lrbr == null)
						lrbr = tryBaseRate(comp, listRateTable, sr.getLookupZone(3), pr.billingWeight.amount, 3);
					
					break;
				
				case 1: 
				case 2: 
					
					//First look at the shippers rate table using the specified zone
					lrbr = tryBaseRate(comp, rateTable, sr.getLookupZone(sr.internalServiceCode), pr.billingWeight.amount, sr.internalServiceCode);
					
					//the list rate using the specified zone
					if (lrbr == null)
						lrbr = tryBaseRate(comp, listRateTable, sr.getLookupZone(sr.internalServiceCode), pr.billingWeight.amount, sr.internalServiceCode);
					
					//then the shippers and the list rate tables for service 3
					if (lrbr == null)
						lrbr = tryBaseRate(comp, rateTable, sr.getLookupZone(3), pr.billingWeight.amount, 3);
					if (lrbr == null)
						lrbr = tryBaseRate(comp, listRateTable, sr.getLookupZone(3), pr.billingWeight.amount, 3);
					
					break;
				
				default: 
					
					lrbr = null;
					
					break;
				
			}
			if (lrbr == null)
			{
				logger.info("could not find base rate");
                throw new RatingException(924, "Customer Infomation Database Error.");
			}
			pr.baseCharge = lrbr.getBaseRate();
			return lrbr;
		}
		
		public override void  calculateNetFreight(ExpressRate er, InternalPackageRate pr)
		{
            SmartpostRate rs = (SmartpostRate)er;
            // The weight must be bumped before the base rate lookup, because the lookup reads
            // pr.billingWeight.
            this.bumpWeight(rs, pr);

			SmartpostRater.RatedBaseRate rbr = findBaseRate(rs, pr);
			// Discounts come before the minimum charge, so the minimum is applied to the
			// discounted amount.
			discounter.applyDiscounts(pr, rbr);
			discounter.applyMinimumCharge(pr, rbr);
		}
		
		public override DimWeight createDimWeightObject()
		{
			return null;
		}
		
		public override ExpressRate getBundleRate(ExpressRate packageRate, System.String[] cappedSurcharges, DimWeight dimWeigher)
		{
            return null;
		}

        public override char getTransType()
        {
            return 'S';
        }

		public override ExpressRate loadRateScale()
		{
			// The discounter and surcharger are created here. applySurcharges and
			// calculateNetFreight depend on this having run first.
			SmartpostRate rs = new SmartpostRate(request, util,getTransType(),customer);
			discounter = new SmartpostDiscounter(this, util, rs);
			surcharger = new SmartpostSurcharger(this, util, rs);
			
			return rs;
		}
	}
}
