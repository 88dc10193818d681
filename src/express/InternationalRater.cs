/*
 * Prices one international express shipment. The public getRate sends a single package straight to
 * the private getRate pipeline. With more than one package, bundleRate rates each package on its
 * own, rates one combined package, and returns the cheaper result. The pipeline validates the
 * request and maps the service to an internal code. It loads the rate scale and computes dim and
 * billed weight in tenths. It then builds primary and alternate base rates from weight breaks,
 * applies table, earned, minimum, hub and per-piece adjustments to the better one, and adds
 * surcharges, fuel, declared value and early bird charges. Per-call data travels in
 * InternationalRateWork, while getRateScale and getBaseRate leave state in instance fields that
 * later steps read.
 */
using System;
using System.Collections;
using System.Globalization;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.logging;
using com.priravik.rate.util;
using com.priravik.rate;
using com.priravik.rate.service;

namespace com.priravik.rate.express
{
	/// <summary>Summary description for InternationalRater.</summary>
	[Obsolete(null, false)]
    public class InternationalRater : ExpressRater
	{
		/// <summary>
		/// Static, so one value is shared by every instance; it is passed as the last argument to
		/// getNonFixedPct when the fuel percentage is computed.
		/// </summary>
		public static char _transType;
		/// <summary>
		/// Overwritten by every getRateScale call; getDiscountAndRebate reads it when the rating
		/// level is 'C', so the rate scale must be loaded first.
		/// </summary>
		private CountryIndex_dtl _cntry_detail;
		/// <summary>
		/// Overwritten by every getRateScale call; getDiscountAndRebate reads it when the rating
		/// level is 'P'.
		/// </summary>
		private PostalCode_dtl _pst_detail;
		/// <summary>
		/// Customer row opened in the constructor under the resolved meter number. It supplies the
		/// date range, account number, flags and fallback discount flag used in validation and
		/// discounting, and it is handed to DimWeight and InternalPackageRate.
		/// </summary>
		private Customer _cust;
		/// <summary>
		/// May be null; getRate throws 502 when it is null and the origin is US, while other
		/// origins go on rating with the null value.
		/// </summary>
		private ZoneSegment _zoneSeg;
		/// <summary>
		/// Fuel table from FUEL.tbl; calcFuelSurcharge reads its exclude list and passes it to
		/// getNonFixedPct.
		/// </summary>
		private Fuel _fuel;
		/// <summary>
		/// Opened from edintl.tbl under the meter number, with "_list" appended for list rates;
		/// applyEarnedDiscount does nothing while it is null.
		/// </summary>
		private EarnedDiscount _ed;
		/// <summary>
		/// Built from the stripped meter number; opens every table this class reads and may hand
		/// back a different meter number.
		/// </summary>
		private Util util;
		private DataAccessHelper dah;
		private static Logger logger = Logger.getLogger(typeof(InternationalRater).FullName);
		/// <summary>
		/// Indexed by internal service code; a 0 entry means no code maps there, and
		/// getDllServiceCode then returns its input unchanged.
		/// </summary>
		private static readonly int[] internalToDllServiceConversionTable;

		/// <summary>
		/// The DLL sends the PriraVik service code, so an internal international code turns back
		/// into the lowest code that ServiceConversionTable.getInternational maps to it.
		/// </summary>
		static InternationalRater()
		{
			// 100 slots cover internal codes 1 to 99; slot 0 is never written.
			internalToDllServiceConversionTable = new int[100];
			// Walks downward from 99 to 1 so that for each internal code the smallest source code
			// writes last and wins. For example, if codes 40 and 10 both map to internal 3, 40 is
			// stored first and 10 then overwrites it.
			for (int code = internalToDllServiceConversionTable.Length - 1; code > 0; code--)
			{
				int internalCode = ServiceConversionTable.getInternational(code);
				// Internal results of 0 or of 100 and above are not stored, so such codes keep
				// their own value when converted back.
				if (internalCode > 0 && internalCode < internalToDllServiceConversionTable.Length)
					internalToDllServiceConversionTable[internalCode] = code;
			}
		}
		/// <summary>
		/// One converter is shared by the whole instance. getBaseRate sets its table and rated
		/// currency on each call, and the later surcharge, minimum charge, declared value and
		/// response steps read that state, so getBaseRate must run before them.
		/// </summary>
		private CurrencyConverterUtil ccu;

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public InternationalRater(String accountNumber, String meterNumber, DataAccessHelper dah, ExpressEngine expressEngine) 
		{
			// Created before any table is opened, so the converter exists even if one of the
			// openTable calls below throws.
			ccu = new CurrencyConverterUtil();

			// Only the account number "999999999" rates as a list rate. That skips the account
			// match in validateRequest, changes the rate label in fillResponse, and switches the
			// earned discount table key.
			isListRate = accountNumber.Equals("999999999");

			// Make sure we have no leading zeroes in meterNumber
			meterNumber = Convert.ToString(Text.parseInt(meterNumber));

			this.dah = dah;
				// Util is built from the meter number after leading zeros are stripped, so all
				// tables are keyed on that form.
				this.util = new Util(dah, accountNumber, meterNumber, logger);

			//meterNumber might be overwritten with a new value for rate changes
				meterNumber = util.getMeterNumber();

            // Fuel and zone segment tables are not keyed by meter number, unlike the customer and
            // earned discount tables below.
            _fuel = (Fuel)util.openTable("FUEL.tbl", java.lang.Class.FromType(typeof(FuelDataComponent)), true, 502);

			// Opened with false as the third argument, where the fuel and customer tables pass
			// true; _zoneSeg may be null, which getRate checks for US origins.
			this._zoneSeg  = (ZoneSegment)util.openTable("ZONESEG.tbl", java.lang.Class.FromType(typeof(ZoneSegmentDataComponent)), false, 1004);
			// The customer table uses the meter number before any "_list" suffix is added, so
			// list-rate requests still read the normal customer row.
			this._cust  = (Customer)util.openTable("CUST.tbl", java.lang.Class.FromType(typeof(CustomerDataComponent)), true, 502, meterNumber);
			// The suffix is appended after CUST.tbl is opened, so it only changes the key of the
			// earned discount table.
			if (isListRate)
			{
				meterNumber = meterNumber +"_list";
			}            			
			// The earned discount table is opened with false as the third argument;
			// applyEarnedDiscount handles a null result.
			this._ed = (EarnedDiscount)util.openTable("edintl.tbl", java.lang.Class.FromType(typeof(EarnedDiscountDataComponent)), false, 1049, meterNumber);
		}

		/// <summary>
		/// Get the package rate detail.
		/// </summary>
		/// <param name="request">Object that contains details about the request from client</param>
		/// <returns>Object that contains details about the package level detail</returns>
		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public override RateResponse getRate(RateRequest request)
		{
			// Exactly one package goes straight to the private pipeline with a dim weight of 0 and
			// the first package's unit; more than one goes through bundleRate.
			if (request.getUserPackages().Length > 1)
			{
				// bundleRate calls the private getRate once per package and once more for the
				// combined package.
				return bundleRate(request);
			}
			else
			{
				// The dim weight and unit arguments are not what drive dim weight here; the
				// pipeline computes its own through DimWeight.
				return getRate(request, 0 , request.getUserPackages()[0].getWeight().getUnitOfMeasure());
			}
		}

		/// <summary>
		/// Dimmable when the DimWeight that getRate applies finds a divisor for the first package.
		/// </summary>
		public override bool getIsServiceDimmable(RateRequest request)
		{
			// This DimWeight gets no rate-scale weight type before calcDimWeight, unlike the one
			// built in the private getRate.
			DimWeight dw = new DimWeight(request.getOrigin(), request.getDestination(), _cust, _zoneSeg);
			dw.calcDimWeight(request.getUserPackages()[0], getInternalSvcType(request.getService(), request.getMeterNumber(), false));
			// A divisor of 0 or less means no dim weight applied, so the service reports as not
			// dimmable.
			return dw.getDimDivisor() > 0;
		}

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		private RateResponse getRate(RateRequest request, long dimWeight, String dimWeightUOM)
		{
			// Holds the per-call flags, service code, rate table and currency that every later
			// step reads and updates, so each step takes it as an argument.
			InternationalRateWork irw = new InternationalRateWork(request);
			// Only the first package's special services are read; in bundleRate each call carries
			// a single package, so this covers each package in turn.
			String[] ss = request.getUserPackages()[0].getSpecialServices();

			String specSvc = null;
			// Keying the codes into a hashtable removes duplicates and lets each code be tested by
			// lookup.
			Hashtable specSvcHash = new Hashtable();

			for (int i=0; i<ss.Length; i++)
			{
				specSvc = ss[i];
				specSvcHash[specSvc] =  specSvc;
			}
			// Code "1" marks hold at location, which later waives the delivery surcharge and adds
			// the hold-at-location discount.
			if (specSvcHash["1"] != null)
				irw.isHoldAtLocation = true;
			// Code "5000" requests NATB; validateRequest rejects it unless the customer flags
			// allow it.
			if (specSvcHash["5000"] != null)
				irw.isNATB = true;
			// Code "40" turns on the BSO discount in getIPFSDiscounts.
			if (specSvcHash["40"] != null)
				irw.isBSO = true;

			// A missing zone segment table only stops US-origin requests; other origins carry on.
			if (_zoneSeg == null && (request.getOrigin().getCountryCode()).Equals("US"))
					throw new RatingException(502 , "Missing Rating Table");


			// validateRequest can rewrite the drop-off type and the package count on the request,
			// so it must run before getRateScale reads the drop-off type.
			validateRequest(irw);
			//don't mess with internal service type
			irw.internalSvcType = getInternalSvcType(request.getService(), irw.meterNumber , false);

			irw.userEnteredCurrencyCode = request.getCurrencyCode();
			String destCntry = request.getDestination().getCountryCode();
			String locId = request.getDestination().getLocationId();

			// First rate-scale load, using the service before any bump. It also replaces
			// _pst_detail and _cntry_detail and sets irw.irt.
			RateScaleAndRatingLevel rsarl = getRateScale(destCntry, locId, irw);
			irw.irt = rsarl.irt;

			// InternalPackageRate is built from this first scale and is not rebuilt if the service
			// is bumped below.
			InternalPackageRate iRate = new InternalPackageRate(request, _cust, rsarl.rateScale);

			//find DimWeight
			DimWeight dw = new DimWeight(request.getOrigin(), request.getDestination(), _cust, _zoneSeg);
			// The rate table's weight code sets how DimWeight measures the package before it is
			// computed.
			dw.setRateScaleWeightType(rsarl.rateScale.rateTable.getWeightCode());
            // The meter number is only used for the error message if the service code does not
            // map.
            dw.calcDimWeight(request.getUserPackages()[0], getInternalSvcType(request.getService(), request.getMeterNumber(), false));

			//find weight
			//this one is pack rate specific, keep the actual dimwt
			iRate.realDimWeight = dw.getRealDimWeight();
			iRate.displayedDimWeight = dw.displayedDimWeight;
			iRate.displayedDimUom = dw.displayedDimWeightUOM;
			// Computes billing, displayed billing and declared-value weights from the first
			// package and the dim weight set just above.
			iRate.calcBilledWeight(request.getUserPackages()[0]);

            Weight displayedBilledWeight = null;
            // Amounts stay in tenths here; the KGS cases are divided by 10 further down.
            displayedBilledWeight = new Weight((double) iRate.displayedBillingWeight, iRate.displayedBillingWeightUom);


			Weight displayedDimWeight = new Weight((double) iRate.displayedDimWeight, iRate.displayedDimUom);
			Weight billedWeight = new Weight((double) iRate.billingWeight, iRate.billingWeightUom);
			// Declared-value weight carries the billing unit and feeds only
			// getDeclaredValueSurcharge.
			Weight decClassWeight= new Weight((double) iRate.decValWeight ,iRate.billingWeightUom);
			String wgtMethod = iRate.weightMethod;

			//rate table is used to determine international svc type 2/62.
			if( irw.internalSvcType == 2 || irw.internalSvcType == 62)
			{
				// Services 2 and 62 become 1 and 61 when the billed weight is over the scale's
				// weight limit. The scale is then reloaded for the new code, which also replaces
				// irw.irt and the postal and country details.
				irw.internalSvcType = bumpService(billedWeight, rsarl.cpkWeightLimitAmt, rsarl.cpkWeightType, irw.internalSvcType);
				rsarl = getRateScale(destCntry, locId, irw); //no other factors being used
				irw.irt = rsarl.irt;
			}
			// The final table's currency drives every ExpressRounding call and the converter setup
			// in getBaseRate.
			irw.rateTableCurrencyCode = irw.irt.getCurrencyCode();

			// The order matters. Discounts work on the base rates. getBestRate compares net
			// amounts after discounts. The minimum charge corrects the chosen rate. The hub
			// discount then works on the corrected net.
			PrimaryAlternateRate par = getBaseRate(billedWeight, irw);
			 
			// Also applies the earned discount and may set the minimum charge that
			// applyMinimumCharge uses next.
			par = getDiscountAndRebate(par, billedWeight,  rsarl.ratingLevel, rsarl.isItFrozen, irw);

			RateData best = getBestRate(par, billedWeight, irw);
	
			// Mutates best in place: it may cut its discounts or rebate, or raise its base, to
			// reach the minimum.
			applyMinimumCharge(best, par, irw);

			// Hub discount and rebate are added only when getDiscountAndRebate set the discount
			// flag.
			applyHubDiscountAndRebate(best, par, billedWeight, irw);

            // Only internal service 5 has a per-piece minimum; it can wipe every discount and
            // rebate on best.
            if (irw.internalSvcType == 5)
			{			
				applyPerPieceMin(best, irw);
			}
		
			// For US destinations in AK, HI or PR this appends special service "7" to the first
			// package on the request itself before pricing surcharges.
			PackageRate pkgRate = getSurcharges(billedWeight, irw);

			// Fuel is priced on best's net freight plus selected surcharge codes, so it must
			// follow getSurcharges and every freight adjustment above.
			FuelData fd = getFuelSurcharge(best, billedWeight, irw, pkgRate.getSurcharges());

			// Uses the declared-value weight, not the billed weight; returns null for services 2,
			// 6, 62 and 66.
			Surcharge surDecValue = getDeclaredValueSurcharge(decClassWeight , irw);

			// Returns null unless the request's own service code is one of the early bird codes.
			Surcharge surEarlyBird = getEarlyBirdSurcharge(irw);

			// getSurcharges leaves null slots for codes it ignores, so only filled slots are
			// copied across.
			int sLen = pkgRate.getSurcharges().Length;
			ArrayList lstSurcharges = new ArrayList();

			for (int i = 0; i < sLen; i++)
				if (pkgRate.getSurcharges()[i] != null)
					lstSurcharges.Add(pkgRate.getSurcharges()[i]);
				
			// A fuel surcharge of zero is left out of the list, even though getFuelSurcharge
			// always builds the object.
			if (fd.fuelCharge != 0 && fd.surFuel != null)
				lstSurcharges.Add(fd.surFuel);

			if (surDecValue != null)
				lstSurcharges.Add(surDecValue);

			if(surEarlyBird != null)
				lstSurcharges.Add(surEarlyBird);

			// ArrayList.ToArray gives object[], so its items are copied into a typed Surcharge
			// array before being set.
			Surcharge[] lstSurchargesArray = new Surcharge[lstSurcharges.Count];
            Array.Copy(lstSurcharges.ToArray(), lstSurchargesArray, lstSurchargesArray.Length);
			pkgRate.setSurcharges(lstSurchargesArray);
			
			// The weight method from InternalPackageRate is set here, and fillResponse sets it
			// again from the same value.
			pkgRate.setWeightMethod(wgtMethod);

			//convert 1/10 kg to kg
			if (displayedBilledWeight.getUnitOfMeasure().Equals("KGS")) 
			{
				// Only KGS amounts are divided; for example, 125 tenths become 12.5. LBS amounts
				// pass on unchanged.
				displayedBilledWeight.setAmount(displayedBilledWeight.getAmount() / 10);
			}
			
			//convert 1/10 kg to kg
			if (displayedDimWeight.getUnitOfMeasure().Equals("KGS")) 
			{
				displayedDimWeight.setAmount(displayedDimWeight.getAmount() / 10);
			}

			// The package dim weight uses the displayed value after the KGS division.
			pkgRate.setDimWeight(displayedDimWeight);
			// fillResponse gets the displayed billed weight for the package, while the response's
			// actual billing weight is set separately below.
			RateResponse rr = fillResponse(pkgRate, best, displayedBilledWeight, rsarl.rateScaleName, fd, irw, wgtMethod);
            
			//convert 1/10 kg to kg
			billedWeight.setAmount(billedWeight.getAmount() / 10);
			// The billed weight is divided by 10 for every unit, so 125 becomes 12.5. It may
			// already include the rounding that getPrimaryAndAlternateRate applies to this same
			// Weight object.
			rr.getActualRate().setActualBillingWeight(billedWeight);

			return rr;
		}

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		private RateResponse bundleRate(RateRequest request)
		{

			// Every package is rated on its own and the results are summed; a combined single
			// package is then rated for comparison.
			UserPackage[] packages = request.getUserPackages();
			// One DimWeight is reused for every package; each calcDimWeight call replaces its
			// result.
			DimWeight bpdw = new DimWeight(request.getOrigin(), request.getDestination(), _cust, _zoneSeg);
			int intSvcType  = getInternalSvcType(request.getService(), request.getMeterNumber(), false);
			// The first package's unit is used for every total and for the combined package,
			// whatever units the other packages carry.
			String weightUOM = packages[0].getWeight().getUnitOfMeasure();
			// Running totals; billing and dim weights are kept in tenths so they can be summed as
			// whole numbers.
			long totalTotalNetCharge = 0;
			long totalTotalBillingWeight = 0;
			long totalTotalDimWeight = 0;
			long totalTotalFreightDiscount = 0;
			long totalTotalNetFreight = 0;
			long totalTotalSurcharges = 0;
			long totalDeclaredValue = 0;

			PackageRate[] pkgRates = new PackageRate[packages.Length];
			RateResponse[] altRateResponses = new RateResponse[packages.Length];
			for (int i = 0; i < packages.Length; i++)
			{
				
				// MemberwiseClone is a shallow copy, so the clone shares every referenced object
				// except the package array replaced on the next line.
				RateRequest bpReq = (RateRequest)request.MemberwiseClone();
				// Each clone carries a single copied package, so the pipeline's first-package
				// reads see only this package.
				bpReq.setUserPackages(new UserPackage[1] {new UserPackage(packages[i])});
				// The true third argument differs from the two-argument form the single-package
				// path uses.
				bpdw.calcDimWeight(packages[i], intSvcType, true);
				totalTotalDimWeight += bpdw.getDimWeight();
				// Each package goes through the full pipeline, including minimums, surcharges and
				// fuel.
				altRateResponses[i] = getRate(bpReq, bpdw.getDimWeight(), weightUOM);
				// Keeps the single package rate from each response to build the alternate result.
				pkgRates[i] = altRateResponses[i].getActualRate().getPackageRates()[0];

				// Declared values are summed for the combined package's declared value surcharge.
				totalDeclaredValue = (long)(totalDeclaredValue + packages[i].getDeclaredValue());

				Rate r = altRateResponses[i].getActualRate();
				totalTotalNetCharge = (long)(totalTotalNetCharge + r.getTotalNetCharge());
				// The response weight was divided by 10 in getRate, so it is scaled back to
				// tenths; 12.5 becomes 125.
				totalTotalBillingWeight = (long)(totalTotalBillingWeight + r.getTotalBillingWeight().getAmount() * 10);
				totalTotalFreightDiscount = (long)(totalTotalFreightDiscount + r.getTotalFreightDiscount());
				totalTotalNetFreight = (long)(totalTotalNetFreight + r.getTotalNetFreight());
				totalTotalSurcharges = (long)(totalTotalSurcharges + r.getTotalSurcharges());
			}

			//Single rate
			RateRequest bpSingleRateRequest = (RateRequest)request.MemberwiseClone();
			// The combined package weighs the summed billed tenths divided by 10, in the first
			// package's unit, with zero dimensions.
			UserPackage bpUp = new UserPackage(new Weight(
				(double)totalTotalBillingWeight / 10 , packages[0].getWeight().getUnitOfMeasure())
				, new Dimension("" , 0 , 0 , 0));
			// The combined declared value is the sum of all package declared values.
			bpUp.setDeclaredValue(totalDeclaredValue);
			//only applied to helper object 
			//so that internationalUserPackageBreakUp doesnot look into specialServices
			bpUp.setSpecialServices(packages[0].getSpecialServices());
			// The combined package also takes the first package's special services, so only those
			// surcharges and flags apply to it.
			bpSingleRateRequest.setUserPackages(new UserPackage[1] {bpUp});
			
			// The combined package goes through the full pipeline as a single package.
			RateResponse rrBP = getRate(bpSingleRateRequest ,
				totalTotalDimWeight , packages[0].getWeight().getUnitOfMeasure());
			// The combined result is returned only when it is strictly cheaper; a tie keeps the
			// per-package result.
			if(rrBP.getActualRate().getTotalNetCharge() < totalTotalNetCharge){
				return rrBP;
			}

			//Alternate rate
			RateResponse rr = new RateResponse();
			// The first package's Rate is shallow-copied as a template, so the rate scale, zone,
			// currency and fuel fields all come from that package.
			Rate bpRate = (Rate)altRateResponses[0].getActualRate().MemberwiseClone();

			bpRate.setPackageRates(pkgRates);
			// Uses the summed tenths value as it stands.
			bpRate.setTotalBillingWeight(new Weight((double)totalTotalBillingWeight , weightUOM));
			// For KGS the long total is divided by 10 before the cast, so 125 tenths become 12
			// rather than 12.5; LBS totals are kept as summed.
			if(weightUOM.Equals("KGS")){
				bpRate.setTotalDimWeight(new Weight((double)(totalTotalDimWeight/10) , weightUOM));
			}else{
				bpRate.setTotalDimWeight(new Weight((double)totalTotalDimWeight , weightUOM));
			}
			bpRate.setTotalFreightDiscount(totalTotalFreightDiscount);
			bpRate.setTotalNetCharge(totalTotalNetCharge);
			bpRate.setTotalNetFreight(totalTotalNetFreight);
			bpRate.setTotalSurcharges(totalTotalSurcharges);

			rr.setActualRate(bpRate);
			// The indicator comes from the template's rate type, which is "PAYOR LIST" or "PAYOR
			// ACCOUNT".
			rr.setActualRateIndicator(bpRate.getRateType());
			rr.setRateList(new Rate[1] {bpRate});

			return rr;

		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private void validateRequest(InternationalRateWork irw)
		{
			RateRequest request = irw.request;
			// Leading zeros are stripped from this local copy, which only appears in error
			// messages.
			String meterNumber = Convert.ToString(Text.parseInt(request.getMeterNumber())); 
			Hashtable specSvcHash = new Hashtable();
			
			String [] ss = request.getUserPackages()[0].getSpecialServices();
			String specSvc = null;
			Payor pt = request.getPayor();

			for (int i=0; i<ss.Length; i++)
			{
				specSvc = ss[i];
				specSvcHash[specSvc] =  specSvc;
			}

			// Uses the request's own service code, not the internal one, for the third-party
			// consignee check.
			int serviceType = Text.parseInt(request.getService());
			// Special service "19" is allowed only with service 11 or 70. If a payor is present,
			// its type must be 1 or 3; a null payor passes.
			if (specSvcHash["19"] != null)
			{
				switch (serviceType)
				{
					case 11 :
					case 70 :
						if(pt!=null)
						{
							switch (Text.parseInt(pt.getPayorType()))
							{
								case 1 :
								case 3 :
									break;
								default :
									throw new RatingException(584, "MeterNbr:" + meterNumber + "Error: " + "Payment type Shipper not valid for Third Party Consignee");
							}
						}
						break;
					default :
   						throw new RatingException(583, "MeterNbr:" + meterNumber + "Error: " + "Third Party Consignee is not valid for this service");
				}


			}
			// Rejects a request that has no package array.
			if (request.getUserPackages() == null)
				throw new RatingException (204, "Invalid Package Count.");
			// A request marked as multi-piece on the work object must carry more than one package.
			if (request.getUserPackages() != null && request.getUserPackages().Length == 1 && irw.isMPS)
				throw new RatingException (204, "Invalid Package Count.");
			// A weight of zero or less is rejected; a null weight skips this check.
			if (request.getUserPackages()[0].getWeight() != null && request.getUserPackages()[0].getWeight().getAmount() <= 0)
				throw new RatingException (500, "Bad Weight");

			String shipDate = request.getShipDate();
			
			// Ordinal comparison orders dates correctly only when both strings share one
			// fixed-width format with the year first.
			if (String.CompareOrdinal(shipDate, _cust.getStartDate()) < 0 )
				throw new RatingException(504, "Early rate in rate table" + "MeterNbr:" + meterNumber + " Error: shipDate is earlier than date in cust Object");

			if (String.CompareOrdinal(shipDate, _cust.getEndDate()) > 0)
				throw new RatingException(503, "Rate Expired Date in Rate Table" + "MeterNbr:" + meterNumber + " Error: shipDate is later than date in cust Object");

			// List-rate requests skip the account match because they use the fixed list account.
			if (!isListRate && String.CompareOrdinal(request.getShipperAccountNumber(), _cust.getAccountNumber()) != 0)
				throw new RatingException(201, "Account Number is missing or invalid.");

			String flags = _cust.getFlags();
			bool intlNatbRequested = irw.isNATB;
			// Character 4 of the customer flags controls NATB. Flags shorter than four characters
			// do not allow it.
			if (intlNatbRequested && (flags == null || flags.Length < 4 || flags.Substring(3,1) != "Y"))
				throw new RatingException(508, "NATB not Allowed" + "MeterNbr:" + meterNumber + " Error: NATB is not enabled for this account");
			//dropOff code starts
			if(request.getDropOffType() == null || request.getDropOffType().Equals(""))
				request.setDropOffType("N");
			// Drop-off type is normalised to "Y" or "N". Null or empty becomes "N", "Y" and "N"
			// stay, and any other value is parsed as a number: 4 and above gives "Y", so "5"
			// becomes "Y" and "2" becomes "N".
			if(!"Y".Equals(request.getDropOffType().ToUpper())
				&& !"N".Equals(request.getDropOffType().ToUpper()))
			{
				int dO = Text.parseInt(request.getDropOffType());
				if(dO >= 4)
				{
					request.setDropOffType("Y");
				}
				else
				{
					request.setDropOffType("N");
				}
			}
			
			// A package count of 0 is replaced by the number of packages in the request, which is
			// 1 for each per-package call from bundleRate.
			if(request.getUserPackages()[0].getPackageCount() == 0)
				request.getUserPackages()[0].setPackageCount(request.getUserPackages().Length);

		}


		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public override int getInternalSvcType(String serviceType, String meterNumber, bool isItPRShipment) 
		{
			int internalSvcType = 0;

			// The request's service string is parsed and then mapped through the international
			// conversion table.
			int serviceCode = Text.parseInt(serviceType);
			
			internalSvcType = ServiceConversionTable.getInternational(serviceCode);
			
			// A result of 0 means the code has no international mapping, which is reported as
			// error 200.
			if (internalSvcType == 0)
			{
				throw new RatingException(200, "Invalid service." + 
					"Detailed Message:" +
					" Invalid international Service [" + serviceCode +
					"] entered for meterNumber: " + meterNumber);
			}

			return internalSvcType;

		}


        /// <exception cref="com.priravik.rate.RatingException"></exception>
		private RateScaleAndRatingLevel getRateScale(String destCntry, String locId, InternationalRateWork irw)
		{
			bool intlWillCallRequested = false;
			// After validateRequest the drop-off type is "Y" or "N", and "Y" turns on will call
			// for the rate scale lookup.
			if (Text.parseInt(irw.request.getDropOffType()) >= 4
				|| "Y".Equals(irw.request.getDropOffType().ToUpper()))
			{
				intlWillCallRequested = true;
			}
			//irw.meterNumber must be set prior to calling getRateScale.
			InternationalRateScale rateScale = new InternationalRateScale(dah, irw.accountNumber, irw.meterNumber, logger);
				
			// The scale is chosen by internal service, destination country, postal code and
			// location, will call, hold at location and ship date.
			rateScale.loadRateScale(irw.internalSvcType, irw.request.getDestination().getCountryCode(),
				irw.request.getDestination().getPostalCode(), irw.request.getDestination().getLocationId(), intlWillCallRequested,
				irw.isHoldAtLocation, irw.request.getShipDate());

			// Copies the scale's results into one return object so callers do not read the scale's
			// fields directly.
			RateScaleAndRatingLevel retVal = new RateScaleAndRatingLevel(this);
			retVal.cpkWeightLimitAmt = rateScale.cpkWeightLimit;
			retVal.cpkWeightType     = rateScale.cpkWeightType;
			retVal.irt               = rateScale.rateTable;
			retVal.isItFrozen        = rateScale.frozen;
			retVal.rateScaleName     = rateScale.rateScaleName;
			retVal.ratingLevel       = rateScale.ratingLevel;
			retVal.rateScale         = rateScale;
			//we need the _pst_detail and _cntry_detail to determine doc disc flags.
			_pst_detail = rateScale._pst_detail;
			_cntry_detail = rateScale._cntry_detail;

			// Sets irw.irt here as well, so code reading the work object sees the new table even
			// before the caller assigns it.
			irw.irt = retVal.irt;

			return retVal;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private PrimaryAlternateRate getBaseRate(Weight billedWeight, InternationalRateWork irw)
		{
			PrimaryAlternateRate par = null;

			// Services 2 and 6 get a bracket primary rate with a zero alternate. The listed
			// services get primary and alternate rates from the heavy-weight logic.
			switch (irw.internalSvcType)
			{
				case 2:
				case 6:
				{
					par = new PrimaryAlternateRate(this);
					par.priRate = getBracketRate(billedWeight, irw);

					//Alt Data 
					par.altRate = new RateData(this);
					par.altRate.baseRateAmt = 0;
					break;
				}
				case 1:
				case 5:
				case 7:
				case 15:
				case 25:
				case 41:
				case 61:
				case 66:
				case 62:
				case 86:
				{
					par = getPrimaryAndAlternateRate(billedWeight, irw);
					break;
				}
			}
			
			//do currency conversion, if approriate
			ccu.setTableCurrency(irw.rateTableCurrencyCode);
			// For a table currency the converter reports as NCU, base rates and minimums are
			// converted to EUR; otherwise the rated currency simply equals the table currency.
			if (ccu.isNCU())
			{
				ccu.setRatedCurrency("EUR");

				//do it for pri rate
				par.altRate.baseRateAmt = ccu.getRatedValue(par.altRate.baseRateAmt);
				par.priRate.baseRateAmt = ccu.getRatedValue(par.priRate.baseRateAmt);

				//also do min charges if they exist
				par.minimumChargeAmt = ccu.getRatedValue(par.minimumChargeAmt);
				par.edMinimumChargeAmt = ccu.getRatedValue(par.edMinimumChargeAmt);
			}
			else
			{
				ccu.setRatedCurrency(irw.irt.getCurrencyCode());
			}
			return par;
		}


		///<exception cref="com.priravik.rate.RatingException"></exception>
		private RateData getBracketRate(Weight billedWeight, InternationalRateWork irw)
		{
			//Bracket rates
			int weightMethod = 0;
			// Method 0 looks up the row by the billed weight itself.
			IntlRateTable_weightBreak iWb = setWeightBreakLine(billedWeight, weightMethod, irw.irt);
			// The row's accumulated amount is the price at its break weight; the list rate
			// differential is added on top.
			long bracketRate = iWb.getAccumAmt();
			
			bracketRate += irw.irt.getListRateDifferencial();

			// Tenths of weight above the row's break weight are priced per increment.
			long difference = (long)billedWeight.getAmount() - iWb.getWgtBreak();
			
			long unitRate = 0;
			if (difference > 0)
			{
				// Extra units are difference*10/incrUnit, truncated, times the increment, then
				// rounded. For example, a difference of 25 with incrUnit 5 and increment 200 gives
				// 250/5=50 units and 10000 before rounding.
				unitRate = difference * 10;
				unitRate /= iWb.getIncrUnit();
				unitRate *= iWb.getIncrement();
				unitRate = ExpressRounding.round(unitRate, 3, irw.rateTableCurrencyCode);
				bracketRate += unitRate;
			}

			RateData ar = new RateData(this);
			ar.baseRateAmt    = bracketRate;
			// Method 21 marks a bracket rate; discount method 2 makes calcDiscount use a percent
			// discount.
			ar.weightMethod   = 21;
			ar.discountMethod = 2;

			logger.debug( " Unit Rate: " + unitRate);
			logger.debug( " Primary Rate: " + bracketRate);

			return ar;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private IntlRateTable_weightBreak setWeightBreakLine(Weight billedWeight, int weightMethod, IntlRateTable irt)
		{
			//determines which row in the weight break table to use for this shipment
			IntlRateTable_weightBreakCollection weightBreaks = irt.getWeightBreaks();

			// Rows must be in ascending break order for the search below.
			int index = -1;

			if (weightBreaks == null)
			{
				RatingException rte = new RatingException(228, "Could not find WeightBreak line in ratescale:" + irt.getTableName());
				logger.error(rte);
				throw rte;
			}
			else
			{
				// Method 22 searches by the table's heavy weight base; every other method searches
				// by the truncated billed weight.
				long weightUsedToLook = getWeightUsedToLookInWeightBreak(weightMethod, billedWeight, irt);
				long curWgtBreak = 0;
				bool foundIt = false;

				index = 0;
				// An exact match keeps its row, and the first larger break steps back one row,
				// except at row 0, which is kept. With breaks 0, 100 and 200, weight 150 picks the
				// 100 row and weight 250 runs off the end.
				for (; index < weightBreaks.size(); index++)
				{
					curWgtBreak = weightBreaks.get(index).getWgtBreak();

					if (weightUsedToLook == curWgtBreak)
					{
						foundIt = true;
						break;  //weight break found, step out of loop
					}
					else if (weightUsedToLook > curWgtBreak)
					{
							continue;
					}
					else if (weightUsedToLook < curWgtBreak)
					{
						if(index != 0) index--;
						foundIt = true;
						break;  // weight break found, step out of loop
					}
				}

				// Running past the last row means the weight is above every break, so the heaviest
				// row is used.
				if (!foundIt)
				{
					//index went one past end of array,
					//use weight break for heaviest weight
					index--;
				}

				// Method 23 moves to the next heavier row and returns null when the chosen row is
				// already the last one.
				if (weightMethod == 23)
				{		
					//special in our case: useHeavierOfTheTwoWeightBreaks
					int lastElementInWeightBreaks = weightBreaks.size() - 1;
					if (index+1 > lastElementInWeightBreaks)
					{
						return null;
					}
					if (index+1 <= lastElementInWeightBreaks)
					{
						index++;
					}
				}
			}
			// Callers using methods 0, 21, 22 and 25 rely on a non-null row; only method 23 can
			// yield null.
			return weightBreaks.get(index);
		}

        private long getWeightUsedToLookInWeightBreak(int weightMethod, Weight billedWeight, IntlRateTable irt)
		{
			long weightUsedToLook = 0;

			// Method 22 ignores the billed weight and uses the table's heavy weight base.
			if (weightMethod == 22)
            {
				//heavywgtbase 1/10
				weightUsedToLook = irt.getHeavyWgtBase(); 
			}
			else if (weightMethod == 23)
			{
				// Methods 23 and 25 and all other values use the billed amount truncated to whole
				// tenths.
				weightUsedToLook = (long)billedWeight.getAmount();
			}
			else if (weightMethod == 25)
			{
				weightUsedToLook = (long)billedWeight.getAmount();
			}
			else
			{
				weightUsedToLook = (long)billedWeight.getAmount();
			}

			return weightUsedToLook;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private PrimaryAlternateRate getPrimaryAndAlternateRate(Weight billedWeight, InternationalRateWork irw)
		{
			IntlRateTable_weightBreak iWb = null;
			long unitRate = 0;

			RateData pr = null;
			RateData ar = null;

			// A heavy weight base of 0 means the table has no per-unit heavy rates, so only the
			// bracket price is used.
			long heavyWgtBase = irw.irt.getHeavyWgtBase();
			if (heavyWgtBase == 0)
			{
				//no heavy wgt base, so bracket method is used
				pr = getBracketRate(billedWeight, irw);
				ar = new RateData(this);
				ar.baseRateAmt = 0;
			}
			else if (heavyWgtBase > billedWeight.getAmount()) 
			{     //the left rates will be as calculated above
				// Below the heavy weight base, the primary is the bracket price. The alternate
				// prices the row at the heavy weight base for its full break weight, so a heavier
				// but cheaper per-unit price can win in getBestRate.
				pr = getBracketRate(billedWeight, irw);

				ar = new RateData(this);
				ar.weightMethod = 22;
				ar.discountMethod = 3;

				iWb = setWeightBreakLine(billedWeight, ar.weightMethod, irw.irt);

				// The alternate charges units for the whole break weight, not for the billed
				// weight.
				unitRate = iWb.getWgtBreak() * 10;
				unitRate /= iWb.getIncrUnit();
				unitRate *= iWb.getIncrement();
				unitRate = ExpressRounding.round(unitRate, 3, irw.rateTableCurrencyCode);
				ar.baseRateAmt = unitRate;
			}
			else
			{
				// At or above the heavy weight base, 10 tenths are added when the last digit is
				// not zero, so 123 becomes 133 while 120 stays. This changes the caller's Weight
				// object for every later step.
				long lastDigit = (long)billedWeight.getAmount() % 10;
				if (lastDigit > 0)
				{
					billedWeight.setAmount(billedWeight.getAmount() + 10);
				}

				pr = new RateData(this);
				pr.weightMethod = 25;
				pr.discountMethod = 3;

				// Method 25 finds the row for the adjusted billed weight, and the primary charges
				// its increment for the whole weight.
				iWb = setWeightBreakLine(billedWeight, pr.weightMethod, irw.irt);

				long biW = (long)billedWeight.getAmount();
				if (biW > 0)
				{
					unitRate = biW * 10;
					unitRate /= iWb.getIncrUnit();
					unitRate *= iWb.getIncrement();
					unitRate = ExpressRounding.round(unitRate, 3, irw.rateTableCurrencyCode);
				}

				pr.baseRateAmt = unitRate;

				ar = new RateData(this);
				ar.weightMethod = 23;
				ar.discountMethod = 3;

				IntlRateTable_weightBreak biRB = null;
				// Method 23 uses the next heavier row; when none exists the alternate base stays 0
				// and getBestRate ignores it.
				biRB = setWeightBreakLine(billedWeight, ar.weightMethod, irw.irt);

				if (biRB == null)
				{
					ar.baseRateAmt = 0;
				}
				else
				{
					// The alternate charges the heavier row's increment over that row's break
					// weight.
					biW = biRB.getWgtBreak();
					if (biW > 0)
					{
						unitRate = biW * 10;
						unitRate /= biRB.getIncrUnit();
						unitRate *= biRB.getIncrement();
						unitRate = ExpressRounding.round(unitRate, 3, irw.rateTableCurrencyCode);
					}
					ar.baseRateAmt = unitRate;
				}
			}//else heavywgtbase is less than weight

			PrimaryAlternateRate par = new PrimaryAlternateRate(this);
			par.altRate = ar;
			par.priRate = pr;
			return par;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private RateResponse fillResponse(PackageRate pkgRate, RateData best, Weight billedWeight, String rateScaleName, FuelData fd, InternationalRateWork irw, String weightMethod)
		{
			RateResponse rr = new RateResponse();

			// The response carries the chosen rate's base, minimum, discount list and rebate.
			pkgRate.setBaseCharge(best.baseRateAmt);

			pkgRate.setMinimumCharge(best.minimumCharge);
			pkgRate.setDiscounts(best.discounts);
			pkgRate.setRebate(best.rebateAmt);

			long totalSur = 0;

			// getRate removed null slots before this call, so every surcharge is read directly.
			for (int i = 0; i < pkgRate.getSurcharges().Length; i++)
				totalSur = (long)(totalSur + pkgRate.getSurcharges()[i].getAmount());

			// Net freight is base minus discounts and rebate; net charge adds every package
			// surcharge, including fuel, declared value and early bird.
			long netFrt = best.baseRateAmt - (best.discountAmt + best.rebateAmt);

			pkgRate.setNetFreight(netFrt);
			netFrt += totalSur;

			pkgRate.setNetCharge(netFrt);
			pkgRate.setBillingWeight(billedWeight);

			// The InternalPackageRate method string is preferred; the numeric method from best is
			// used only when that string is null or empty.
			if (weightMethod == null || weightMethod.Length == 0)
				pkgRate.setWeightMethod(Convert.ToString(best.weightMethod));
			else
				pkgRate.setWeightMethod(weightMethod);

			//stuff up the rate
			PackageRate[] pr = new PackageRate[1];

			pr[0] = pkgRate;
			Rate r = null;
			// The rate label follows isListRate from the constructor.
			if (isListRate)
				r = new Rate("PAYOR LIST", pr, null);
			else
				r = new Rate("PAYOR ACCOUNT", pr, null);

			r.setRateScale(rateScaleName);
			// The fuel percentage is stored divided by 100.0 on the Rate.
			r.setFuelPercent(fd.fuelPercentage / 100.0);
			r.setFixedFuelIndicator(fd.isPctFixed);

			//this gets 'A, B, C, or D' from rateScale1.
			r.setRateZone("" + rateScaleName[0]);
			
			//set the currency code from converted currency code.
			r.setCurrencyCode(ccu.getRatedCurrency());
			
			//high level call to handle other rate logic.
			fillTotals(r);

			rr.setActualRate(r);
			Rate[] rrr = new Rate[1];
			rrr[0] = r;
			rr.setRateList(rrr);

			return rr;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private void fillTotals(Rate r)
		{
			// Totals are rebuilt from the package rates, and a null package slot is skipped.
			if (r.getPackageRates() != null)
			{
				double totalTotalNC = 0;
				double totalSurcharges = 0;
				double totalTotalFreightDiscount = 0;
				double totalNetFreight = 0;
				double totalBilledWeight = 0;
				String wt = "";

				// The unit comes from the first non-null package, and later packages are converted
				// to it before being summed.
				for (int i = 0; i < r.getPackageRates().Length; i++)
				{
					PackageRate ipr = r.getPackageRates()[i];

					if (ipr != null)
					{
						totalTotalNC += ipr.getNetCharge();

						if (ipr.getSurcharges() != null)
						{
							for (int j = 0; j < ipr.getSurcharges().Length; j++)
							{
								Surcharge s = ipr.getSurcharges()[j];
								if (s != null)
									totalSurcharges += s.getAmount();
							}
						}
						totalTotalFreightDiscount += ipr.getTotalFreightDiscount();
						totalNetFreight += ipr.getNetFreight();
						// we have uom from packageRate
						if (wt.Equals(""))
							wt = ipr.getBillingWeight().getUnitOfMeasure();

						if (wt.Equals("LBS"))
						{
                            totalBilledWeight += Conversions.toLbs(ipr.getBillingWeight()).getAmount();
						}
						else
						{
                            totalBilledWeight += Conversions.toKgs(ipr.getBillingWeight()).getAmount();
						}

					}
				}
				//totalSurcharges
				Surcharge[] surcharges = r.getShipmentSurcharges();
				if (surcharges != null)
				{
					double sampleTS = 0;

					for (int i = 0; i < surcharges.Length; i++)
					{
						Surcharge s = surcharges[i];

						if (s != null)
							sampleTS += s.getAmount();
					}
					// Shipment-level surcharges add to the net charge but not to the surcharge
					// total.
					totalTotalNC += sampleTS;
				}
				r.setTotalNetCharge(totalTotalNC);
				r.setTotalSurcharges(totalSurcharges);
				r.setTotalFreightDiscount(totalTotalFreightDiscount);
				r.setTotalNetFreight(totalNetFreight);

				// Truncates to one decimal through text. 12.57 gives "125", which becomes 12.5,
				// and 0.5 gives "5", which parses as ".5", that is 0.5, under the invariant
				// culture.
				String tenthsText = Convert.ToString((long)(totalBilledWeight * 10));
				totalBilledWeight = Double.Parse(tenthsText.Substring(0,tenthsText.Length -1) + "." +  tenthsText.Substring(tenthsText.Length -1), CultureInfo.InvariantCulture);
				// if you are using amount in 1/10 kgs convert to kgs
				r.setTotalBillingWeight(new Weight(totalBilledWeight, wt));

				//use weight struct to have consistency with billingweight
				r.setTotalDimWeight(new Weight(0, wt ));

			}
		}


		///<exception cref="com.priravik.rate.RatingException"></exception>
		private PrimaryAlternateRate getDiscountAndRebate(PrimaryAlternateRate par, Weight billedWeight, char ratingLevel, bool isItFrozen, InternationalRateWork irw)
		{
			// default
			par.minimumChargeAmt = 0;

		    // The doc discount flag comes from the postal detail for level 'P' and the country
		    // detail for level 'C'; any other level keeps 'N'. Both details come from the last
		    // getRateScale call.
		    char docDisc = 'N';
			if(ratingLevel=='P')
				docDisc = _pst_detail.getDocDiscFalg();
			else if(ratingLevel=='C')
				docDisc = _cntry_detail.getDocDiscFalg();

			if (docDisc == 'Y')
			{
				//use installed rate as minimum or start again if not exist
                if (irw.internalSvcType == 2 
					|| irw.internalSvcType == 6)
				{
					// For services 2 and 6 with the flag set, a nonzero 100-200 minimum becomes
					// the minimum and switches the primary to method 4; otherwise the table
					// minimum is used.
					par.minimumChargeAmt = irw.irt.get_100_200Minimum();
				    if (par.minimumChargeAmt == 0)
					    par.minimumChargeAmt = irw.irt.getMinimumCharge();
				    else
					    par.priRate.discountMethod = 4;
				}
			}

			par.discountFlag = false;
			// Method 4 discounts the base down to the minimum when it is above it: base 5000 with
			// minimum 3500 gives a 1500 discount. getMinChargeDiscount never sets a rebate, so the
			// rebate stays 0.
			if (par.priRate.discountMethod == 4)
			{
				par.discountFlag = true;
				DiscountRebate d = getMinChargeDiscount(par.priRate.baseRateAmt, par.minimumChargeAmt);
				
				if (d.dollarDiscountAmt > 0)
				{
					par.priRate.addDiscount(d.dollarDiscountAmt, "", 0.0);
					par.priRate.rebateAmt = d.dollarRebateAmt;
				}
			}
			else if (irw.irt.getDiscount() != null)
			{
				// A discount section on the rate table also turns on table discounting and the hub
				// discount later.
				par.discountFlag = true;
			}

			//calculate discounts/rebates based on meterdiscflags in cust		
			if (par.discountFlag)
			{
				//ignore discounts on 0 total wt packages
				if(par.priRate.baseRateAmt>0)  //this is the value always assigned for - base charge. 
				{
					//global line for the table discount flag == F
					DiscountRebate flatDiscount = null;
					// Method 4 already discounted to the minimum, so the flat discount is skipped
					// to avoid counting twice.
					if (par.priRate.discountMethod != 4)  //to prevent double counting
					{
						flatDiscount = getFlatDiscount(billedWeight, irw);
					}

					if (flatDiscount != null)
					{
						// The zoned minimum from the discount row replaces the minimum, and it may
						// be 0.
						par.minimumChargeAmt = flatDiscount.zonedMinimumAmt;
						DiscountRebate primaryDiscount = null;
						// The primary takes the larger of the flat dollar discount and its
						// method-based discount, and the rebate follows whichever wins.
						primaryDiscount = calcDiscount(par.priRate.discountMethod, par.priRate.weightMethod, par.priRate.baseRateAmt, billedWeight, irw);

						if (flatDiscount.dollarDiscountAmt > primaryDiscount.tmpDiscountAmt)
						{
							primaryDiscount.tmpDiscountAmt = flatDiscount.dollarDiscountAmt;
							primaryDiscount.tmpRebateAmt = flatDiscount.dollarRebateAmt;
						}

						par.priRate.addDiscount(primaryDiscount.tmpDiscountAmt, "", 0.0);
						par.priRate.rebateAmt = primaryDiscount.tmpRebateAmt;

						DiscountRebate alternateDiscount = null;
						// The alternate gets only its method-based discount, with no flat
						// comparison, and none when its base is 0.
						if (par.altRate.baseRateAmt != 0)  //skip it if no alt rate
						{
							alternateDiscount = calcDiscount(par.altRate.discountMethod, par.altRate.weightMethod, par.altRate.baseRateAmt, billedWeight, irw);
							par.altRate.addDiscount(alternateDiscount.tmpDiscountAmt, "", 0.0);
							par.altRate.rebateAmt = alternateDiscount.tmpRebateAmt;
						}
					}
			
					// Service 7 on a frozen rate scale also gets IPFS discounts, unless method 4
					// was used.
					if(irw.internalSvcType == 7 && par.priRate.discountMethod != 4)
					{
						if (isItFrozen)
							getIPFSDiscounts(billedWeight, par.priRate, par.altRate, irw);
					}
				}

			}
			// The earned discount is applied whether or not table discounting ran.
			applyEarnedDiscount(par,irw);

			return par;
		}

		private void applyEarnedDiscount(PrimaryAlternateRate par, InternationalRateWork irw)
		{
			// Earned Discount point for international is derived using the destination country
			if(_ed != null)
			{
				// Only an enabled flag of 'Y' or 'y' turns earned discounts on.
				if(_ed.getEdEnabledFlag() == 'Y' || _ed.getEdEnabledFlag() == 'y')
				{	
					String edType = "EARNED";
					int edIndex = -1;
					String edLastStartDate = "00000000";
					// Detail records are keyed by DLL service code, so the internal code is
					// converted back first.
					int internationalService = getDllServiceCode(irw.internalSvcType);
				
					// The first matching record whose grace window covers the ship date wins at
					// once. Otherwise the record with the latest earned start date on or before
					// the ship date is kept.
					for( int i = 0; i < _ed.getDetailRecords().size(); i++)
					{
					
						EarnedDiscount_dtl eddCurrentRecord = _ed.getDetailRecord(i);
						if (internationalService == Text.parseInt(eddCurrentRecord.getDllServiceCode()))
						{
							if( String.CompareOrdinal(eddCurrentRecord.getGraceDiscountStartDate(), irw.request.getShipDate()) <= 0
								&& String.CompareOrdinal(eddCurrentRecord.getGraceDiscountEndDate(), irw.request.getShipDate()) >= 0 )
							{
								edIndex = i;
								edType = "GRACE";
								break;
							}
							else if(String.CompareOrdinal(eddCurrentRecord.getEarnedDiscountStartDate(), irw.request.getShipDate()) <= 0
								&& String.CompareOrdinal(eddCurrentRecord.getEarnedDiscountStartDate(), edLastStartDate) > 0)
							{
									edIndex = i;
									edLastStartDate = eddCurrentRecord.getEarnedDiscountStartDate();
							}
						}
					}//end for loop
							
					if(edIndex >= 0)
					{
						if(edType.Equals("GRACE"))
						{		
							//Applying the Grace Discount.
							double percent = _ed.getDetailRecord(edIndex).getGraceDiscountPercentage() / 100.0;
							if ( par.priRate != null )
								par.priRate.addDiscount( (_ed.getDetailRecord(edIndex).getGraceDiscountPercentage()*par.priRate.baseRateAmt*10 + 50000) / 100000 , edType, percent );
							if ( par.altRate != null )
								par.altRate.addDiscount( (_ed.getDetailRecord(edIndex).getGraceDiscountPercentage()*par.altRate.baseRateAmt*10 + 50000) / 100000  , edType , percent );
						}
						else if (_ed.getDetailRecord(edIndex).getEarnedDiscountPercentage()>0)
						{
							//ed as percentage of package rate
							double percent = _ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() / 100.0;
							if ( par.priRate != null )
								par.priRate.addDiscount( (_ed.getDetailRecord(edIndex).getEarnedDiscountPercentage()*par.priRate.baseRateAmt*10 + 50000) / 100000  , edType, percent );
							if ( par.altRate != null )
								par.altRate.addDiscount( (_ed.getDetailRecord(edIndex).getEarnedDiscountPercentage()*par.altRate.baseRateAmt*10 + 50000) / 100000  , edType , percent  ); 
						}
						else
						{	
							//Applying the Earned Discount by amount.
							if(par.priRate != null)
								par.priRate.addDiscount( _ed.getDetailRecord(edIndex).getEarnedDiscountAmount() , edType, 0.0 );
							if(par.altRate != null)
								par.altRate.addDiscount( _ed.getDetailRecord(edIndex).getEarnedDiscountAmount() , edType , 0.0 );
						}
						// The earned discount minimum is stored for applyMinimumCharge, which uses
						// it only when no other minimum is set.
						par.edMinimumChargeAmt = _ed.getDetailRecord(edIndex).getEarnedDiscountMinimumAmount();
					}
				}//End if  ED enbaled Flag = Y
			}//End if ed object !=null
		}//End-applyEarnedDiscounts.


		///<exception cref="com.priravik.rate.RatingException"></exception>
		private DiscountRebate calcDiscount(int discountMethod, int weightMethod, long baseChargeAmt, Weight billedWeight, InternationalRateWork irw)
		{
			DiscountRebate rd_tbd = null;

			// Methods 24 and 2 take percentages of the passed amount, and method 3 prices the
			// percentages per weight unit.
			switch (discountMethod)
			{
				case 24:
				case 2:
				{
					rd_tbd = getPercentDiscount(baseChargeAmt, discountMethod, billedWeight, irw);
					break;
				}
				case 3:
				{
					rd_tbd = getUnitDiscount(billedWeight, weightMethod, irw);
					break;
				}
				default :
				{
					// Any other discount method stops the rating with error 229.
					RatingException rte = new RatingException(229, "Unknown discount method:" + discountMethod + " for meterNbr:" + irw.meterNumber);
					logger.error(rte);
					throw rte;
				}
			}
			return rd_tbd;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private DiscountRebate getDiscountAndRebateFromTable(Weight billedWeight, int discount_type , IntlRateTable irt)
		{
			DiscountRebate dr = new DiscountRebate(this);
			
			// Type 24 reads the single hub break line; every other type searches the discount
			// breaks by weight.
			if (discount_type == 24)
			{
				IntlRateTable_hubBreak irtHubBreak = irt.getHubBreak();
				
				if (irtHubBreak == null)
				{
					// A missing hub or discount row yields all-zero amounts, so no discount is
					// applied.
					dr.dollarDiscountAmt = 0;
					dr.dollarRebateAmt = 0;
					dr.percentDiscountAmt = 0;
					dr.percentRebateAmt = 0;
				}
				else
				{
					dr.dollarDiscountAmt = irtHubBreak.getDollDisc();
					dr.dollarRebateAmt = irtHubBreak.getDollReb();
					dr.percentDiscountAmt = irtHubBreak.getPercentDisc();
					dr.percentRebateAmt = irtHubBreak.getPctReb();
				}
			}
			else  //attempt to find line within discount table
			{
				IntlRateTable_discountBreak irtDiscountBreak = null;
				irtDiscountBreak = setDiscountWeightBreak(billedWeight, irt);
				
				if (irtDiscountBreak == null)
				{
					dr.dollarDiscountAmt = 0;
					dr.dollarRebateAmt = 0;
					dr.percentDiscountAmt = 0;
					dr.percentRebateAmt = 0;
				}
				else
				{
					dr.dollarDiscountAmt = irtDiscountBreak.getDiscFlat();
					dr.percentDiscountAmt = irtDiscountBreak.getDiscPct();
					dr.dollarRebateAmt = irtDiscountBreak.getRebAmt();
					dr.percentRebateAmt = irtDiscountBreak.getRebPct();
					// The zoned and weight minimums are filled only on the discount-break path;
					// the hub path leaves them at 0.
					dr.zonedMinimumAmt = irtDiscountBreak.getZonedMin(); //Could be 0.
					dr.discountWeightMinimumAmt = irtDiscountBreak.getWgtMinimum();
				}
			}
			return dr;
		}

		//get the discount Break row based on the weight

		private IntlRateTable_discountBreak setDiscountWeightBreak(Weight billedWeight, IntlRateTable irt)
		{
			// Rows are expected in ascending weight-minimum order.
			IntlRateTable_discountBreakCollection ird_collection = irt.getDiscount().getDiscountBreaks();


			if (ird_collection == null)
				return null;

			long biW = (long)billedWeight.getAmount();

			bool foundIt = false;
			int index = 0;
		  
			// An exact match keeps its row, and the first larger minimum steps back one row. With
			// minimums 0, 100 and 500, weight 300 picks the 100 row.
			for(java.util.Iterator i = ird_collection.iterator(); i.hasNext(); index++) 
			{   
				IntlRateTable_discountBreak irdc = (IntlRateTable_discountBreak) i.next();
				
				long line_WgtMin = irdc.getWgtMinimum();

				if (line_WgtMin == biW)
				{
					foundIt = true;
					break;  //weight break found, step out of loop
				}
				else if (line_WgtMin < biW)
				{
					continue;
				}
				else if (line_WgtMin > biW)
				{
					index--;
					foundIt = true;
					break;  //weight break found, step out of loop
				}
			}

			// Running past the last row selects the last row.
			if (!foundIt && index == ird_collection.size())
			{
				//index went one past end of array,
				//use weight break for heaviest weight
				index--;
			}
			//Added this condition to check if the weight is lesser that the weight break
			if(index<0)
				index =0;

			return ird_collection.get(index);
		}
		
		///<exception cref="com.priravik.rate.RatingException"></exception>
		private void getIPFSDiscounts(Weight billedWeight, RateData pr, RateData ar, InternationalRateWork irw)
		{
			//below this wgt no charges
			int lbsWgtBreak = 151;
			//below this wgt no charges
			int kgsWgtBreak = 69;

			long iBilledWeight = (long)billedWeight.getAmount();
			String billedWeightUOM = billedWeight.getUnitOfMeasure();
			// Only LBS amounts over 151 or KGS amounts over 69 qualify; any other unit gets no
			// IPFS discount.
			if ((billedWeightUOM == "LBS" && iBilledWeight > lbsWgtBreak)
				|| (billedWeightUOM == "KGS" && iBilledWeight > kgsWgtBreak))
			{
				// qualifies for IPFS discounts
				// drop-off
				if(irw.request.getDropOffType() != null)
				{
					// add DOD charge
					long incPerUnitAmt = irw.irt.getIpfsDropUnitAmt();
					// The unit amount times weight is rounded in USD, raised to the flat amount,
					// and capped at a positive maximum. Unit 3 at weight 200 gives 600, a flat of
					// 1000 lifts it to 1000, and a maximum of 800 cuts it to 800.
					long dropOffDiscount = incPerUnitAmt * iBilledWeight;
					dropOffDiscount = ExpressRounding.round(dropOffDiscount, 3, "USD");
					long flatAmt = irw.irt.getIpfsDropFlat();
					if (flatAmt > dropOffDiscount)
						dropOffDiscount = flatAmt;

					// max
					long increaseMax = irw.irt.getIpfsDropMaximum();
					if (dropOffDiscount > increaseMax && increaseMax > 0)
						dropOffDiscount = increaseMax;

                    // Drop-off, hold-at-location and BSO amounts are folded into the existing
                    // volume discount of both rates.
                    addDiscountToVolumeDiscount(dropOffDiscount, pr, ar);


				}

				//hold at loc
				if (irw.isHoldAtLocation)
				{
					// add HAL discount
					long incPerUnitAmt = irw.irt.getIpfsHalUnitAmt();
					// Same rule as drop-off, using the hold-at-location amounts.
					long hSOD = incPerUnitAmt * iBilledWeight;
					hSOD = ExpressRounding.round(hSOD, 3, "USD");

					long hsoFlatAmt = irw.irt.getIpfsHalFlat();
					if (hsoFlatAmt > hSOD)
						hSOD = hsoFlatAmt;

					// max
					long increaseMax = irw.irt.getIpfsHalMaximum();
					if (hSOD > increaseMax && increaseMax > 0)
						hSOD = increaseMax;

                    addDiscountToVolumeDiscount(hSOD, pr, ar);
				}


                if (irw.isBSO)
                {
                    //broker select option
                    //add BSO discount
                    long bsoIncPerUnitAmt = irw.irt.getIpfsBsoUnitAmt() * iBilledWeight;
                    // Same rule again, using the BSO amounts.
                    bsoIncPerUnitAmt = ExpressRounding.round(bsoIncPerUnitAmt, 3, "USD");

                    long bsoFlatAmt = irw.irt.getIpfsBsoFlat();
                    if (bsoFlatAmt > bsoIncPerUnitAmt)
                        bsoIncPerUnitAmt = bsoFlatAmt;

                    long increaseMax = irw.irt.getIpfsBsoMaximum();
                    if (bsoIncPerUnitAmt > increaseMax && increaseMax > 0)
                        bsoIncPerUnitAmt = increaseMax;

                    addDiscountToVolumeDiscount(bsoIncPerUnitAmt, pr, ar);
                }
			}
		}

		/// <summary>
		/// Adds amount to every discount entry whose type is empty; a null rate is skipped.
		/// </summary>
		private void addDiscountToVolumeDiscount(long amount, RateData pr, RateData ar)
		{
            if (pr != null)
			{
                // A null list gets a new entry, while a non-null list only updates entries already
                // marked with the empty type.
                if (pr.discounts == null)
                    pr.addDiscount(amount, "", 0);
                else
                {
                    for (int i = 0; i < pr.discounts.Length; i++)
                        if ("".Equals(pr.discounts[i].getType()))
                            pr.discounts[i].setAmount(pr.discounts[i].getAmount() + amount);
                }
			}

            if (ar != null)
            {
                if (ar.discounts == null)
                    ar.addDiscount(amount, "", 0);
                else
                {
                    for (int i = 0; i < ar.discounts.Length; i++)
                        if ("".Equals(ar.discounts[i].getType()))
                            ar.discounts[i].setAmount(ar.discounts[i].getAmount() + amount);
                }
            }
		}


		///<exception cref="com.priravik.rate.RatingException"></exception>
		private DiscountRebate getFlatDiscount(Weight billedWeight, InternationalRateWork irw)
		{
			DiscountRebate flat = null;

			// Type 1 is neither 24 nor special, so the row comes from the discount breaks by
			// billed weight.
			flat = getDiscountAndRebateFromTable(billedWeight, 1, irw.irt);

			char maxIntlDiscFlag = irw.irt.getMaxIntlDiscFlag();

			// The table flag is used when it is F, N, Y or B; any other value falls back to the
			// customer's flag.
			switch (maxIntlDiscFlag)
			{
				case 'F'://fac
				case 'N'://none
				case 'Y'://use default
				case 'B'://both table and cust rates
					break;
				default:
					maxIntlDiscFlag = _cust.getMaximumIntlDiscFlag();
					break;
			}

			long maxDiscount = irw.irt.getMaxDiscount();

			// The dollar discount is capped at the table maximum, unless the service is 6, the
			// flag is B or F, or the maximum is 0.
			if (irw.internalSvcType != 6
				&& maxIntlDiscFlag != 'B'
				&& maxIntlDiscFlag != 'F' 
				&& maxDiscount != 0 
				&& flat.dollarDiscountAmt > maxDiscount)
			{
				flat.dollarDiscountAmt = maxDiscount;
			}

			return flat;
		}
		
		private DiscountRebate getMinChargeDiscount(long baserate, long minimum)
		{
			DiscountRebate dr = new DiscountRebate(this);

			// Only a base above the minimum earns a discount, equal to the excess; the rebate is
			// left at 0.
			if (baserate > minimum)
						dr.dollarDiscountAmt = baserate - minimum; 

			return dr;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private DiscountRebate getPercentDiscount(long baseChargeAmt, int discountMethod, Weight billedWeight, InternationalRateWork irw)
		{

			DiscountRebate dr = getDiscountAndRebateFromTable(billedWeight, discountMethod, irw.irt);

			// The table percentages are multiplied into the passed amount and then rounded with a
			// scale of 6.
			dr.tmpDiscountAmt = baseChargeAmt * dr.percentDiscountAmt;
			dr.tmpRebateAmt = baseChargeAmt * dr.percentRebateAmt;

			//a more 'pure' approach to rounding
			//as per double precision, we have to factor out to, but not including 1/10th of a cent
			dr.tmpDiscountAmt = ExpressRounding.round(dr.tmpDiscountAmt, 6, irw.rateTableCurrencyCode);
			dr.tmpRebateAmt   = ExpressRounding.round(dr.tmpRebateAmt,   6, irw.rateTableCurrencyCode);

			return dr;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private DiscountRebate getUnitDiscount(Weight billedWeight, int weightMethod, InternationalRateWork irw)
		{
			DiscountRebate dr = null;

			//first get the discount
			dr = getDiscountAndRebateFromTable(billedWeight, 2, irw.irt);

			IntlRateTable_weightBreak iWb = null;
			iWb = setWeightBreakLine(billedWeight, weightMethod, irw.irt);
			// The same weight the row lookup used sets the number of units.
			long weightUsedToLook = getWeightUsedToLookInWeightBreak(weightMethod, billedWeight, irw.irt);

			long unitRate = 0;
			// Units are weight*10/incrUnit truncated; an incrUnit of 0 leaves 0 units and no
			// discount.
			if (iWb.getIncrUnit() != 0)
			{
				unitRate = weightUsedToLook * 10;
				unitRate /= iWb.getIncrUnit();
			}
			//else leave at zero

			long incL = iWb.getIncrement() * dr.percentDiscountAmt;
			incL = ExpressRounding.round(incL, 6, irw.rateTableCurrencyCode);
			dr.tmpDiscountAmt = unitRate * incL;
			dr.tmpDiscountAmt = ExpressRounding.round(dr.tmpDiscountAmt, 3, irw.rateTableCurrencyCode);

			incL = iWb.getIncrement() * dr.percentRebateAmt;
			incL = ExpressRounding.round(incL, 6, irw.rateTableCurrencyCode);
			dr.tmpRebateAmt = unitRate * incL;
			dr.tmpRebateAmt = ExpressRounding.round(dr.tmpRebateAmt, 3, irw.rateTableCurrencyCode);
			return dr;
		}//getUnitDiscount

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private PackageRate getSurcharges(Weight billedWeight, InternationalRateWork irw)
		{
			RateRequest request = irw.request;

			IntlRateTable irt = irw.irt;

			String stateCode = request.getDestination().getStateOrProvinceCode();
			String countryCode = request.getDestination().getCountryCode();

			ArrayList v = new ArrayList();

			// US destinations in AK, HI or PR get offshore code "7" added to the first package's
			// services, on the request itself.
			if ("US".Equals(countryCode, StringComparison.OrdinalIgnoreCase))
			{
				if(("AK".Equals(stateCode, StringComparison.OrdinalIgnoreCase) 
					|| "HI".Equals(stateCode, StringComparison.OrdinalIgnoreCase))
					|| "PR".Equals(stateCode, StringComparison.OrdinalIgnoreCase))
				{
					String[] requestSvcs = request.getUserPackages()[0].getSpecialServices();
					String offShoreCode = "7";
					v = new ArrayList();

					for (int i=0; i<requestSvcs.Length; i++)
						v.Add(requestSvcs[i]);

					v.Add(offShoreCode);

					string[] sv = new String[v.Count];
					v.CopyTo(sv);
					v.Clear();
					request.getUserPackages()[0].setSpecialServices(sv);
				}
			}

			String[] splServices = request.getUserPackages()[0].getSpecialServices();

			long surcharge = 0;
			// One slot per requested service; ignored and unknown codes leave their slot null.
			Surcharge[] s = new Surcharge[splServices.Length];
			int code = 0;
			int spl = 0;

			for (int i = 0; i < splServices.Length; i++)
			{
				spl = Text.parseInt(splServices[i]);
				code = 0;

				switch (spl)
				{
					//SATP packaging
					case 9:  
						code = 5;
						// Saturday pickup is free when the drop-off type is "Y".
						if ("Y".Equals(request.getDropOffType(), StringComparison.OrdinalIgnoreCase))
							surcharge = 0;
						else
							surcharge = irt.getSatPuChg();
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//SATD packaging
					case 3:  
						code = 4;
						// Saturday delivery is free with hold at location; otherwise it is
						// converted, multiplied by the waiver, then rounded.
						if (irw.isHoldAtLocation)
							surcharge = 0;
						else
						{
							surcharge = irt.getSatDlvChg();
							surcharge = ccu.getRatedValue(surcharge);
							surcharge *= irt.getSatDelWaiver();
							surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						}
						break;
					//H3 PICKUP
					case 1006:
						code = 32;
						surcharge = irt.getH3Pickup();
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//ODA
					case 1000:  
						code = 33;
						surcharge = irt.getOdaCharge();
						// ODA charges the larger of its flat charge and its rate before conversion
						// and waiver.
						long tweight = irt.getOdaRate();
						if (tweight > surcharge )
							surcharge = tweight;
						surcharge = ccu.getRatedValue(surcharge);
						surcharge *= irt.getOdaWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						break;
					//Intl Off Shore
					case 7:  
						code = 7; 
						surcharge = irt.getOffshoreCharge();
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//ADG surcharges
					case 14:  
						code = 43; 
						surcharge = irt.getAdgCharge();
						surcharge = ccu.getRatedValue(surcharge);
						// For services 1 and 7 the per-weight charge on weight/10 is compared with
						// the flat one and the larger is kept.
						if(irw.internalSvcType == 1 
							|| irw.internalSvcType == 7)
						{
							tweight = irt.getAdgPerLbs();
							tweight = (long)(tweight * (billedWeight.getAmount()/10));
							tweight = ccu.getRatedValue(tweight);
							tweight *= irt.getAdgWaiver();
							tweight = ExpressRounding.round(tweight, 6, irw.rateTableCurrencyCode);
							if (tweight > surcharge)
								surcharge = tweight;
						}
						break;
					//IDG surcharges
					case 4: 
						code = 10; 
						surcharge = irt.getIdgCharge();
						surcharge = ccu.getRatedValue(surcharge);
						// Like ADG, but service 5 to Canada also gets the per-weight comparison.
						if(irw.internalSvcType == 1
							|| irw.internalSvcType == 7
							|| (irw.internalSvcType == 5
								&& request.getDestination().getCountryCode().Equals("CA", StringComparison.OrdinalIgnoreCase) ) )
						{
							tweight = irt.getIdgPerLbs();
							tweight = (long)(tweight * (billedWeight.getAmount()/10));
							tweight = ccu.getRatedValue(tweight);
							tweight *= irt.getIdgWaiver();
							tweight = ExpressRounding.round(tweight, 6, irw.rateTableCurrencyCode);
							if (tweight > surcharge)
								surcharge = tweight;
						}
						break;
					//DSP surcharges
					case 101:
					case 102:
					case 103:
					case 104:
					case 105:
					case 106:
						code = 337; 
						// These surcharges apply the waiver and round before converting currency,
						// the reverse of the order used above.
						surcharge = irt.getDspSurcharge() * irt.getDspWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//DEA surcharges
					case 107:
					case 108:
					case 109:
						code = 339; 
						surcharge = irt.getDeaSurcharge() * irt.getDeaWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//XPT surcharges
					case 110:
					case 111:
					case 112:
						code = 340; 
						surcharge = irt.getXptSurcharge() * irt.getXptWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//CRNT surcharges
					case 113:
						code = 341; 
						surcharge = irt.getCrntSurcharge() * irt.getCrntWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//NBD surcharges
					case 114:
					case 115:
						code = 342; 
						surcharge = irt.getNbdSurcharge() * irt.getNbdWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//TPC surcharges
					case 19:
						code = 348; 
						surcharge = irt.getTpcSurcharge() * irt.getTpcWaiver();
						surcharge = ExpressRounding.round(surcharge, 6, irw.rateTableCurrencyCode);
						surcharge = ccu.getRatedValue(surcharge);
						break;
					//Ignore OrigSatAttn and AM serviced
					case 5:
					case 6:
						// Codes 5 and 6 are accepted but add no surcharge.
						code = 0;
						break;
					default: 
						// Unknown codes leave code at 0, so no Surcharge is created for them.
						surcharge = 0;
						break;
				}
				//update the code and surcharge in an array
				if (code != 0)
				{
					// The slot index matches the service's position in the request list.
					s[i] = new Surcharge();
					s[i].setAmount(surcharge);
					s[i].setCode("" + code);
					logger.debug(" The Surcharge Code[" + code + "] Amount:" + surcharge);
				}
			}

			PackageRate pr = new PackageRate();
			pr.setSurcharges(s);

			return pr;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private FuelData getFuelSurcharge(RateData best, Weight billedWeight, InternationalRateWork irw, Surcharge[] surcharges)
		{
			//get all other surcharges this shipment is being fuel surcharged on
			long surchargeAmt = best.baseRateAmt - (best.discountAmt + best.rebateAmt);

			if(surcharges != null)
			{
				for (int i = 0; i < surcharges.Length; i++)
				{
					// US origins add surcharges with codes 4, 5, 32, 33, 34 and 103 to the base;
					// Canada omits 34; other origins use freight alone.
					if (irw.request.getOrigin().getCountryCode().Equals("US", StringComparison.OrdinalIgnoreCase))
					{
						if(surcharges[i]!=null)
							switch (Text.parseInt(surcharges[i].getCode()))   
							{
								case 4:
								case 5:
								case 32:
								case 33:
								case 34:
								case 103:
									surchargeAmt = (long)(surchargeAmt + surcharges[i].getAmount());
									break;
							}
					}
					else if ("CA".Equals(irw.request.getOrigin().getCountryCode(), StringComparison.OrdinalIgnoreCase) && surcharges[i] != null)
					{
						switch (Text.parseInt(surcharges[i].getCode()))   
						{
							case 4:
							case 5:
							case 32:
							case 33:
							case 103:
								surchargeAmt = (long)(surchargeAmt + surcharges[i].getAmount());
								break;
						}

					}
				}
			}
			
			// The returned FuelData carries the percentage and fixed flag used by fillResponse.
			FuelData fd = calcFuelSurcharge(surchargeAmt, billedWeight, irw);

			// The fuel Surcharge is always built with code "24"; getRate drops it when the charge
			// is 0.
			fd.surFuel = new Surcharge();
			fd.surFuel.setAmount(fd.fuelCharge);
			fd.surFuel.setCode("24");
			fd.surFuel.setDescription("Fuel Surcharge");
			logger.debug(" Fuel Surcharge Amount:" + fd.fuelCharge + ", for meterNbr:" + irw.meterNumber);
			return fd;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private Surcharge getDeclaredValueSurcharge(Weight billedWeight, InternationalRateWork irw)
		{
			// These four services carry no declared value charge.
			if (irw.internalSvcType == 2 
				|| irw.internalSvcType == 6
				|| irw.internalSvcType == 62 
				|| irw.internalSvcType == 66 )
			{
				return null;
			}

			// The amount is already converted to the rated currency by calcDeclaredCharge.
			double declValValue = this.calcDeclaredCharge(billedWeight, irw);

			Surcharge s = new Surcharge();

			s.setAmount(declValValue);
			s.setCode("2");
			s.setDescription("Declared Value Charge");

			logger.debug(" Surcharge Code [2] Amount " + declValValue);

			return s;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private Surcharge getEarlyBirdSurcharge(InternationalRateWork irw)
		{
			// Keyed by the request's service code, not the internal code.
			int serviceType = Text.parseInt(irw.request.getService());
			switch(serviceType)
			{
				case 57:
				case 58:
				case 59:
				case 65:
				case 67:
				{
					long baseChargeAmt = getEarlyBirdBandAmount(irw);
					// Integer math: band 1500 with waiver 10000 gives 1500, and with waiver 5000
					// it gives 750.
					long surchargeAmt = baseChargeAmt * irw.irt.getEbWaiver() / 10000;
					Surcharge surcharges = new Surcharge();
					surcharges.setAmount(surchargeAmt);
					surcharges.setCode("346");
					surcharges.setDescription("Early Bird Surcharge");

					logger.debug(" Surcharge Code [346] Amount " + surchargeAmt);

					return surcharges;
				}
				default:
				{
					break;
				}
			}
			return null;
		}

		/// <summary>
		/// The early bird amount of the destination's postal band. BANDPOST lists the countries and
		/// the amount of each band (band 1 first); the country's postal table, e.g. CAPOST, gives the
		/// band of the postal code. 0 when the country is not listed or no band covers the code.
		/// </summary>
		///<exception cref="com.priravik.rate.RatingException"></exception>
		private long getEarlyBirdBandAmount(InternationalRateWork irw)
		{
			// The band table is opened on every call, and the country's postal table only when the
			// country is listed.
			BandPostal bandPostal = (BandPostal) util.openTable("BANDPOST.tbl", java.lang.Class.FromType(typeof(BandPostalDataComponent)), true, 231);
			String countryCode = irw.request.getDestination().getCountryCode();
			if (!bandPostal.isCountryInList(countryCode))
				return 0;

			// The postal table name is built from the destination country code followed by
			// "POST.tbl".
			xxPost postal = (xxPost) util.openTable(countryCode + "POST.tbl", java.lang.Class.FromType(typeof(xxPostDataComponent)), true, 231);
			int band = postal.getBandNumberFromPostalCode(irw.request.getDestination().getPostalCode());
			long[] bandAmounts = bandPostal.getBandLine().getBandAmounts();
			// Bands are numbered from 1, so band n reads slot n-1; 0, negative or too-large bands
			// give 0.
			if (band <= 0 || bandAmounts == null || band > bandAmounts.Length)
				return 0;
			return bandAmounts[band - 1];
		}

		/// <summary>
		/// Determine Best Rate as per Discounts and Rebates provided in the Rate Table
		/// </summary>
		/// <param name="par"></param>
		/// <param name="billedWeight"></param>
		/// <returns></returns>
		///<exception cref="com.priravik.rate.RatingException"></exception>
		private RateData getBestRate(PrimaryAlternateRate par, Weight billedWeight, InternationalRateWork irw)
		{

			RateData pr = par.priRate;
			RateData ar = par.altRate;

			// Having neither rate is error 230.
			if (pr == null && ar == null)
			{
				RatingException rte = new RatingException(230, "Both primary/Alternate Rate are blank for meterNbr:" + irw.meterNumber);
				logger.error(rte);
				throw rte;
			}

			//Always prefer the primary rate.
			RateData best = pr;

			// Without a primary the alternate is used as it is.
			if (pr == null)
				best = ar;
			else
			{
				//if the alternate is the best
				if (ar.baseRateAmt > 0)
				{
					long prChg = pr.baseRateAmt - (pr.discountAmt + pr.rebateAmt);
					long arChg = ar.baseRateAmt - (ar.discountAmt + ar.rebateAmt);
					
					if (arChg >0 && arChg < prChg)
						best = ar;
				}
			}
			return best;
		}//FN getBestRate

		private void applyMinimumCharge(RateData bestRate, PrimaryAlternateRate par, InternationalRateWork irw)
		{

			// The minimum comes from, in turn, the discount step's minimum, the table minimum, and
			// the earned discount minimum; the last two are converted to the rated currency.
			long minimumCharge = par.minimumChargeAmt;

			if (minimumCharge == 0)
			{
				minimumCharge = irw.irt.getMinimumCharge();
			    minimumCharge = ccu.getRatedValue(minimumCharge);
			}

			if (minimumCharge == 0)
			{
			    minimumCharge = par.edMinimumChargeAmt;
				minimumCharge = ccu.getRatedValue(minimumCharge);
			}

			// The shortfall is the minimum less the current net.
			long neededCorrecion = minimumCharge - (bestRate.baseRateAmt - bestRate.discountAmt - bestRate.rebateAmt);

			if (neededCorrecion > 0)
			{
				// With no discounts the base is simply set to the minimum.
				if (bestRate.discounts == null || bestRate.discounts.Length < 1)
				{
					bestRate.baseRateAmt = minimumCharge;
				}
				else
				{
					//1st clear plus: earned and grace discounts.
					int earnedPlace = -1;
					// The last earned or grace entry and the last other entry are the ones
					// reduced.
					int otherPlace = -1;
					for (int i = 0; i < bestRate.discounts.Length; i++)
					{
						if ("EARNED".Equals(bestRate.discounts[i].getType())
							|| "GRACE".Equals(bestRate.discounts[i].getType()))
							earnedPlace = i;
						else
							otherPlace = i;
					}
					if (earnedPlace >= 0)
					{
						if (bestRate.discounts[earnedPlace].getAmount() > 0)
						{
							if (bestRate.discounts[earnedPlace].getAmount() >= neededCorrecion)
							{
								//clear it outright
								bestRate.discounts[earnedPlace].setAmount(bestRate.discounts[earnedPlace].getAmount() - neededCorrecion);
								// The percent is recomputed from the remaining amount: 500 left on
								// a base of 10000 gives 5000, then 500, then 5.0.
								bestRate.discounts[earnedPlace].setPercent((double)(((long)(bestRate.discounts[earnedPlace].getAmount() / bestRate.baseRateAmt * 100000) + 5) / 10) / 100.0);
								bestRate.discountAmt = bestRate.discountAmt - neededCorrecion;
								neededCorrecion = 0;
							}
							else
							{
								bestRate.discountAmt = (long)(
									bestRate.discountAmt - bestRate.discounts[earnedPlace].getAmount());
								neededCorrecion = (long)(neededCorrecion - bestRate.discounts[earnedPlace].getAmount());
								bestRate.discounts[earnedPlace].setAmount(0);
								bestRate.discounts[earnedPlace].setPercent(0);

							}
						}
					}

					//clear w/ rebate.
					if (neededCorrecion > 0 && bestRate.rebateAmt > 0)
					{
						// The rebate is used next, and only what it cannot cover carries on.
						if (bestRate.rebateAmt >= neededCorrecion)
						{
							//clear it, w/rebate to the rescue
							bestRate.rebateAmt = bestRate.rebateAmt - neededCorrecion;
							neededCorrecion = 0;
						}
						else
						{
							//use some rebate amount
							neededCorrecion -= bestRate.rebateAmt;
							bestRate.rebateAmt = 0;
						}
					}
					//2nd clear other.
					if (neededCorrecion > 0 && otherPlace >= 0)
					{
						if (bestRate.discounts[otherPlace].getAmount() > 0)
						{
							// The last other discount is reduced, or removed from the list when
							// the shortfall is larger than it.
							if (bestRate.discounts[otherPlace].getAmount() >= neededCorrecion)
							{
								//clear it
								bestRate.discounts[otherPlace].setAmount(bestRate.discounts[otherPlace].getAmount() - neededCorrecion);
								bestRate.discountAmt = bestRate.discountAmt - neededCorrecion;
								neededCorrecion = 0;
							}
							else
							{
								bestRate.discountAmt = (long)(
									bestRate.discountAmt - bestRate.discounts[otherPlace].getAmount());
								neededCorrecion = (long)(neededCorrecion - bestRate.discounts[otherPlace].getAmount());

								if (bestRate.discounts.Length < 2)
									bestRate.discounts = new Discount[0];
								else
								{
									// The new list copies entries before and after otherPlace,
									// leaving that entry out.
									Discount[] nd = new Discount[bestRate.discounts.Length - 1];
									int i = 0;
									for (; i < otherPlace; i++)
										nd[i] = bestRate.discounts[i];
									for (; i < nd.Length; i++)
										nd[i] = bestRate.discounts[i + 1];
									bestRate.discounts = nd;
								}
							}
						}
					}
					//3rd bump up.
					if (neededCorrecion > 0)
					{
						// Any shortfall still left raises the base amount itself.
						bestRate.baseRateAmt = bestRate.baseRateAmt + neededCorrecion;
					}
				}

				// The minimum is recorded on the rate only when a correction was needed.
				bestRate.minimumCharge = minimumCharge;
			}
		}//FN applyMinimumCharge

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		private void applyHubDiscountAndRebate(RateData best, PrimaryAlternateRate par, Weight billedWeight, InternationalRateWork irw)
		{
			// Runs only when getDiscountAndRebate turned on table discounting.
			if (par.discountFlag)
			{
				// Hub percentages apply to the current net, after the minimum charge.
				long netAmount = best.baseRateAmt - (best.discountAmt + best.rebateAmt);

				DiscountRebate d = calcDiscount(24, best.weightMethod, netAmount, billedWeight, irw);

				if (d.tmpDiscountAmt > 0)
				{
					// The hub discount is folded into the primary volume discount entry of best
					// only.
					addDiscountToVolumeDiscount(d.tmpDiscountAmt, best, null);
				}
				best.rebateAmt = best.rebateAmt + d.tmpRebateAmt;
			}
		}

		private void applyPerPieceMin(RateData best, InternationalRateWork irw)
		{
			// The minimum is package count times the per-piece minimum; for example, 3 packages at
			// 2000 give 6000, which replaces a net of 5500.
			long perPieceMinimumCharge = irw.request.getUserPackages().Length * irw.irt.getIesPerPieceMinimum();
			if (perPieceMinimumCharge > (best.baseRateAmt - (best.discountAmt + best.rebateAmt)) )
			{
				// When the minimum wins, the base becomes the minimum and every discount and
				// rebate is cleared.
				best.baseRateAmt = perPieceMinimumCharge;
				best.discountAmt = 0;
				best.discounts = new Discount[0];
				best.rebateAmt = 0;
			}
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private double calcDeclaredCharge(Weight billedWeight, InternationalRateWork irw)
		{
			//Don't include $0 in sum
			long declaredValue = 0;
			// Declared values of every package in the request are summed; for per-package calls
			// from bundleRate that is one package.
			for (int i = 0; i < irw.request.getUserPackages().Length; i++)
				declaredValue += (long)irw.request.getUserPackages()[i].getDeclaredValue();

			
			if (declaredValue <= 0)
				return 0;

			Weight tWeight = billedWeight;
			long weightLbs;

			if (tWeight.getUnitOfMeasure().Equals("KGS"))
			{
				// KGS tenths are converted to LBS tenths: 100 tenths, which is 10 kg, gives
				// 22,046,200, plus 500,000, divided by 1,000,000 to give 22, times 10 to give 220.
				weightLbs = (long)billedWeight.getAmount() * 220462;
				weightLbs += 500000;
				weightLbs /= 1000000;
				weightLbs *= 10;
				tWeight = new Weight((double)weightLbs, "LBS");
			}
			
			long weight = (long)tWeight.getAmount();
			long declValRate = irw.irt.getDeclValRate();
			long declValBase = irw.irt.getDeclValBase();
			long declValPerLb = irw.irt.getDeclValLb();
			// Free coverage is weight times the per-pound value, rounded by the +500 and /1000
			// step, and never below the base.
			long freeCoverage = weight * declValPerLb;
			freeCoverage = (freeCoverage + 500) / 1000;

			if (freeCoverage < declValBase)
				freeCoverage = declValBase;
			long amount = 0;
			long remainder;
			long blocks = 0;

			// Each started block of the base value above free coverage costs one rate. Declared
			// 50000 with free 10000 and base 10000 gives 4 blocks.
			if (declaredValue > freeCoverage && declValBase != 0)
			{
				amount = declaredValue - freeCoverage;
				blocks = amount / declValBase;
				remainder = amount % declValBase;
				if (remainder > 0)
					blocks++;
			}
			amount = blocks * declValRate;

			long waiverPct = irw.irt.getDeclValWaiver();
			// The waiver is divided by 100 first; any result other than 100 scales and rounds the
			// amount.
			waiverPct = waiverPct / 100;

			if (waiverPct != 100)
			{
				amount = waiverPct * amount;
				amount = ExpressRounding.round(amount, 4, irw.rateTableCurrencyCode);
			}

			// Only apply Dclrd Value Minimum if there is dclrd value
			if (amount != 0)
			{
				// The minimum applies only to a nonzero amount with a nonzero waiver.
				long dclrValMinAmt = irw.irt.getDcvMinimum();
				if (irw.irt.getDeclValWaiver() != 0 
					&& amount < dclrValMinAmt)
				{
					amount = dclrValMinAmt;
				}
			}
			//except for the surcharge, we need to do currency conversion on all rates.
			//this way, all other prices will be in this currency.
			
			return (double) ccu.getRatedValue(amount);
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private FuelData calcFuelSurcharge(long baseMinusDiscAndRebate, Weight billedWeight, InternationalRateWork irw)
		{
			// A new FuelData starts at zero, which is what is returned for excluded origins.
			FuelData fd = new FuelData(this);

			String originCountry = irw.request.getOrigin().getCountryCode();
			String originState = irw.request.getOrigin().getStateOrProvinceCode();
			long lFuelPct = 0;

		    //Generic Fuel Methods.
			long fuelPct = getNonFixedPct(originCountry, irw.meterNumber, _fuel, _transType);
			
			//This begins the International Fuel Surcharge
			Fuel_excludeCollection arr_Exclude = _fuel.getExcludes();

			// An origin country on the exclude list returns zero fuel right away.
			for(java.util.Iterator i = arr_Exclude.iterator(); i.hasNext(); )
			{   
				Fuel_exclude lineInFuelExclude = (Fuel_exclude) i.next();
				if( lineInFuelExclude.getExcludeCountry().Equals(originCountry, StringComparison.OrdinalIgnoreCase ) )
				{
					logger.debug("MeterNbr:" + irw.meterNumber + "..Unable to find country " + originCountry + " in Fuel Table..");
					//just return a blank price.
					return fd;
				}
			}
			if (originCountry.Equals("US", StringComparison.OrdinalIgnoreCase) &&
				originState.Equals("PR", StringComparison.OrdinalIgnoreCase))
				originCountry = "PR";

			logger.debug( " International Fuel pct: " + fuelPct + ", for meterNbr:" + irw.meterNumber);

			fd.fuelPercentage = fuelPct;

			long surcharge = 0;

			if (fuelPct == 0)
			{
				surcharge = 0;
				fd.isPctFixed = false;
			}

			// A nonzero fuel charge in the rate table replaces the generic percentage and marks it
			// fixed.
			if (irw.irt.getFuelCharge() != 0)
			{
				//do this instead of fd.fuelPercentage = 
				//since we'd like to be certan it's set to non-zero
				lFuelPct = irw.irt.getFuelCharge();
				fd.isPctFixed = true;
			}
			else
			{
				lFuelPct = fuelPct;
				fd.isPctFixed = false;
			}

			logger.debug(" Fuel PCT for International used is " + lFuelPct);

			fd.fuelPercentage = lFuelPct;

			// Fuel is zero when either the percentage or the waiver is 0.
			long fuelWaiver = irw.irt.getFuelWaiver();
			if (lFuelPct != 0 && fuelWaiver != 0)
			{
				// The percentage times the net is rounded with a scale of 6, then multiplied by
				// the waiver and rounded again.
				long xx = lFuelPct * baseMinusDiscAndRebate;
				xx = ExpressRounding.round(xx, 6, irw.rateTableCurrencyCode);
				xx *= fuelWaiver;
			    surcharge = ExpressRounding.round(xx, 6, irw.rateTableCurrencyCode);
			}
			else
			{
				surcharge = 0;
			}
			
			fd.fuelCharge = surcharge;
			return fd;
		}

		///<exception cref="com.priravik.rate.RatingException"></exception>
		private int bumpService(Weight billedWeight, long cpkWeightLimitAmt, int cpkWeightType, int internalSvcType)
		{
			//needs to be bumped somehow.
			//this is a helper function.

			switch (cpkWeightType)
			{
				// Types 75 and 76 are kept as they are; any other type is treated as 76.
				case 76:
				case 75:
					break;
				//default: we'll always go w/lbs.
				default:
					cpkWeightType = 76;
					break;
				}

				// Billed tenths are truncated to a whole value before any conversion.
				long weight = (long)billedWeight.getAmount();

				if (billedWeight.getUnitOfMeasure().Equals("LBS", StringComparison.OrdinalIgnoreCase))
				{
					if (cpkWeightType == 76) 
					{
						//we're good as-is
					}
					else
					{
						// An LBS billed weight with type 75 is passed through Conversions.kgToLbs.
						weight = Conversions.kgToLbs((int) weight);
					}
				}
				else  //kgs
				{
					if (cpkWeightType == 76)
					{
						// A KGS billed weight with type 76 goes through lbsToKg, then is
						// multiplied by 2.2 and truncated to tens, so 455 becomes 1001 and then
						// 1000.
						weight = Conversions.lbsToKg((int) weight);
						//1/10
						weight = (long)(weight * 2.2 ) / 10 * 10;  //round that is
					}
					else  //for international, never changed.
					{
						//we're good as-is
					}
				}

			int newInternalSvcType = internalSvcType;
			// Only a weight strictly above the limit bumps 2 to 1 or 62 to 61; any other service
			// is returned unchanged.
			if (weight > cpkWeightLimitAmt)
			{
				switch(internalSvcType)
				{			
				case 2:
					newInternalSvcType = 1;
					break;
				case 62:
					newInternalSvcType = 61;
					break;
				}
			}
			return newInternalSvcType;
		}

		//Overridden Functionality
		public static int getDllServiceCode(int originalCode)
		{
			int dllCode = originalCode;

			// Codes outside 0 to 99, or without a mapping, are returned unchanged.
			if(originalCode >= 0 && originalCode < internalToDllServiceConversionTable.Length)
			{
				if(internalToDllServiceConversionTable[originalCode] > 0)
				{
					dllCode = internalToDllServiceConversionTable[originalCode];
				}
			}
			return dllCode;
		}

		/// <summary>
		/// Result of getRateScale; the scale reference is kept so the caller can build
		/// InternalPackageRate from it.
		/// </summary>
		public class RateScaleAndRatingLevel
		{
		    public String rateScaleName;
			public char ratingLevel;
			public bool isItFrozen;
			public IntlRateTable irt;
			public long cpkWeightLimitAmt;
			public int cpkWeightType;
			public InternationalRateScale rateScale;
		    

			/// <summary>
			/// The rater argument is not stored.
			/// </summary>
			public RateScaleAndRatingLevel(InternationalRater rater)
			{
				this.rateScale = null;
			}

		}

		/// <summary>
		/// One candidate rate, primary or alternate. discountAmt is the running sum kept by
		/// addDiscount, and discounts holds the individual entries.
		/// </summary>
		public class RateData
		{
			public long baseRateAmt;
			public long discountAmt;
			public long rebateAmt;
			public int weightMethod;
			public int discountMethod;
			public long minimumCharge;
			public Discount[] discounts;

			/// <summary>
			/// The first entry replaces the empty array and sets the total to its amount; each
			/// later entry copies the array one larger and adds to the total.
			/// </summary>
			public virtual void addDiscount(long amount, String type, double percent)
			{
				if (this.discounts.Length < 1)
				{
					this.discounts = new Discount[1];
					this.discounts[0] = new Discount((double)amount, type, percent);
					this.discountAmt = amount;
				}
				else
				{
					Discount[] newDiscounts = new Discount[this.discounts.Length + 1];
					Array.Copy(this.discounts, 0, newDiscounts, 0, this.discounts.Length);
					newDiscounts[newDiscounts.Length-1] = new Discount((double)amount, type, percent);
					this.discounts = newDiscounts;
					this.discountAmt += amount;
				}
			}

			// incremental add, if exist in our discounts, add it
            public virtual void addDiscount(Discount d)
			{
				// A null discount is ignored.
				if(d != null)
				{
					if (this.discounts.Length < 1)
					{
						this.discounts =  new Discount[1];
						this.discounts[0] = d;
						this.discountAmt = (long)d.getAmount();
					}
					else
					{
						Discount[] newDiscounts = new Discount[this.discounts.Length + 1];
						Array.Copy(this.discounts, 0, newDiscounts, 0, this.discounts.Length);
						newDiscounts[newDiscounts.Length-1] = d;
						this.discounts = newDiscounts;
						this.discountAmt = (long)(this.discountAmt + d.getAmount());
					}
				}
			}
			public RateData(InternationalRater rater)
			{
				// Starts with an empty array, so the Length checks in addDiscount do not see null.
				this.discounts = new Discount[0];
			}
		}

		/// <summary>
		/// The two candidate rates plus the minimums and discount flag shared by the discount,
		/// minimum and hub steps.
		/// </summary>
		public class PrimaryAlternateRate
		{
            public RateData priRate;
            public RateData altRate;
            public long minimumChargeAmt;
            public bool discountFlag;
            public long edMinimumChargeAmt;

			public PrimaryAlternateRate(InternationalRater rater)
			{
				this.priRate = null;
				this.altRate = null;
			}

		}

		/// <summary>
		/// Dollar and percent fields come from table rows; the tmp amounts are the computed
		/// discount and rebate for one rate.
		/// </summary>
		public class DiscountRebate
		{
			public long dollarDiscountAmt;
			public long dollarRebateAmt;
			public long percentDiscountAmt;
			public long percentRebateAmt;
			public long discountWeightMinimumAmt;
			public long zonedMinimumAmt;
			public long tmpDiscountAmt;
			public long tmpRebateAmt;

			public DiscountRebate(InternationalRater rater)
			{
			}

		}

		/// <summary>
		/// Fuel result: the surcharge object, the percentage as passed to the Rate, the charge, and
		/// whether the table fixed the percentage.
		/// </summary>
		public class FuelData
		{
            public Surcharge surFuel;
            public long fuelPercentage;
            public double fuelCharge;
            public bool isPctFixed;

			public FuelData(InternationalRater rater)
			{
				surFuel = null;
				fuelPercentage = 0;
				fuelCharge = 0.0;
				isPctFixed = false;
			}

		}
       
	}
}
