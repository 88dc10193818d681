/*
 * Builds surcharge records for one package rate: fuel, declared value, out-of-pickup and
 * out-of-delivery area, oversize, overweight, and generic unit-or-flat charges. Each amount is
 * scaled by a waiver and rounded through ExpressRounding with the rate's currency code. Generic
 * charges collect in the surcharges list, and setSurchargesToPackageRate then builds the package
 * rate's array from that list, so it must run after every apply call. The calc and get methods
 * return a Surcharge to the caller instead. The OPA/ODA checks produce no amounts: they add
 * special-service codes to the request's first package after matching the address against lookup
 * trees.
 */
using System;
namespace com.priravik.rate.express.rewrite.foreign
{
	 /// <summary>
	 /// Abstract, so callers decide which of these helpers run and in what order, and supply the
	 /// rates and waivers.
	 /// </summary>
	 public abstract class ForeignSurcharger:Surcharger
	{
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public com.priravik.rate.express.Entities.Fuel fuelTable;
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public java.util.ArrayList surcharges;
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public ForeignRate foreignRate;
		
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public virtual void  applyFlatSurcharge(int surchargeAmount, int surchargeWaiver, System.String surchargeCode, System.String surchargeDescription, bool addIfZero)
		{
			// Zero units and zero unit rate leave the flat amount competing against a zero unit
			// product, so the flat amount drives the result; waiver and addIfZero act as in
			// applyUnitOrFlatSurcharge.
			applyUnitOrFlatSurcharge(0, 0, surchargeAmount, surchargeWaiver, surchargeCode, surchargeDescription, addIfZero);
		}
		/// <summary> This fcn applies surcharge based on units * unitRate and flatRate
		///  whicever is grater then multiples it
		/// with surchargewaiver.  If resulting surcharge amount is > 0
		/// then surcharge added to surcharges collection
		/// </summary>
		/// <param name="">units,unitRate,  flatRate, surchargeWavier
		/// </param>
		/// <param name="">surchargeCode
		/// </param>
		/// <param name="">SurchargeDescription
		/// </param>
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public virtual void  applyUnitOrFlatSurcharge(int units, int unitRate, int flatRate, int surchargeWaiver, System.String surchargeCode, System.String surchargeDescription, bool addIfZero)
		{
			com.priravik.rate.service.@internal.Surcharge unitOrFlatSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			// The unit product is rounded with argument 4 before it is compared with the flat
			// rate.
			long surchargeAmount = units * unitRate;
			
			surchargeAmount = ExpressRounding.round(surchargeAmount, 4, foreignRate.currencyCode);
			// The flat rate replaces the unit amount only when strictly greater. Example: 3 units
			// × 150 gives 450 before rounding; a flat rate of 500 wins and 500 is kept.
			if (flatRate > surchargeAmount)
				unitOrFlatSurcharge.amount = flatRate;
			else
			{
				unitOrFlatSurcharge.amount = surchargeAmount;
			}
			// The chosen amount is multiplied by the waiver and rounded again with argument 6, the
			// same pattern used by opaOdaSurcharge and the oversize and overweight methods.
			unitOrFlatSurcharge.amount = unitOrFlatSurcharge.amount * surchargeWaiver;
			unitOrFlatSurcharge.amount = ExpressRounding.round(unitOrFlatSurcharge.amount, 6, foreignRate.currencyCode);
			unitOrFlatSurcharge.code = surchargeCode;
			unitOrFlatSurcharge.description = surchargeDescription;
			// Zero or negative results are only logged and never reach the list, unless addIfZero
			// forces them in.
			if (unitOrFlatSurcharge.amount > 0 || addIfZero)
			{
				surcharges.add(unitOrFlatSurcharge);
				foreignRate.logger.debug(new System.Text.StringBuilder().Append("Adding surcharge: code:").Append(unitOrFlatSurcharge.code).Append(", desc: ").Append(unitOrFlatSurcharge.description).Append(", amount: ").Append(unitOrFlatSurcharge.amount).ToString());
			}
			else
			{
				// put the name of the surcharge so that we know what is
				// being excluded
				foreignRate.logger.debug(new System.Text.StringBuilder().Append("NOT adding surcharge because amount was zero: code:").Append(unitOrFlatSurcharge.code).Append(", desc: ").Append(unitOrFlatSurcharge.description).Append(", amount: ").Append(unitOrFlatSurcharge.amount).ToString());
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public ForeignSurcharger(ForeignRate rate, InternalPackageRate pr):base(rate, pr)
		{
			fuelTable=null;
			surcharges=null;
			foreignRate=null;
			// The constructor is declared to throw RatingException; the FUEL table is opened last,
			// after foreignRate and the empty list are set.
			foreignRate = rate;
			surcharges = new java.util.ArrayList();
			fuelTable = (com.priravik.rate.express.Entities.Fuel) rate.util.openTable("FUEL", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.FuelDataComponent)), true, 1029);
            
		}
		
		/// <summary>
		/// Charges for each started block of declared value above a free threshold and always
		/// returns a Surcharge with code "2", with amount 0 when nothing is owed.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge getDeclaredValueSurcharge(long ratePerPound, long @base, long payRate, long waiver)
		{
			com.priravik.rate.service.@internal.Surcharge dSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			dSurcharge.amount = 0;
			dSurcharge.code = new System.Text.StringBuilder().Append(2).Append("").ToString();
			dSurcharge.description = "Declared Value Charge";
			
			long packageDeclaredValue = 0;
			// Declared value is summed over all packages in the request, while the weight below
			// comes from pkgRate's billing weight, converted to pounds.
			for (int i = 0; i < rate.request.userPackages.Length; i++)
			{
				packageDeclaredValue += rate.request.userPackages[i].declaredValue;
			}
			com.priravik.rate.service.@internal.Weight bWeight = new com.priravik.rate.service.@internal.Weight(pkgRate.billingWeight.toExternal().toLB('e'));
			// Integer division truncates; for example, a weight amount of 20 and ratePerPound of
			// 1000 give a threshold of 200.
			long thresholdAmount = bWeight.amount * ratePerPound / 100;
			
			// A threshold above the total declared value returns the zero-amount surcharge; an
			// equal threshold falls through and yields zero units.
			if (thresholdAmount > packageDeclaredValue)
				return dSurcharge;
			
			// The free threshold is never less than base.
			if (thresholdAmount < @base)
				thresholdAmount = @base;
			
			long totalAmount = packageDeclaredValue - thresholdAmount;
			long units = 0;
			if (@base != 0)
			{
				// Ceiling division: an excess of 250 with base 100 gives 2 remainder 50, so 3
				// units. A base of 0 leaves units at 0, so the amount is 0 and no division
				// happens.
				units = totalAmount / @base;
				if (totalAmount % @base > 0)
					units += 1;
			}
			
			long chargeAmount = units * payRate;
			
			// Include the applicable surcharge waiver in the total surcharge.
			waiver = (long) waiver / 100;
			// The waiver was divided by 100 just above, so 10000 becomes 100 and skips scaling. A
			// waiver of 5000 becomes 50, so a charge of 300 becomes 300 × 50 / 100 = 150.
			if (waiver != 100)
			{
				long bperc = chargeAmount;
				bperc = bperc * waiver;
				
				chargeAmount = bperc / 100;
			}
			
			// Set the surcharge amount for the surcharge object.
			dSurcharge.amount = chargeAmount;
			return dSurcharge;
		}
		
		/// <summary>
		/// Returns null when the origin country is excluded in the fuel table, so callers must
		/// handle null. Otherwise it returns a code "24" surcharge whose amount may be 0.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge calcFuelSurcharge(long baseCharge, long fuelCharge, long fuelWaiver, char transType)
		{
			long fuel = 0;
			long fuelPct;
			long percentToUse = 0;
			double percentForCalc;
			System.String origCountryCode = rate.request.origin.countryCode;
			System.String origstateOrProvinceCode = rate.request.origin.stateOrProvinceCode;
			bool fixedFuelIndicator = false;
			
			if (fuelTable.isCountryExcluded(origCountryCode))
				return null;
			
			// A US origin with state PR is looked up under country "PR" for the fuel detail; the
			// exclusion check above has already used "US".
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(origCountryCode, "US") && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(origstateOrProvinceCode, "PR"))
				origCountryCode = "PR";
			
			fuelPct = 0;
			com.priravik.rate.express.Entities.Fuel_dtl fDetail = fuelTable.getDetail().getFuelDetail(origCountryCode, transType);
			// A missing detail is logged as a warning and treated like a zero table percent.
			if (fDetail == null)
			{
				foreignRate.util.logger.warn(new System.Text.StringBuilder().Append("Couldn't get fuel detail for: Country= ").Append(origCountryCode).Append(" State=").Append(origstateOrProvinceCode).Append("-- Defaulting non fixed percentage to 0").ToString());
			}
			else
			{
				fuelPct = fDetail.getFuelPercent();
			}
			// The table percent is a gate. When it is zero, fuelCharge is ignored and no fuel is
			// charged. Otherwise a nonzero fuelCharge is used as a fixed percent; if fuelCharge is
			// zero, the table percent is used and the flag is false. Example: table 850 with
			// fuelCharge 0 uses 850, not fixed; with fuelCharge 900 it uses 900, fixed.
			if (fuelPct == 0)
			{
				// no fuel info
				fuel = 0;
				fixedFuelIndicator = false;
			}
			else
			{
				// have fuel info
				percentToUse = fuelCharge;
				
				// is this a fixed fuel percent
				if (percentToUse != 0)
					fixedFuelIndicator = true;
				
				// if it wasn't fixed, use the auto calc from above, otherwise
				// use the fueld to calc
				if (percentToUse == 0)
				{
					percentToUse = fuelPct;
					fixedFuelIndicator = false;
				}
			}
			
			// percentForCalc feeds only the description and the stored fuelPercent; the amount
			// uses the integer percentToUse. A percent of 1250 gives the text "12.5% FUEL".
			percentForCalc = (double) percentToUse / 100.0;
			foreignRate.util.logger.debug(new System.Text.StringBuilder().Append(" Fuel PCT used is ").Append(percentToUse).ToString());
			
			// If the Fuel Waiver is 0 then I will not calculate the Fuel Charge
			// for
			// the original business logic.
			long percent = percentToUse;
			long fWavier = fuelWaiver;
			
			// Both the percent and the waiver must be nonzero. percent × baseCharge is rounded
			// with argument 6, then multiplied by the waiver and rounded with argument 6 again.
			if (percent != 0 && fWavier != 0)
			{
				long fuelAmount = percent * baseCharge;
				fuelAmount = (long) ExpressRounding.round(fuelAmount, 6, rate.currencyCode);
				fuelAmount = fuelAmount * fWavier;
				fuelAmount = (long) ExpressRounding.round(fuelAmount, 6, rate.currencyCode);
				fuel = fuelAmount;
			}
			else
			{
				fuel = 0;
			}
			
			com.priravik.rate.service.@internal.Surcharge fuelSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			fuelSurcharge.amount = fuel;
			fuelSurcharge.code = new System.Text.StringBuilder().Append(24).Append("").ToString();
			fuelSurcharge.description = new java.lang.StringBuffer().append(percentForCalc).append("% FUEL").ToString();
			
			// Scaling back by 100 recovers the integer percent, for example 1250 → 12.5 → 1250.
			// These fields are written on every non-null return, including zero amounts.
			foreignRate.fuelPercent = com.ms.vjsharp.util.Utilities.doubleToLong(percentForCalc * 100.0);
			foreignRate.fixedFuelIndicator = fixedFuelIndicator;
			return fuelSurcharge;
		}
		
		/// <summary>
		/// Wraps opaOdaSurcharge with code "33"; a Surcharge is returned even when its amount is 0.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge calcOdaSurcharge(long weight, long odaRate, long odaMinCharge, long odaWaiver)
		{
			com.priravik.rate.service.@internal.Surcharge odaSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			odaSurcharge.amount = opaOdaSurcharge(weight, odaRate, odaMinCharge, odaWaiver);
			odaSurcharge.code = new System.Text.StringBuilder().Append("").Append(33).ToString();
			odaSurcharge.description = "Out of Delivery Area Surcharge";
			return odaSurcharge;
		}
		
		/// <summary>
		/// Same calculation as calcOdaSurcharge with code "32"; it does not check whether OPA
		/// applies.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge calcOpaSurcharge(long weight, long opaRate, long opaMinCharge, long opaWaiver)
		{
			com.priravik.rate.service.@internal.Surcharge opaSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			opaSurcharge.amount = opaOdaSurcharge(weight, opaRate, opaMinCharge, opaWaiver);
			opaSurcharge.code = new System.Text.StringBuilder().Append("").Append(32).ToString();
			opaSurcharge.description = "Out of Pickup Area Surcharge";
			return opaSurcharge;
		}
		
		/// <summary>
		/// Weight × rate is rounded with argument 4 and raised to the minimum charge, then
		/// multiplied by the waiver and rounded with argument 6. Example: weight 30 × rate 40 gives
		/// 1200 before rounding; a minimum of 1500 lifts it to 1500 before the waiver.
		/// </summary>
		private long opaOdaSurcharge(long weight, long surRate, long minCharge, long waiver)
		{
			long result = surRate * weight;
			result = (long) ExpressRounding.round(result, 4, rate.currencyCode);
			
			if (minCharge > result)
				result = minCharge;
			
			result *= waiver;
			result = (long) ExpressRounding.round(result, 6, rate.currencyCode);
			return result;
		}
		
		/// <summary>
		/// Replaces pr.surcharges with a fresh array sized to the list, discarding earlier
		/// contents; an empty list gives an empty array.
		/// </summary>
		public virtual void  setSurchargesToPackageRate()
		{
			InternalPackageRate pr = pkgRate;
			
			int numberOfSurcharges = 0;
			int i = 0;
			java.util.Iterator it;
			
			numberOfSurcharges = surcharges.size();
			
			// pr and pkgRate refer to the same object, so the array allocated through pr is the
			// one filled through pkgRate below.
			pr.surcharges = new com.priravik.rate.service.@internal.Surcharge[numberOfSurcharges];
			
			for (it = ((java.util.AbstractCollection) surcharges).iterator(); it.hasNext(); )
			{
				com.priravik.rate.service.@internal.Surcharge surcharge = (com.priravik.rate.service.@internal.Surcharge) it.next();
				// The array holds new Surcharge objects built from the list entries, not the list
				// entries themselves, in iterator order.
				pkgRate.surcharges[i] = new com.priravik.rate.service.@internal.Surcharge(surcharge);
				i++;

			}
		}
		
		/// <summary>
		/// The OPA check runs before the ODA check in one try block. A RatingException from the OPA
		/// check therefore also skips ODA; the exception is logged and swallowed. Results appear
		/// only as special-service codes on the request's first package.
		/// </summary>
		public virtual void  checkOpaOdaSurchargeApplicable()
		{
			com.priravik.rate.service.@internal.RateRequest fullRateRequest = foreignRate.request;
			
			// 3/8/2006 -- OPA/ODA are not applicable forPriraVik Home - Multiweight.
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fullRateRequest.service, "" + 59) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fullRateRequest.service, "" + 57) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fullRateRequest.service, "" + 58))
			{
				foreignRate.util.logger.debug(new System.Text.StringBuilder().Append("OPA/ODA not applicable for service: ").Append(fullRateRequest.service).ToString());
				return ;
			}
			
			//*********** CALCULATE OPA-ODA INFO
			try
			{
				checkOpaSurchargeApplicable();
				checkOdaSurchargeApplicable();
			}
			catch (RatingException re)
			{
				foreignRate.logger.error("", "Couldn't get OPA/ODA surcharge data, ignoring surcharge", re);
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void  checkOpaSurchargeApplicable()
		{
			com.priravik.rate.service.@internal.RateRequest fullRateRequest = foreignRate.request;
			System.String countryCode = fullRateRequest.origin.countryCode;
			
			// Rule: JP has dropoff locations, but there is no OPA thing.
			if (!com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(countryCode, "JP") && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(countryCode, "MY") && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(countryCode, "TW") && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(countryCode, "KR") && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(countryCode, "CN") && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(countryCode, "CA"))
			{
				// For origins outside JP, MY, TW, KR, CN and CA, dropoff types "4", "3" and "5"
				// end the OPA check; for those six countries the dropoff type is never considered.
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fullRateRequest.dropOffType, "4")
					 || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fullRateRequest.dropOffType, "3")
					 || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fullRateRequest.dropOffType, "5"))
				{
					foreignRate.util.logger.debug(new System.Text.StringBuilder().Append("OPA not applicable for dropoff type: ").Append(fullRateRequest.dropOffType).ToString());
					return ;
				}
			}
			
			// A match appends "1006" to the first package's special services, changing the request
			// in place; the request needs at least one package.
			if (shouldApplyOpaOda("FDXE", "OPA"))
			{
				foreignRate.util.logger.debug("ASSESSING OPA");
				fullRateRequest.userPackages[0].specialServices = addToSpecialServicesArray(fullRateRequest.userPackages[0].specialServices, new System.Text.StringBuilder().Append("").Append(1006).ToString());
			}
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private void checkOdaSurchargeApplicable()
        {
            com.priravik.rate.service.@internal.RateRequest fullRateRequest = foreignRate.request;

            // Hold-at-location ends only the ODA check, before any lookup; OPA is unaffected.
            if (foreignRate.holdAtLocation)
            {
                foreignRate.util.logger.debug("ODA not applicable for hold-at-location rates");
                return;
            }
            // A match appends "1000" through the same duplicate-skipping helper.
            if (shouldApplyOpaOda("FDXE", "ODA"))
            {
                foreignRate.util.logger.debug("ASSESSING ODA");
                fullRateRequest.userPackages[0].specialServices = addToSpecialServicesArray(fullRateRequest.userPackages[0].specialServices, new System.Text.StringBuilder().Append("").Append(1000).ToString());
            }
        }
		
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public virtual System.String[] addToSpecialServicesArray(System.String[] ssArray, System.String code)
		{
			java.util.ArrayList ssList = new java.util.ArrayList();
			bool addToken = true;
			for (int i = 0; i < ssArray.Length; i++)
			{
				ssList.add(ssArray[i]);
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(ssArray[i], code)) addToken = false;
			}
			
			if (addToken)
				ssList.add(code);
			else
				foreignRate.logger.debug(new System.Text.StringBuilder().Append("Not adding Special Service: ").Append(code).Append(" as it is already in array").ToString());
			
			ssArray = (System.String[]) ssList.toArray(new System.String[0]);
			ssList.clear();
			
			return ssArray;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private bool shouldApplyOpaOda(System.String companyCode, System.String opaOda)
		{
			com.priravik.rate.service.@internal.RateRequest fullRateRequest = foreignRate.request;
			OpaOdaHelper opaOdaHelper = new OpaOdaHelper(foreignRate.util.getDataAccessHelper().getCache(), foreignRate.util.logger, foreignRate.util.getDataAccessHelper().getDataDirectory());
			
			// 1. Set vars
			System.String odaOpaCategory = "";
			System.String postal = "";
			System.String city = "";
			System.String state = "";
			System.String country = "";
			
			
			//  SET POSTAL, CITY, STATE, and COUNTRY
			//.......................................................
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(opaOda, "ODA"))
			{
				country = fullRateRequest.destination.countryCode;
				city = opaOdaHelper.compressCity(fullRateRequest.destination.city);
				postal = fullRateRequest.destination.postalCode;
				state = fullRateRequest.destination.stateOrProvinceCode;
			}
			else
			{
				country = fullRateRequest.origin.countryCode;
				city = opaOdaHelper.compressCity(fullRateRequest.origin.city);
				postal = fullRateRequest.origin.postalCode;
				state = fullRateRequest.origin.stateOrProvinceCode;
			}
			//........................................................
			
			postal = opaOdaHelper.fixupPostal(postal, country);
			
			// The padded internal code is used unless the code is 7, which forces "70", or the
			// request is international with code 5, which forces "37".
			System.String serviceType = opaOdaHelper.padInternalServiceCode(foreignRate.internalServiceCode);
			if (foreignRate.internalServiceCode == 7)
				serviceType = "70";
			if (fullRateRequest.isInternational() && foreignRate.internalServiceCode == 5)
				serviceType = "37"; //for international ground, always use 37
			
			// *****************************************************************************
			// 2. Get Service Object
			System.String squery;
			com.priravik.rate.express.Entities.OpaOdaService service;
			//.........................................
			
			squery = new System.Text.StringBuilder().Append(companyCode).Append("~").Append(country).Append("~").Append(opaOda).Append("~").Append(serviceType).ToString();
			service = opaOdaHelper.getServiceFromTree(squery, fullRateRequest.shipDate, fullRateRequest.isInternational());
			if (service == null)
			{
				foreignRate.util.logger.debug("Could not get Service from Tree.  Surcharge not assessed.");
				return false;
			}
			
			//  *****************************************************************************
			//  3. Get Country Object
			System.String query;
			com.priravik.rate.express.Entities.OpaOdaCountry countryObject;
			
			query = new System.Text.StringBuilder().Append(companyCode).Append("~").Append(country).Append("~").Append(opaOda).ToString();
			countryObject = opaOdaHelper.getCountryFromTree(query, fullRateRequest.shipDate, fullRateRequest.isInternational());
			if (countryObject == null)
			{
				foreignRate.util.logger.debug("Could not get Country from Tree. Surcharge not assessed.");
				return false;
			}
			
			// The all-country flag means every address in the country qualifies, with no postal,
			// state or city search.
			if (countryObject.isAllCountry())
				return true;
			
			// If Postal  (Includes state)
			//.................................................................
			if (countryObject.isPostalActive())
			{
				com.priravik.rate.express.Entities.OpaOdaPostal postalObject = null;
				
				// Search by postal, city
				// . . . . . . . . . . . . . . . . .
				System.String prkey;
				
				// This and the later keys use service.getServiceType() from the looked-up object,
				// not the local serviceType. Postal searches pass true with the country's postal
				// length match and the postal code; the city searches pass false, 0 and "".
				prkey = new System.Text.StringBuilder().Append(companyCode).Append("~").Append(country).Append("~").Append(opaOda).Append("~").Append(service.getServiceType()).Append("~").Append(city).ToString();
				foreignRate.logger.debug(new System.Text.StringBuilder().Append("Searching Postal+City (").Append(postal).Append(":").Append(countryObject.getPostalLengthMatch()).Append(") .  Key: ").Append(prkey).ToString());
				postalObject = opaOdaHelper.getPostalFromTree(prkey, fullRateRequest.shipDate, fullRateRequest.isInternational(), true, countryObject.getPostalLengthMatch(), postal);
				if (postalObject != null)
				{
					foreignRate.logger.debug("Found Postal+City match!");
					return true;
				}
				
				// . . . . . . . . . . . . . . . .
				// Search by Postal only.
				// . . . . . . . . . . . . . . . .
				System.String pkey;
				
				pkey = new System.Text.StringBuilder().Append(companyCode).Append("~").Append(country).Append("~").Append(opaOda).Append("~").Append(service.getServiceType()).ToString();
				foreignRate.logger.debug(new System.Text.StringBuilder().Append("Searching Postal Only. (").Append(postal).Append(":").Append(countryObject.getPostalLengthMatch()).Append(")  Key: ").Append(pkey).ToString());
				// This is the postal-only fallback; a miss here returns false without trying the
				// state or city keys.
				postalObject = opaOdaHelper.getPostalFromTree(pkey, fullRateRequest.shipDate, fullRateRequest.isInternational(), true, countryObject.getPostalLengthMatch(), postal);
				if (postalObject == null)
				{
					foreignRate.logger.debug("No postal match found. ");
					return false;
				}
				
				foreignRate.logger.debug("Found Postal only match!");
				return true;
				//......................................................
			}
			
			// *********************************************************
			// IF State
			if (countryObject.isStateActive())
			{
				com.priravik.rate.express.Entities.OpaOdaPostal postalObject = null;
				
				// Search by City, State
				// . . . . . . . . . . . . . . . . .
				System.String ckey;
				
				// The city is appended before the state, and the lookup ignores the postal code.
				ckey = new System.Text.StringBuilder().Append(companyCode).Append("~").Append(country).Append("~").Append(opaOda).Append("~").Append(service.getServiceType()).Append("~").Append(city).Append("~").Append(state).ToString();
				foreignRate.logger.debug(new System.Text.StringBuilder().Append("Searching City+State.  Key: ").Append(ckey).ToString());
				postalObject = opaOdaHelper.getPostalFromTree(ckey, fullRateRequest.shipDate, fullRateRequest.isInternational(), false, 0, "");
				if (postalObject == null)
				{
					foreignRate.logger.debug("No match found.");
					return false;
				}
				
				foreignRate.logger.debug("Found City+State match!");
				
				return true;
			}
			
			//City only
			// * * * * * * * * * * * * * * * * * *
			System.String crkey;
			com.priravik.rate.express.Entities.OpaOdaPostal cityPostalObject = null;
			
			// Same key text as the postal+city key, but searched without postal matching.
			crkey = new System.Text.StringBuilder().Append(companyCode).Append("~").Append(country).Append("~").Append(opaOda).Append("~").Append(service.getServiceType()).Append("~").Append(city).ToString();
			foreignRate.logger.debug(new System.Text.StringBuilder().Append("Searching City only.  Key: ").Append(crkey).ToString());
			cityPostalObject = opaOdaHelper.getPostalFromTree(crkey, fullRateRequest.shipDate, fullRateRequest.isInternational(), false, 0, "");
			if (cityPostalObject == null)
			{
				foreignRate.logger.debug("No match found.");
				return false;
			}
			
			foreignRate.logger.debug("Found City only match!");
			return true;
		}
		
		/// <summary>
		/// Only packaging type 1 with some nonzero dimension is considered. Limits are length above
		/// 108, or length plus perimeter above 130, in inches; 274 and 330 in centimetres, using
		/// the rate scale's unit.
		/// </summary>
		public virtual bool isOversize()
		{
			int pt = com.priravik.rate.util.Text.parseInt(foreignRate.request.packagingType);
			
			// Oversize apply to packageRate.
			if (pt != 1)
				return false;
			
			// All three dimensions zero means not oversize; any nonzero dimension continues.
			if (pkgRate.up.dimension.height == 0 && pkgRate.up.dimension.length == 0 && pkgRate.up.dimension.width == 0)
				return false;
			
			System.String DIM_UOM = "CM"; // Overridden below.
			try	{
				// 'L' or 'l' selects inches. Any other value, or a RatingException, leaves
				// centimetres.
				if (foreignRate.getRatescaleUOM() == 'L' || foreignRate.getRatescaleUOM() == 'l')
					DIM_UOM = "IN";
				else
					DIM_UOM = "CM";
			}
			catch (RatingException re)	{}
			
			// Conversions are assigned to dim, not to pkgRate.up.dimension.
			com.priravik.rate.service.@internal.Dimension dim = new com.priravik.rate.service.@internal.Dimension(pkgRate.up.dimension);
			
			// The unit comparison is case-insensitive; any package unit other than the target is
			// treated as the other unit and converted.
			if (!com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DIM_UOM, pkgRate.up.dimension.unitOfMeasure))
			{
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DIM_UOM, "IN"))
				{
					dim.height = cmToIn(dim.height);
					dim.width = cmToIn(dim.width);
					dim.length = cmToIn(dim.length);
				}
				else
				{
					dim.height = inToCm(dim.height);
					dim.width = inToCm(dim.width);
					dim.length = inToCm(dim.length);
				}
			}
			
			// Example in inches: length 60, width 20, height 15 give a perimeter of 70 and a total
			// of 130, which is not oversize because it must exceed 130; a length of 109 alone is
			// oversize.
			int perimeter = 2 * dim.width + 2 * dim.height;
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(DIM_UOM, "IN"))
			{
				if (dim.length > 108)
					return true;
				if (dim.length + perimeter > 130)
					return true;
			}
			else
			{
				if (dim.length > 274)
					return true;
				if (dim.length + perimeter > 330)
					return true;
			}
			
			return false;
		}
		/// <summary>
		/// Works in integer tenths and rounds up: 100 cm gives 100000/254 = 393, +9 = 402, /10 =
		/// 40; 254 cm gives 1000, 1009, then 100.
		/// </summary>
		private int  cmToIn(int value)
		{
			int result = value;
			result *= 1000;
			result /= 254;
			result += 9;
			result /= 10;
			return result;
		}
		
		/// <summary>
		/// Truncates: 40 in gives 10160/100 = 101 cm.
		/// </summary>
		private int  inToCm(int value)
		{
			int result = value;
			result *= 254;
			result /= 100;
			return result;
		}
		
		/// <summary>
		/// A waiver of exactly 10000 leaves the charge unscaled and unrounded; any other value
		/// multiplies it and rounds with argument 6. The code is "353".
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge getOversizeSurcharge(int oversizeCharge, int oversizeWaiver)
		{
			com.priravik.rate.service.@internal.Surcharge oversizeSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			oversizeSurcharge.amount = (long) oversizeCharge;
			if (oversizeWaiver != 10000)
			{
				oversizeSurcharge.amount = (long) oversizeSurcharge.amount * oversizeWaiver;
				oversizeSurcharge.amount = (long) ExpressRounding.round(oversizeSurcharge.amount, 6, foreignRate.currencyCode);
			}
			oversizeSurcharge.description = "Oversize Surcharge";
			oversizeSurcharge.code = "353";
			return oversizeSurcharge;
			
		}
		
		/// <summary>
		/// Compares the raw billing-weight amount: above 6800 when the unit is KGS, compared
		/// case-insensitively, and above 15000 for any other unit.
		/// </summary>
		public virtual bool isOverweight()
		{
			com.priravik.rate.service.@internal.Weight total = pkgRate.billingWeight;
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(total.unitOfMeasure, "KGS"))
			{
				if (total.amount > 6800)
					return true;
			}
			else
			{
				if (total.amount > 15000)
					return true;
			}
			
			return false;
		}
		/// <summary>
		/// Charges the excess over the same limits as isOverweight, so the two must stay in step.
		/// The excess is clamped at 0 and the minimum is always included. Example: KGS amount 7000
		/// gives an excess of 200 × unitRate, rounded with argument 4, plus the minimum.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge getOverweightSurcharge(int minimum, int unitRate, int waiver)
		{
			long chargeWeight = 0;
			com.priravik.rate.service.@internal.Weight total = pkgRate.billingWeight;
			
			if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(total.unitOfMeasure, "KGS"))
				chargeWeight = total.amount - 6800;
			else
				chargeWeight = total.amount - 15000;
			
			if (chargeWeight < 0)
				chargeWeight = 0;
			
			com.priravik.rate.service.@internal.Surcharge overweightSurcharge = new com.priravik.rate.service.@internal.Surcharge();
			overweightSurcharge.amount = minimum;
			
			long extraCharges = chargeWeight * unitRate;
			extraCharges = (long) ExpressRounding.round(extraCharges, 4, foreignRate.currencyCode);
			overweightSurcharge.amount = overweightSurcharge.amount + extraCharges;
			
			// The same 10000 waiver rule as getOversizeSurcharge; the code is "403".
			if (waiver != 10000)
			{
				overweightSurcharge.amount = (long) overweightSurcharge.amount * waiver;
				overweightSurcharge.amount = (long) ExpressRounding.round(overweightSurcharge.amount, 6, foreignRate.currencyCode);
			}
			
			overweightSurcharge.description = "Overweight Surcharge";
			overweightSurcharge.code = "403";
			return overweightSurcharge;
		}
	}
}
