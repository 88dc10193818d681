using System;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.ground.dao;
using com.priravik.rate.service;
using java.io;
using java.lang;
using java.sql;
using java.util;
using com.priravik.rate.express.rewrite;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.express.DataComponents;

namespace com.priravik.rate.express.rewrite.foreign
{
	using com.priravik.rate.service.@internal;
	/// <summary>
	/// Base for foreign rating: moves overweight letters and paks up a service, rates primary and
	/// alternate, keeps the cheaper and applies discounts and surcharges.
	/// </summary>
	public abstract class ForeignRater : ExpressRater
	{
		private ZoneSegment zoneSegment = null;
        public ForeignRate rate = null;
      
        // Package protected member functions
        /*
         * Method should be rewritten in subclasses to calculate the primary 
         * rates. Whichever method sets the proper rate should return true.
         */
		public abstract bool calculatePrimaryRate(ForeignRate rs, InternalPackageRate pr);
       
		/*
         * This method should return the appropriate discounter applicable to the
         * subclass being called.
         */
		public abstract ForeignDiscounter getDiscounter(InternalPackageRate pr);
       
		/*
         * This method should return the appropriate surcharger applicable to the
         * subclass being called.
         */
		public abstract ForeignSurcharger getSurcharger(InternalPackageRate pr);

		/*
         * Returns the max weight that a CPK can be in kg or lbs depending
         * on the service
         */
		public abstract long getCPKMaxWeight();
      
		/**
         * This method returns the max weight for the letter for First Class,
         * PRIORITY or International Economy, depending on the service type.
         * @return 
         * @param weightUnitOfMeasure
         */      
		public abstract long getLetterMaxWeight(String weightUnitOfMeasure);
      
		/*
         * Calculates the alternate rates
         */
		public abstract InternalPackageRate calculateAlternateRate(ForeignRate rs, InternalPackageRate pr);

		public ForeignRater(Util util, RateRequest request)
			: base(util, request)
		{
			// With the flag on, the zone segment table loads for every origin; otherwise only US
			// origins get it and other origins leave zoneSegment null for the dim weigher.
			if (VersionController.isEnabled("offline.dimDevisor.plc2010"))
				zoneSegment = (ZoneSegment)util.openTable("ZONESEG.tbl", Class.FromType(typeof(ZoneSegmentDataComponent)), true, 502);
			else if (String.Equals(request.origin.countryCode, "US"))
				zoneSegment = (ZoneSegment)util.openTable("ZONESEG.tbl", Class.FromType(typeof(ZoneSegmentDataComponent)), true, 502);
		}

        /**
         * This method should not do anything in the subclass.
         */
		public override void applyAdjustments(InternalPackageRate pr)
		{
			//Do nothing - this code should be in the calculateNetFreight() for each foreign
			//implemented class.
		}

		/**
         * @param rate
         * @returns String array List of capped Surcharges, or <code>null</code> if none.
         */
		public override String[] applySurchargeCaps(ExpressRate rate)
		{
			return null;
		}
      
		/**
         * Method should be called from the RatingService object to apply 
         * a surcharge to the package.
         * @param ipr 
         * @throws RatingException
         */
		public override void applySurcharges(InternalPackageRate[] ipr, Hashtable shipmentSurcharges)
		{
			// A package without a surcharger is logged and skipped, so its rate goes out without
			// surcharges.
			for (int i = 0; i < ipr.Length; i++)
			{
				ForeignSurcharger surcharger = getSurcharger(ipr[i]);
				if (surcharger != null)
				{
					surcharger.applySurcharges();
				}
				else
				{
					rate.logger.warn("Surcharger was null.. skipping surcharges");
				}
			}
		}

		/// <summary>
		/// The weight-only overload always returns 0; bumping goes through the package-rate
		/// overload.
		/// </summary>
		public override int bumpService(int serviceType, Weight w)
		{
			return 0;
		}

		/// <summary>
		/// Moves the service up while the package is over the limit for its service, then reloads
		/// the rate scale and reprices weight. Recursive, so a letter can become a pak and then a
		/// full service in one call.
		/// </summary>
		public virtual int bumpService(InternalPackageRate pr)
		{
			int result = rate.internalServiceCode;
			// Paks are tested on billing weight, truncated to a whole number.
			long weightCheckFactor = (long)pr.billingWeight.amount;

			// Services that are neither letter nor pak keep a limit of 0, but have no case in the
			// switch, so they never bump.
			long maxWeight = 0;

			if (rate.internalServiceCode == PriraVikShippingConstants.PRIORITY_PAK ||
				rate.internalServiceCode == PriraVikShippingConstants.FIRST_PAK ||
				rate.internalServiceCode == PriraVikShippingConstants.INTL_FIRST_PAK ||
				rate.internalServiceCode == PriraVikShippingConstants.INTL_ECONOMY_PAK
				)
			{
				maxWeight = getCPKMaxWeight();
			}
			else if (rate.internalServiceCode == PriraVikShippingConstants.PRIORITY_OVERNIGHT_LETTER ||
					 rate.internalServiceCode == PriraVikShippingConstants.FIRST_OVERNIGHT_LETTER ||
					 rate.internalServiceCode == PriraVikShippingConstants.INTL_ECONOMY_LETTER ||
					 rate.internalServiceCode == PriraVikShippingConstants.INTL_FIRST_LETTER
					)
			{
				// Letters are tested on the entered weight instead, and billing weight is reset to
				// it so the unbumped letter is priced on actual weight.
				maxWeight = getLetterMaxWeight(pr.up.weight.unitOfMeasure);
				weightCheckFactor = (long)pr.up.weight.amount;
				pr.billingWeight.amount = weightCheckFactor;
				pr.billingWeight.unitOfMeasure = pr.up.weight.unitOfMeasure;
			}

			if (weightCheckFactor > maxWeight)
			{
				switch (rate.internalServiceCode)
				{
					case PriraVikShippingConstants.PRIORITY_OVERNIGHT_LETTER:
						if (VersionController.isEnabled("express.offline.letter.bumping"))
						{
							// Intra-Mexico letters go straight to the full overnight service,
							// skipping the pak step.
							if (VersionController.isEnabled("express.offline.intraMx")
								&& String.Equals(rate.origCountry, "MX", StringComparison.OrdinalIgnoreCase)
								&& String.Equals(rate.destCountry, "MX", StringComparison.OrdinalIgnoreCase))
							{
								rate.logger.debug("Bumping to Priority Overnight");
								result = PriraVikShippingConstants.PRIORITY_OVERNIGHT;
							}
							else
							{
								rate.logger.debug("Bumping to Priority Pak");
								result = PriraVikShippingConstants.PRIORITY_PAK;
							}
						}
						// With the letter bumping flag off, the letter keeps its service whatever
						// its weight.
						break;
					case PriraVikShippingConstants.PRIORITY_PAK:
						rate.logger.debug("Bumping to Priority Overnight");
						result = PriraVikShippingConstants.PRIORITY_OVERNIGHT;
						break;
					case PriraVikShippingConstants.FIRST_OVERNIGHT_LETTER:
						if (VersionController.isEnabled("express.offline.letter.bumping"))
						{
							if (VersionController.isEnabled("express.offline.intraMx")
								&& String.Equals(rate.origCountry, "MX", StringComparison.OrdinalIgnoreCase)
								&& String.Equals(rate.destCountry, "MX", StringComparison.OrdinalIgnoreCase))
							{
								rate.logger.debug("Bumping to First Overnight");
								result = PriraVikShippingConstants.FIRST_OVERNIGHT;
							}
							else
							{
								rate.logger.debug("Bumping to First Pak");
								result = PriraVikShippingConstants.FIRST_PAK;
							}
						}
						break;
					case PriraVikShippingConstants.FIRST_PAK:
						rate.logger.debug("Bumping to First Overnight");
						result = PriraVikShippingConstants.FIRST_OVERNIGHT;
						break;
					case PriraVikShippingConstants.INTL_ECONOMY_LETTER:
						rate.logger.debug("Bumping to IES Pak");
						result = PriraVikShippingConstants.INTL_ECONOMY_PAK;
						break;
					case PriraVikShippingConstants.INTL_ECONOMY_PAK:
						rate.logger.debug("Bumping to IES Priority");
						result = PriraVikShippingConstants.INTL_ECONOMY;
						break;
					case PriraVikShippingConstants.INTL_FIRST_LETTER:
						if (VersionController.isEnabled("express.offline.letter.bumping"))
						{
							if (VersionController.isEnabled("express.offline.intraMx")
								&& String.Equals(rate.origCountry, "MX", StringComparison.OrdinalIgnoreCase)
								&& String.Equals(rate.destCountry, "MX", StringComparison.OrdinalIgnoreCase))
							{
								rate.logger.debug("Bumping to Standard Overnight");
								result = PriraVikShippingConstants.INTL_FIRST;
							}
							else
							{
								rate.logger.debug("Bumping to Standard Pak");
								result = PriraVikShippingConstants.INTL_FIRST_PAK;
							}
						}
						break;
					case PriraVikShippingConstants.INTL_FIRST_PAK:
						rate.logger.debug("Bumping to Standard Overnight");
						result = PriraVikShippingConstants.INTL_FIRST;
						break;
				}
			}

			// rate bump was encountered, calculate again
			if (result != rate.internalServiceCode)
			{
				// The bonus weight indicator belonged to the old service, so it is cleared before
				// repricing.
				rate.bonusWeightIndicator = "";
				
				rate.internalServiceCode = result;
				internalServiceCode = result;

				// The scale and billing weight must be redone for the new service before the
				// recursive check, which then compares against that service's limit.
				rate.loadRateScale(request.shipDate);
				pr.calcBillingWeight(rate, createDimWeightObject(), customer);
				internalServiceCode = bumpService(pr);
			}

			return internalServiceCode;
		}

		/**
         * Pick the lower of the two rates - the primary and alternate rate.
         * @param priPackRate
         * @param altPackRate
         * @param priHand
         * @throws RatingException
         * @returns InternalPackageRate
         */
		private InternalPackageRate getBestRate(InternalPackageRate priRate, InternalPackageRate altRate)
		{
			//Check for both pri and alt been null (when they are null on exit) and
			//raise an exception
			if (priRate == null && altRate == null)
			{
				RatingException re = new RatingException(230, "Both primary/Alternate Rate are blank for meterNbr:" + request.meterNumber);
				rate.util.logger.error(re);
				throw re;
			}

			//by default, set to primary rate
			InternalPackageRate bestRate = priRate;

			//if primary null, set to alternate rate
			if (priRate == null)
			{
				bestRate = altRate;
			}
			else if (altRate.baseCharge > 0)
			{
				//if alternate rate is non-zero, its valid set, check for highest
				//discounted rate
				long priDisc = priRate.baseCharge - (priRate.totalFreightDiscount + priRate.rebate);
				long altDisc = altRate.baseCharge - (altRate.totalFreightDiscount + altRate.rebate);

				// The alternate wins only if its discounted charge is positive and strictly lower;
				// on a tie the primary stays. For example, primary 1000 minus 200 is 800, and
				// alternate 900 minus 150 is 750, so the alternate is chosen.
				if ((altDisc > 0) && (altDisc < priDisc))
				{
					//pick the lower of the two rates, once discount applied
					bestRate = altRate;
				}
			}


			return bestRate;
		}

		/**
         * Method should be the main calculator for rate objects. Accepts the rate 
         * object to populate and the package object containing the billing/nonbilling
         * weight. 
         * @param rs
         * @param pr
         * @throws RatingException
         */
		public override void calculateNetFreight(ExpressRate rs, InternalPackageRate pr)
		{
			//Declare local variable for the rate - typecast rs to our specific Rate class
			// The rate field is set here before bumpService, which reads it, so this assignment
			// must come first.
			rate = (ForeignRate)rs;
			// Do bumping and recalc the billingweight
			rs.internalServiceCode = bumpService(pr);

			// Freight service and request service "70" get a minimum billing weight before rating.
			if (PriraVikShippingConstants.INTL_ECONOMY_FREIGHT == rate.internalServiceCode
				|| String.Equals(rate.request.service, "70", StringComparison.OrdinalIgnoreCase))
				pr.billingWeight = getIpfsWeightMin(pr.billingWeight);
			
			// The pre-rating weight is captured first; it is overwritten below with the weight of
			// whichever rate won.
			rs.actualBillingWeight = new Weight(pr.billingWeight);
			bool isPri = calculatePrimaryRate(rate, pr);

			ForeignDiscounter disc = getDiscounter(pr);
			disc.applyDiscounts();
			pr.calcNetFreight();

			// The alternate rate gets the same discount pass as the primary, so the two are
			// compared on net, not base.
			InternalPackageRate alt = calculateAlternateRate(rate, pr);
			ForeignDiscounter discAlt = getDiscounter(alt);
			discAlt.applyDiscounts();
			alt.calcNetFreight();


			//find the lower of the two rates and update the packageRate with the info
			pr.updateFromAnotherPackageRate(getBestRate(pr, alt));
			rs.actualBillingWeight = pr.billingWeight;
			// The discounter is fetched again because pr now holds the winning rate. Minimum
			// charge, hub discount and rebate apply only after the choice.
			disc = getDiscounter(pr);
			if (disc != null)
			{
				disc.applyMinimumCharge();
				disc.applyHubDiscountAndRebate();
				// The per-piece minimum applies only when the service code after bumping is 5.
				if (internalServiceCode == 5)
					disc.applyPerPieceMin();
				pr.calcNetFreight();
			}
			else
				rate.logger.warn("Discounter was null.. skipping discounts");
		}

		/// <summary>
		/// Minimum weights are in hundredths: a customer minimum of 151 becomes 15100. Unit comes
		/// from the fifth special flag, P for pounds and K for kilograms, otherwise from the rate's
		/// weight code.
		/// </summary>
		private Weight getIpfsWeightMin(Weight w)
		{
			Weight ipfsWeightMin = new Weight(w);
			char weightUnit = 'N';

			if (customer.getSpecialFlags().Length >= 5)
				weightUnit = customer.getSpecialFlags()[4];

			switch (weightUnit)
			{
				case 'P':
				case 'p':
					weightUnit = 'L';

					break;
				case 'K':
				case 'k':
					weightUnit = 'K';

					break;
				default:
					weightUnit = 'L';
					if (String.Equals(rate.weightCode, "KGS", StringComparison.OrdinalIgnoreCase))
					{
						weightUnit = 'K';
					}

					break;
			}

			int ipfsMin = 0;
			if (PriraVikShippingConstants.INTL_ECONOMY_FREIGHT == rate.internalServiceCode)
			{
				//ief
				ipfsMin = customer.getIEFMinimum() * 100;
				// With this flag off, the customer freight minimum is ignored and the default
				// below applies.
				if (!VersionController.isEnabled("express.ief.min.cust.tbl"))
					ipfsMin = 0;
			}
			else if (String.Equals(rate.request.service, "70", StringComparison.OrdinalIgnoreCase))
			{
				//ipf
				ipfsMin = customer.getMinimumIpfWeight() * 100;
			}

			//default
			if (ipfsMin == 0)
			{
				// The default minimum is 15100 for pounds and 6800 for kilograms.
				if (weightUnit == 'L')
					ipfsMin = 15100;
				else
					ipfsMin = 6800;
			}

			// The amount is compared without converting units, and on raise the unit is switched
			// to the minimum's unit.
			if (ipfsMin > ipfsWeightMin.amount)
			{
				//override if user entered is smaller than IPFS minimum weight
				ipfsWeightMin.amount = ipfsMin;
				if (weightUnit == 'L')
					ipfsWeightMin.unitOfMeasure = "LBS";
				else
					ipfsWeightMin.unitOfMeasure = "KGS";
			}

			return ipfsWeightMin;
		}

		/*
         * Creates the dim weight calculator for foreign rates.
         * @throws RatingException
         */
		public override DimWeight createDimWeightObject()
		{
			return (DimWeight)new ForeignDimWeight(customer, rate, zoneSegment);
		}

		public override ExpressRate getBundleRate(ExpressRate packageRate, String[] cappedSurcharges, DimWeight dimWeigher)
		{
			// With no package rates there is nothing to bundle, so null is returned.
			if (packageRate.packageRates.Length < 1)
				return null;

			// set up unit package object
			InternalPackageRate bundlePackage = new InternalPackageRate();
			ExpressRate bundleRate = loadRateScale();

			bundleRate.dimDivisor = packageRate.dimDivisor;
			bundleRate.rateType = packageRate.rateType;
			// since multiple packages in request are bundled together, combite weight
			// limits are applied.
			Hashtable shistTbl = new Hashtable();
			// Goes by request.userPackages but indexes packageRates, so both arrays must have the
			// same length and order.
			for (int i = 0; i < request.userPackages.Length; i++)
			{
				InternalPackageRate currPackage = (InternalPackageRate)packageRate.packageRates[i];
				UserPackage currUser = request.userPackages[i];

				//get SHIST
				if (currPackage.surcharges != null)
				{
					for (int j = 0; j < currPackage.surcharges.Length; j++)
					{
						com.priravik.rate.service.@internal.Surcharge srg = currPackage.surcharges[j];
						// Only surcharge code 353 is carried over to the shipment table; a later
						// package with it replaces an earlier one.
						if (String.Equals(srg.code, "353", StringComparison.OrdinalIgnoreCase))
							shistTbl.put(srg.code, srg);
					}
				}

				// set up the combined package info so single rate calculation can be performed.
				if (i == 0)
				{
					// force the combined package specialServices to be the same as first package
					// if we consolidate specialServices of all packages, there may be errors in
					// meme hub rate, etc. due to duplicated special services
					bundlePackage.up.specialServices = currPackage.up.specialServices;
				}
				// Weights are added as raw amounts and the last package's unit is kept, so all
				// packages must share one unit.
				bundlePackage.up.weight.amount += currPackage.up.weight.amount;
				bundlePackage.up.weight.unitOfMeasure = currPackage.up.weight.unitOfMeasure;
				bundlePackage.up.packageCount += currPackage.up.packageCount;
				if (currPackage.up.dimension != null)
				{
					if (bundlePackage.up.dimension == null)
					{
						bundlePackage.up.dimension = new Dimension();
					}
					// A given volume is used as is; otherwise height times length times width, for
					// example 10 by 20 by 5 gives 1000.
					if (currPackage.up.dimension.volume > 0)
					{
						bundlePackage.up.dimension.volume += currPackage.up.dimension.volume;
					}
					else
					{
						bundlePackage.up.dimension.volume += currPackage.up.dimension.height *
							currPackage.up.dimension.length * currPackage.up.dimension.width;
					}
					bundlePackage.up.dimension.unitOfMeasure = currPackage.up.dimension.unitOfMeasure;
				}
			}

			// calculate bundle billing weight
			bundlePackage.calcBillingWeight(bundleRate, createDimWeightObject(), customer);

			//invoke method to calculate rates
			calculateNetFreight(bundleRate, bundlePackage);
			//re-construct the user package array from the processed individual package array
			InternalPackageRate[] rates = new InternalPackageRate[1];
			rates[0] = bundlePackage;

			//Call the SurchargeHandler to apply surcharges
			applySurcharges(rates, shistTbl);

			//applied surcharge(s) may impact net total, update packagerate with updated surcharge array
			applyShipmentSurcharges(rates[0], shistTbl);
			// The whole request is returned as one package rate for the bundle.
			bundleRate.packageRates = rates;

			// apply the capped surcharge, there will be one bundle rate object passed to the response builder, if there
			// was a capped surcharge applied, it will be entered into that PackageRate object
			String[] prCappedSurcharges = applySurchargeCaps(bundleRate);

			return bundleRate;
		}
	}
}
