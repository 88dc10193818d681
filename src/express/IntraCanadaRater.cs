/*
 * Rates an express shipment within Canada for one meter and account. getRate runs a fixed
 * pipeline: it validates the request against the customer table, maps the service code to an
 * internal service type, picks a rate scale from destination lookups, computes a billed weight,
 * prices a primary and an alternate rate, applies table, flat and earned discounts and a minimum
 * charge, then adds surcharges and taxes and wraps the result in a RateResponse. Tables used by
 * every request are opened once in the constructor, while rate-scale and lookup tables are opened
 * per call through util. Per-request values travel in an IntraCanadaRateWorker, and small inner
 * holder classes carry intermediate amounts between steps. Several steps change the request or the
 * billed Weight in place, so the call order in getRate has to be kept.
 */
namespace com.priravik.rate.express {
    using System;
    using java.util;
    using com.priravik.rate;
    using com.priravik.rate.express;
    using com.priravik.rate.util;
    using com.priravik.rate.express.DataComponents;
    using com.priravik.rate.express.Entities;
    using com.priravik.rate.service;
    using com.priravik.rate.logging;
    using Surcharge = com.priravik.rate.Surcharge;
    
    
    /// <summary>
    /// An instance serves one account and meter. The fuel, round, customer, earned-discount and
    /// out-of-area tables opened in the constructor are reused by every getRate call on it.
    /// Per-request flags live in a fresh IntraCanadaRateWorker, but the province and location-id
    /// lookups and getHstPct also overwrite instance fields while a request runs.
    /// </summary>
    [System.Obsolete()]
    public class IntraCanadaRater : ExpressRater {
        
        [com.ms.vjsharp.cor.JavaFlags(8)]
        public static char _transType;
        
        /// <summary>
        /// ROUND table whose detail rows, matched by currency type, choose the rounding rule in
        /// round(); when it is null, every call to round() takes the default two-decimal path.
        /// </summary>
        private Round _rnd = null;
        
        /// <summary>
        /// Customer table, read by validateRequest (date range, account, flags, currency),
        /// getDimDivisorFactor (dim divisors), getFlatDiscount (fallback discount flag) and
        /// getIPF_IEF_MinimumWeight (minimum weight and services flags).
        /// </summary>
        private Customer _cust = null;
        
        /// <summary>
        /// Fuel table, handed to getNonFixedPct for the table percentage and scanned in
        /// calcFuelSurcharge for origin countries that get no fuel charge.
        /// </summary>
        private Fuel _fuel = null;
        
        /// <summary>
        /// Canada-wide province table. getRSFromCAProvince and getHstPct both write it, so when the
        /// reopen in getHstPct throws, the table stored by an earlier call stays here.
        /// </summary>
        private ProvinceServiceTable _prvncTbl = null;
        
        /// <summary>
        /// Province row matched by getRSFromProvince; within this class it is only written.
        /// </summary>
        private RSProvinceService_dtl _rsProvinceDetail = null;
        
        /// <summary>
        /// Province row matched by getRSFromCAProvince; within this class it is only written.
        /// </summary>
        private ProvinceServiceTable_dtl _provinceDetail = null;
        
        /// <summary>
        /// Canada-wide location-id table, reopened by getRSFromCALocID on each lookup.
        /// </summary>
        private PriravikLocationIdServiceTable _locIdTbl = null;
        
        /// <summary>
        /// One set of postal ranges serves both the out-of-delivery check on the destination code
        /// and the out-of-pickup check on the origin code.
        /// </summary>
        private OutOfDeliveryPickupAreaTable _odaOPA = null;
        
        /// <summary>
        /// Earned-discount table for this meter (list-suffixed for list rates); applyEarnedDiscount
        /// does nothing when it is null.
        /// </summary>
        private EarnedDiscount _ed = null;
        
        private com.priravik.rate.service.DataAccessHelper dah;
        
        /// <summary>
        /// Opens tables for the account and meter given to the constructor; every lookup method
        /// reads the meter number back from it to build its table key.
        /// </summary>
        private Util util = null;
        
        private ExpressEngine expressEngine = null;
        
        private static Logger logger = Logger.getLogger(typeof(IntraCanadaRater).FullName);
        
        /// <summary>
        /// Opens the tables shared by all requests on this instance before any rating happens, so
        /// getRate only opens the per-destination and rate-scale tables.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public IntraCanadaRater(string accountNumber, string meterNo, com.priravik.rate.service.DataAccessHelper dah, ExpressEngine expressEngine) {
            // A request for the account number 999999999 is a list-rate request; the flag adds
            // "_list" to the meter key for most table opens and lifts the account-number checks in
            // validateRequest and loadRateScaleAndValidate.
            this.isListRate = string.Equals(accountNumber, "999999999");
            string meterNumber = meterNo;
            this.expressEngine = expressEngine;
            this.util = new Util(dah, accountNumber, meterNo, logger);
            // FUEL and ROUND are opened by name alone, with no meter key, while CUST is keyed by
            // the meter number as given.
            _fuel = ((Fuel)(this.util.openTable("FUEL.tbl", ((java.lang.Class)(typeof(FuelDataComponent))), true, 502)));
            _rnd = ((Round)(this.util.openTable("ROUND.tbl", ((java.lang.Class)(typeof(RoundDataComponent))), false, 1005)));
            _cust = ((Customer)(this.util.openTable("CUST.tbl", ((java.lang.Class)(typeof(CustomerDataComponent))), true, 502, meterNo)));
            // Only the tables opened after this point (EDCAN and oda_opa) use the suffixed key
            // here; the customer table above keeps the plain meter even for list rates.
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            // EDCAN may come back null, which applyEarnedDiscount checks for before using it.
            _ed = ((EarnedDiscount)(this.util.openTable("EDCAN.tbl", ((java.lang.Class)(typeof(EarnedDiscountDataComponent))), false, 1049, meterNumber)));
            _odaOPA = ((OutOfDeliveryPickupAreaTable)(this.util.openTable("oda_opa.tbl", ((java.lang.Class)(typeof(OutOfDeliveryPickupAreaTableDataComponent))), true, 502, meterNumber)));
            this.dah = dah;
        }
        
        /// <summary>
        /// Runs the whole rating pipeline for one request. Each call builds a fresh
        /// IntraCanadaRateWorker, so flags such as hold-at-location do not carry over between
        /// calls, but the request itself is changed: validateRequest may rewrite its drop-off type
        /// and getDimWeight replaces a multi-package list with one merged package.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public override RateResponse getRate(RateRequest request) {
            logger.debug(("==== Getting rate for meter: " 
                            + (request.getMeterNumber() + (" account: " + request.getShipperAccountNumber()))));
            // Create internal Rate Worker
            IntraCanadaRateWorker icw = new IntraCanadaRateWorker(request);
            string originCntry = request.getOrigin().getCountryCode();
            string destCntry = request.getDestination().getCountryCode();
            // Special services are taken from the first package only; getSurcharges later reads
            // them again from the request's first package, which by then may be the merged
            // package.
            string[] specSels = request.getUserPackages()[0].getSpecialServices();
            
            string spclService = null;
            // The Hashtable works as a set: each code is stored under itself so presence can be
            // tested with get, and a repeated code just overwrites its own entry.
            java.util.Hashtable scHashtable = new java.util.Hashtable();
            int i = 0;
            while (i < specSels.Length) {
                spclService = ((string)(specSels[i]));
                scHashtable.put(spclService, spclService);
                i = (i + 1);
            }
            // Service code "1" sets isHoldAtLocation, which selects the hold-at-location flavor of
            // service-70 scale names and zeroes the Saturday delivery charge in getSurcharges.
            if ((scHashtable.get((1 + "")) != null)) {
                icw.isHoldAtLocation = true;
            }
            // Service code "5000" sets isNATB, which validateRequest then accepts only if the
            // customer's flags allow it.
            if ((scHashtable.get((5000 + "")) != null)) {
                icw.isNATB = true;
            }
            // More than one package marks a multi-package shipment; getDimDivisorFactor uses this
            // to drop the dim divisor for small total volumes.
            if ((request.getUserPackages().Length > 1)) {
                icw.isMPS = true;
            }
            // Validation must come before rate-scale selection because it normalizes the drop-off
            // type that service-70 scale names depend on, and it rejects ship dates outside the
            // customer's range before any table work.
            this.validateRequest(icw);
            // The internal service type must be set before getRateScale, since every rate-scale
            // lookup picks its name column by it and loadRateScaleAndValidate appends it to the
            // scale file name.
            icw.internalSvcType = this.getInternalSvcType(request.getService(), icw.meterNumber, false);
            icw.userEnteredCurrencyCode = request.getCurrencyCode();
            // The loaded scale is kept on the worker because getBilledWeight and every pricing and
            // surcharge step read it from there.
            IntraCanadaRater.RateScaleAndRatingLevel rsrl = this.getRateScale(destCntry, request.getDestination(), icw);
            icw.icrt = rsrl.rateScales;
            // Result slots: 0 is the billed weight used for pricing, 2 the weight-method text, 3
            // and 4 the weights reported on the package rate; slot 1 is not read in this method.
            object[] billedWeightResult = this.getBilledWeight(request.getUserPackages(), originCntry, icw);
            Weight billedWeight = ((Weight)(billedWeightResult[0]));
            string userEnteredWeightType = ((string)(billedWeightResult[2]));
            Weight displayedDimWeight = ((Weight)(billedWeightResult[3]));
            Weight displayedWeight = ((Weight)(billedWeightResult[4]));
            
            // For service types 2 and 62 the billed weight is checked against a limit of 20 and,
            // when over it, the service is bumped to 1 or 61; the rate scale is then looked up
            // again because scale names depend on the service type.
            if (((icw.internalSvcType == 2) 
                        || (icw.internalSvcType == 62))) {
                rsrl.cpkWeightAmt = 20;
                icw.internalSvcType = this.bumpService(billedWeight, rsrl.cpkWeightAmt, rsrl.cpkWeightType, icw);
                // The new RateScaleAndRatingLevel replaces the old one, so its cpkWeightAmt is
                // back at 0; getCourierPAKRate sets its own limit and does not depend on it.
                rsrl = this.getRateScale(destCntry, request.getDestination(), icw);
                icw.icrt = rsrl.rateScales;
            }
            // getBaseRate chooses the pricing path by service type and may return an alternate
            // rate alongside the primary one.
            IntraCanadaRater.PrimaryAlternateRate rt = this.getBaseRate(rsrl, billedWeight, icw);
            logger.debug((" Primary Rate:" 
                            + (rt.primaryRate.baseRateAmt + (("--Alternate Rate:" 
                                    + (((rt.altRate != null? System.Convert.ToString(rt.altRate.baseRateAmt) : "null") + "")))))));
            // Discounts, rebates and the zoned minimum are written into rt in place, and earned
            // discounts are added on top of any table discount.
            rt = this.getDiscountAndRebate(rt, billedWeight, rsrl.ratingLevel, icw);
            // Keeps the cheaper of primary and alternate after discounts, then enforces the
            // minimum charge on it, which can shrink its discounts or raise its base.
            IntraCanadaRater.RateData bestRate = this.getBestRate(rt, billedWeight, icw);
            // Surcharges and taxes are derived from the chosen rate; inside getSurcharges the fuel
            // and tax steps depend on the surcharges listed before them.
            PackageRate pkgRate = this.getSurcharges(bestRate, billedWeight, icw);
            // Slot 4 is reported as the dim weight and slot 2, which getBilledWeight leaves empty,
            // as the weight method; fillResponse later overwrites the weight method with the
            // chosen rate's weightMethod.
            pkgRate.setDimWeight(displayedWeight);
            pkgRate.setWeightMethod(userEnteredWeightType);
            // Slot 3 goes into fillResponse as the package billing weight.
            RateResponse response = this.fillResponse(pkgRate, bestRate, displayedDimWeight, rsrl.rateScaleName, icw);
            // The billed weight is carried scaled by 10 through pricing (getBilledWeight stores
            // tenths), so it is scaled back only now, after every step that reads it; for example
            // 110 is reported as 11.
            billedWeight.setAmount((billedWeight.getAmount() / 10));
            response.getActualRate().setActualBillingWeight(billedWeight);
            logger.debug((("<==== Leaving getRate for meter: " 
                            + (request.getMeterNumber() + (" account: " + request.getShipperAccountNumber())))));
            return response;
        }
        
        /// <summary>
        /// Returns the service type to rate with: 2 becomes 1 and 62 becomes 61 when the billed
        /// weight, expressed in the unit chosen by cpkWeightType, exceeds cpkWeightLimitAmt; any
        /// other type, or a weight at or under the limit, returns the current type unchanged.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private int bumpService(Weight billedWeight, long cpkWeightLimitAmt, int cpkWeightType, IntraCanadaRateWorker icw) {
            // Only weight types 75 and 76 are kept; anything else, including the default 0 that
            // getRate leaves in the RateScaleAndRatingLevel, is treated as 76.
            switch (cpkWeightType) {
                case 76:
                case 75:
                    break;
                default:
                    cpkWeightType = 76;
                    break;
            }
            // The amount is truncated to a whole number before any conversion or comparison.
            long wgtAmount = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
            // Under type 76 a pound weight is compared as it is; under type 75 it is first
            // converted with Conversions.lbsToKg.
            if ((string.Compare(billedWeight.getUnitOfMeasure(), "LBS", true) == 0)) {
                if ((cpkWeightType != 76)) {
                    wgtAmount = com.priravik.rate.util.Conversions.lbsToKg(((int)(wgtAmount)));
                }
            }
            else {
                // A non-pound weight under type 76 is multiplied by 2.2, truncated and cut down to
                // a multiple of 10: 120 becomes 264 and then 260, which exceeds a limit of 20 and
                // triggers the bump.
                if ((cpkWeightType == 76)) {
                    wgtAmount = com.ms.vjsharp.util.Utilities.doubleToLong((wgtAmount * 2.2));
                    wgtAmount = ((wgtAmount / 10) 
                                * 10);
                }
            }
            int bumpedInternalSvcType = icw.internalSvcType;
            // The comparison is strict, so a weight equal to the limit keeps the current service.
            if ((wgtAmount > cpkWeightLimitAmt)) {
                switch (icw.internalSvcType) {
                    case 2:
                        bumpedInternalSvcType = 1;
                        break;
                    case 62:
                        bumpedInternalSvcType = 61;
                        break;
                }
            }
            return bumpedInternalSvcType;
        }
        
        /// <summary>
        /// Copies the chosen rate's amounts into the package rate, derives net freight and net
        /// charge, and wraps that single package rate in one Rate that becomes both the actual rate
        /// and the only entry of the response's rate list.
        /// </summary>
        private RateResponse fillResponse(PackageRate pkgRate, IntraCanadaRater.RateData best, Weight billedWeight, string rateScaleName, IntraCanadaRateWorker icw) {
            RateResponse response = new RateResponse();
            pkgRate.setBaseCharge(best.baseRateAmt);
            pkgRate.setMinimumCharge(best.minimumCharge);
            pkgRate.setDiscounts(best.discounts);
            pkgRate.setRebate(best.rebateAmt);
            
            // The surcharge array already holds the fuel and tax entries appended by getSurcharges
            // and getSalesTax.
            double surTotal = 0;
            for (int i = 0; (i < pkgRate.getSurcharges().Length); i++) {
                surTotal = (surTotal + pkgRate.getSurcharges()[i].getAmount());
            }
            // Net freight is base minus discount; net charge then adds every surcharge: base 1000,
            // discount 200 and surcharges 150 give a net freight of 800 and a net charge of 950.
            double netFrate = (best.baseRateAmt - best.discountAmt);
            pkgRate.setNetFreight(netFrate);
            netFrate = (netFrate + surTotal);
            pkgRate.setNetCharge(netFrate);
            pkgRate.setBillingWeight(billedWeight);
            pkgRate.setWeightMethod(System.Convert.ToString(best.weightMethod));
            Rate rate = null;
            // The two branches build the same Rate and differ only in the group id written on it.
            if (this.isListRate) {
                string groupId = "PAYOR LIST";
                List packageRateList = new ArrayList();
                packageRateList.add(pkgRate);
                PackageRate[] packageRateArray = new PackageRate[packageRateList.size()];
                rate = new Rate(groupId, ((PackageRate[])(packageRateList.toArray(packageRateArray))), ((Surcharge[])(null)));
            }
            else {
                string groupId = "PAYOR ACCOUNT";
                List packageRateList = new ArrayList();
                packageRateList.add(pkgRate);
                PackageRate[] packageRateArray = new PackageRate[packageRateList.size()];
                rate = new Rate(groupId, ((PackageRate[])(packageRateList.toArray(packageRateArray))), ((Surcharge[])(null)));
            }
            // The name reported is the base name from the lookup tables, without the service
            // suffix that loadRateScaleAndValidate appends to open the scale file.
            rate.setRateScale(rateScaleName);
            // The worker's fuel percentage is divided by 100 for output, so 1500 is reported as
            // 15; getFuelSurcharge must run before this for the value to be set.
            rate.setFuelPercent((icw.fuelPercentage / 100d));
            rate.setFixedFuelIndicator(icw.isPctFixed);
            // Totals are computed after the package rate array is on the Rate, because fillTotals
            // reads them from there.
            this.fillTotals(rate);
            response.setActualRate(rate);
            
            // The response carries the same Rate object twice: as the actual rate and as the
            // single element of the rate list.
            List rateList = new ArrayList();
            rateList.add(rate);
            Rate[] rateArray = new Rate[rateList.size()];
            response.setRateList(((Rate[])(rateList.toArray(rateArray))));
            return response;
        }
        
        /// <summary>
        /// Sums net charge, surcharges, freight discount, net freight and billing weight over the
        /// Rate's package rates, adds shipment-level surcharges to the net charge only, and writes
        /// the totals back; a Rate without package rates is left untouched.
        /// </summary>
        private void fillTotals(Rate r) {
            
            if ((r.getPackageRates() != null)) {
                double totalNetCharge = 0;
                double totSurCharges = 0;
                double totFgtDiscount = 0;
                double totalNetFreight = 0;
                double totalBillingWeight = 0;
                // The unit of the first non-null package rate decides the total's unit, and every
                // package weight is converted to it before adding.
                string bwUnit = "";
                for (int i = 0; (i < r.getPackageRates().Length); i++) {
                    PackageRate pr = r.getPackageRates()[i];
                    if ((pr != null)) {
                        totalNetCharge = (totalNetCharge 
                                    + pr.getNetCharge());
                        if ((pr.getSurcharges() != null)) {
                            for (int j = 0; (j < pr.getSurcharges().Length); j++) {
                                Surcharge s = pr.getSurcharges()[j];
                                if ((s != null)) {
                                    totSurCharges = (totSurCharges + s.getAmount());
                                }
                            }
                        }
                        totFgtDiscount = (totFgtDiscount 
                                    + pr.getTotalFreightDiscount());
                        totalNetFreight = (totalNetFreight + pr.getNetFreight());
                        if (string.Equals(bwUnit, "")) {
                            bwUnit = pr.getBillingWeight().getUnitOfMeasure();
                        }
                        // The first package is converted too, so mixed units among packages still
                        // add up in one unit.
                        if (string.Equals(bwUnit, "LBS")) {
                            totalBillingWeight = (totalBillingWeight + com.priravik.rate.util.Conversions.toLbs(pr.getBillingWeight()).getAmount());
                        }
                        else
                            totalBillingWeight = (totalBillingWeight + com.priravik.rate.util.Conversions.toKgs(pr.getBillingWeight()).getAmount());
                    }
                }
                // Shipment surcharges count toward total net charge but not toward total
                // surcharges.
                Surcharge[] srchgs = r.getShipmentSurcharges();
                double sTotal;
                if ((srchgs != null)) {
                    sTotal = 0;
                    for (int i = 0; (i < srchgs.Length); i++) {
                        Surcharge s = srchgs[i];
                        if ((s != null)) {
                            sTotal = (sTotal + s.getAmount());
                        }
                    }
                    totalNetCharge = (totalNetCharge + sTotal);
                }
                r.setTotalNetCharge(totalNetCharge);
                r.setTotalSurcharges(totSurCharges);
                r.setTotalFreightDiscount(totFgtDiscount);
                r.setTotalNetFreight(totalNetFreight);
                // Truncates the total to one decimal through its text form: 12.37 gives 123, then
                // "12" + "." + "3", which parses as 12.3; a total below 1 such as 0.5 gives ".5",
                // which parses as 0.5 under the invariant culture.
                string wt = System.Convert.ToString(com.ms.vjsharp.util.Utilities.doubleToLong((totalBillingWeight * 10)));
                totalBillingWeight = double.Parse((wt.Substring(0, ((wt.Length - 1) - 0))
                                + ("."
                                + wt.Substring(wt.Length - 1))), System.Globalization.CultureInfo.InvariantCulture);
                r.setTotalBillingWeight(new Weight(totalBillingWeight, bwUnit));
                // Total dim weight is always written as zero in the billing unit.
                r.setTotalDimWeight(new Weight(0, bwUnit));
            }
        }
        
        /// <summary>
        /// Maps the external service code to an internal type through
        /// ServiceConversionTable.getCanada; a code that maps to 0 is rejected with code 200.
        /// meterNumber and isItPRShipment play no part in the result here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public override int getInternalSvcType(string serviceType, string meterNumber, bool isItPRShipment) {
            int internalSvcType = 0;
            int serviceTypeInt = com.priravik.rate.util.Text.parseInt(serviceType);
            internalSvcType = com.priravik.rate.express.Entities.ServiceConversionTable.getCanada(serviceTypeInt);
            // 0 is the table's result for an unknown service code, so it is the only value
            // rejected here.
            if ((internalSvcType == 0)) {
                throw new RatingException(200, "Invalid service.");
            }
            return internalSvcType;
        }
        
        /// <summary>
        /// Adds a two-letter suffix to a service-70 scale name from two flags: a drop-off type
        /// other than "N", and hold-at-location. Exactly one of AA, DA, AD or DD is appended, since
        /// the four branches cover every combination.
        /// </summary>
        private string appendFlavors(string rateScaleName, IntraCanadaRateWorker icw) {
            bool aRule = true;
            RateRequest request = icw.request;
            // dropOffRule is true when the drop-off type is anything but the exact, case-sensitive
            // string "N", as left by validateRequest's normalization.
            bool dropOffRule = ((string.Equals(request.getDropOffType(), "N") 
                        == aRule) 
                        == false);
            bool holdAtLocation = icw.isHoldAtLocation;
            // Mapping: drop-off not N with hold gives AA, N with hold gives DA, not N without hold
            // gives AD, and N without hold gives DD; the service-70 branches of the lookup methods
            // pick their name columns with the same mapping.
            if (((dropOffRule 
                        && (holdAtLocation != false)) 
                        == true)) {
                rateScaleName = (rateScaleName + "AA");
            }
            else {
                if (((dropOffRule == false) 
                            && (holdAtLocation != false))) {
                    rateScaleName = (rateScaleName + "DA");
                }
                else {
                    if (((dropOffRule 
                                && (holdAtLocation == false)) 
                                == true)) {
                        rateScaleName = (rateScaleName + "AD");
                    }
                    else {
                        if (((dropOffRule == false) 
                                    && (holdAtLocation == false))) {
                            rateScaleName = (rateScaleName + "DD");
                        }
                    }
                }
            }
            return rateScaleName;
        }
        
        /// <summary>
        /// Starts with zero primary and alternate rates and lets the service type pick one of three
        /// pricing paths: the letter path fills only the primary, the courier-pak path returns its
        /// own object with no alternate, and the weight-based path may fill both.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.PrimaryAlternateRate getBaseRate(IntraCanadaRater.RateScaleAndRatingLevel rsrl, Weight billedWeight, IntraCanadaRateWorker icw) {
            IntraCanadaRater.PrimaryAlternateRate par = new IntraCanadaRater.PrimaryAlternateRate(this);
            par.primaryRate = new IntraCanadaRater.RateData(this);
            par.primaryRate.baseRateAmt = 0;
            par.altRate = new IntraCanadaRater.RateData(this);
            par.altRate.baseRateAmt = 0;
            // Service types are grouped so that variants of the same product share one pricing
            // path.
            switch (icw.internalSvcType) {
                case 6:
                case 36:
                case 66:
                    par.primaryRate = this.intraCanadaOverNightLetter(par.primaryRate, icw);
                    break;
                case 2:
                case 32:
                case 62:
                    par = this.getCourierPAKRate(rsrl, billedWeight, icw);
                    break;
                case 1:
                case 30:
                case 70:
                case 61:
                    par = this.getPrimaryAndAlternateRate(billedWeight, icw);
                    break;
                // Any service type outside the three groups fails here with code 200.
                default:
                    throw new RatingException(200, ("Invalid service." 
                                    + ("Invalid Service Type ["
                                    + (icw.internalSvcType + "] Intra_canada"))));
            }
            return par;
        }
        
        /// <summary>
        /// Prices a letter at the scale's flat OlRate, whatever its weight.
        /// </summary>
        private IntraCanadaRater.RateData intraCanadaOverNightLetter(IntraCanadaRater.RateData primaryRate, IntraCanadaRateWorker icw) {
            primaryRate.baseRateAmt = icw.icrt.getOlRate();
            // weightMethod 6 is recorded only for a positive rate; a zero rate keeps weightMethod
            // 0, and getDiscountAndRebate then skips table discounts because the base is 0.
            if ((primaryRate.baseRateAmt > 0)) {
                primaryRate.weightMethod = 6;
            }
            // Discount method 2 makes calcDiscount apply percentage discounts to the flat rate.
            primaryRate.discountMethod = 2;
            return primaryRate;
        }
        
        /// <summary>
        /// Prices a courier pak at one of two flat rates, with the matching minimum charge,
        /// choosing by whether the billed weight exceeds a limit that depends only on the weight's
        /// unit.
        /// </summary>
        private IntraCanadaRater.PrimaryAlternateRate getCourierPAKRate(IntraCanadaRater.RateScaleAndRatingLevel rsrl, Weight billedWeight, IntraCanadaRateWorker icw) {
            // The value taken from rsrl is always replaced below: the limit is 10 for a weight in
            // "LBS" and 5 for any other unit.
            long wgtLimit = rsrl.cpkWeightAmt;
            string userEnteredWeightType = billedWeight.getUnitOfMeasure();
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            if (string.Equals(userEnteredWeightType, "LBS")) {
                wgtLimit = 10;
            }
            else
                wgtLimit = 5;
            IntraCanadaRater.PrimaryAlternateRate par = new IntraCanadaRater.PrimaryAlternateRate(this);
            IntraCanadaRater.RateData primaryRate = new IntraCanadaRater.RateData(this);
            // The billed weight is compared as carried: an amount up to the limit takes the first
            // rate and minimum, anything larger the second pair.
            if ((billedWeight.getAmount() <= wgtLimit)) {
                primaryRate.baseRateAmt = icrt.getCpk1Rate();
                par.minimumChargeAmt = icrt.getCpk1Minimum();
            }
            else {
                primaryRate.baseRateAmt = icrt.getCpk2Rate();
                par.minimumChargeAmt = icrt.getCpk2Minimum();
            }
            primaryRate.discountMethod = 2;
            // No alternate rate for courier paks, so getBestRate keeps the primary and
            // getDiscountAndRebate skips the alternate.
            par.altRate = null;
            par.primaryRate = primaryRate;
            return par;
        }
        
        /// <summary>
        /// Prices a weight as the accumulated amount of its weight-break line plus whole increments
        /// for the weight above that line's break.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.RateData getBracketRate(Weight billedWeight, IntraCanadaRateWorker icw) {
            int weightMethod = 0;
            // weightMethod 0 makes setWeightBreakLine look up the truncated billed weight itself.
            com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak tWB = this.setWeightBreakLine(billedWeight, weightMethod, icw);
            long baseRateAmt = tWB.getAccumAmt();
            // Weight above the break, truncated first: a billed 125 against a break of 100 leaves
            // 25, and a weight at or below the break leaves nothing to add.
            long wgtUsedToLookInWB = ((com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount()) 
                        - tWB.getWgtBreak()));
            long unitRate = 0;
            // Partial increments are dropped by integer division: 25 × 10 = 250, over an increment
            // unit of 50 gives 5 units, at an increment of 300 gives 1500 before rounding.
            if ((wgtUsedToLookInWB > 0)) {
                unitRate = (wgtUsedToLookInWB * 10);
                unitRate = (unitRate / tWB.getIncrUnit());
                unitRate = (unitRate * tWB.getIncrement());
                
                // round with 3 decimals rescales to two decimals; on the default path 1500 becomes
                // 150, which is added to the line's accumulated amount.
                unitRate = round(unitRate, ((short)(3)), icw.userEnteredCurrencyCode);
                baseRateAmt = (baseRateAmt + unitRate);
            }
            IntraCanadaRater.RateData br = new IntraCanadaRater.RateData(this);
            br.baseRateAmt = baseRateAmt;
            // 21 marks a bracket-priced rate; fillResponse reports it as the weight method when
            // this rate wins.
            br.weightMethod = 21;
            logger.debug((" Unit Rate: " 
                            + (unitRate + "")));
            logger.debug((" Primary Rate: " 
                            + (br.baseRateAmt + "")));
            return br;
        }
        
        /// <summary>
        /// Finds the weight-break line covering a lookup weight: the line whose break equals it, or
        /// the last line whose break is below it, with breaks taken in ascending order. For weight
        /// method 23 it returns the line after that one instead, or null when none follows.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak setWeightBreakLine(Weight billedWeight, int weightMethod, IntraCanadaRateWorker icw) {
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            IntraCountryRateScale_weightBreakCollection wb = icrt.getWeightBreaks();
            int wbSize = -1;
            long wbLook = 0;
            // A scale without any weight-break line cannot be priced by weight, so the error is
            // logged and thrown with code 228.
            if (((wb == null) 
                        || (wb.size() < 1))) {
                RatingException r = new RatingException(228, ("Could not find WeightBreak line in ratescale:" 
                                + (icrt.getRateScale() + "")));
                logger.error(r);
                throw r;
            }
            // Method 22 looks up the scale's heavyweight base; every other method, including 23
            // and 25, uses the truncated billed weight.
            if ((weightMethod == 22)) {
                wbLook = icrt.getHeavyWeightBase();
            }
            else {
                if ((weightMethod == 23)) {
                    wbLook = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                }
                else {
                    if ((weightMethod == 25)) {
                        wbLook = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                    }
                    else
                        wbLook = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                }
            }
            long wBreakAmt = 0;
            bool breakFound = false;
            // With breaks 0, 50 and 100: a lookup of 50 stops at index 1 on equality; 75 passes 0
            // and 50, meets 100 and steps back to index 1; 150 passes every line.
            for (wbSize = 0; (wbSize < wb.size()); wbSize++) {
                wBreakAmt = wb.get(wbSize).getWgtBreak();
                if ((wbLook == wBreakAmt)) {
                    breakFound = true;
                    break;
                }
                else {
                    if ((wbLook >= wBreakAmt)) {
                        continue;
                    }
                    else {
                        // Stepping back is skipped at index 0, so a lookup below the first break
                        // still returns the first line.
                        if ((wbLook < wBreakAmt)) {
                            if ((wbSize != 0)) {
                                wbSize = (wbSize - 1);
                            }
                            breakFound = true;
                            break;
                        }
                    }
                }
            }
            // When every break is below the lookup, the loop ends one past the end and this moves
            // back to the last line.
            if ((breakFound == false)) {
                wbSize = (wbSize - 1);
            }
            // Method 23 wants the next heavier line: a lookup of 75 resolves to index 1 and
            // returns index 2, while 150 resolves to the last index and returns null.
            if ((weightMethod == 23)) {
                int lastWGTBRKIndex = (wb.size() - 1);
                if (((wbSize + 1) > lastWGTBRKIndex)) {
                    return null;
                }
                else {
                    if (((wbSize + 1) <= lastWGTBRKIndex)) {
                        wbSize = (wbSize + 1);
                    }
                }
            }
            return wb.get(wbSize);
        }
        
        /// <summary>
        /// ***************************************************************  
        /// This function rounds the Rate to the expected decimal place if it 
        /// is a Round Table rule.  If it is a currency type rule it converts 
        /// the point to the left by 2 digits for other currency types.  The 
        /// billing engine expects each rate to have 2 decimal places always
        /// (ex: 1.05).            
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual long round(long wrknum, short @decimal, string currencyType) {
            // On the default path (null currency type or no matching ROUND row) the amount is
            // rounded half up to two decimals, so the result is wrknum × 10^(2 − @decimal): 3
            // decimals divides by 10, 4 by 100, 6 by 10000, and 2 leaves it unchanged. A matching
            // row instead sets the returned decimal places, the rounding position and the method.
            bool someRule = true;
            bool isCurrencyType = false;
            int rndIdx = 0;
            com.priravik.rate.express.Entities.Round_dtl[] dtlArr = null;
            // The first row whose currency type matches, ignoring case, decides; rndIdx stays on
            // it for the table path below.
            if ((_rnd != null)) {
                dtlArr = _rnd.getDetailRecords().toArray();
                if ((dtlArr != null)) {
                    for (; (rndIdx < dtlArr.Length); rndIdx++) {
                        if ((string.Compare(currencyType, dtlArr[rndIdx].getCurrencyType(), true) == 0)) {
                            isCurrencyType = true;
                            break;
                        }
                    }
                }
            }
            // Default path: scale to three decimals, round the last digit half up, then keep two
            // decimals; 12345 with three decimals becomes 12350 and then 1235.
            if ((string.Equals(currencyType, null) 
                        || (isCurrencyType != someRule))) {
                wrknum = this.longExp10(wrknum, @decimal, ((long)(3)));
                wrknum = this.roundNumber(wrknum, 1, 5);
                wrknum = this.longExp10(wrknum, ((long)(3)), 2);
            }
            else {
                // Table path, carried out with one guard digit beyond the target scale.
                short roundingOffset = 0;
                short postion = 0;
                // A row's zero return-decimal count means the result keeps the input's decimal
                // count.
                roundingOffset = dtlArr[rndIdx].getReturnDecimalPlaces();
                if ((roundingOffset == 0)) {
                    roundingOffset = @decimal;
                }
                
                // Keeps roundingOffset + 1 decimals, so one guard digit sits below the target
                // scale.
                wrknum = this.longExp10(wrknum, @decimal, (roundingOffset + 1));
                postion = dtlArr[rndIdx].getDecimalPos();
                // The row's decimal position is shifted by the same roundingOffset + 1 so it
                // becomes a digit count from the right for roundNumber and roundHalf; a negative
                // result cannot be a digit position.
                postion = ((short)((postion + (roundingOffset + 1))));
                char rndType = dtlArr[rndIdx].getRoundingMethod();
                // 'X' matches no case below, so the value is only rescaled without rounding; any
                // rounding method other than N, U, D or H behaves the same way.
                if ((postion < 0)) {
                    rndType = 'X';
                }
                
                // N adds 5 (half up), U adds 9 (any nonzero digit rounds up) and D adds 0
                // (truncate), each applied to the digit just below the position; H rounds the
                // digit at the position to 5 or up to the next ten.
                switch (rndType) {
                    case 'N':
                        wrknum = this.roundNumber(wrknum, postion, 5);
                        break;
                    case 'U':
                        wrknum = this.roundNumber(wrknum, postion, 9);
                        break;
                    case 'D':
                        wrknum = this.roundNumber(wrknum, postion, 0);
                        break;
                    case 'H':
                        wrknum = this.roundHalf(wrknum, postion);
                        break;
                }
                // Drops the guard digit by integer division, leaving roundingOffset decimals.
                wrknum = this.longExp10(wrknum, (roundingOffset + 1), roundingOffset);
            }
            return wrknum;
        }
        
        /// <summary>
        /// Multiplies rateValue by 10^(positive_exponent − negative_exponent), using integer
        /// division for negative powers, so downward shifts truncate toward zero: (12345, 3, 2)
        /// gives 1234 and (123, 2, 3) gives 1230.
        /// </summary>
        private long longExp10(long rateValue, long negative_exponent, long positive_exponent) {
            long argvalue = rateValue;
            long i;
            long exponent = (positive_exponent - negative_exponent);
            if ((exponent <= 0)) {
                for (i = 0; (i < -exponent); i++) {
                    argvalue = (argvalue / 10);
                }
            }
            else
                for (i = 0; (i < exponent); i++) {
                    argvalue = (argvalue * 10);
                }
            return argvalue;
        }
        
        /// <summary>
        /// Rounds number so the result is a multiple of 10^position: it keeps digits from
        /// 10^(position − 1) upward, adds rounding_prefix to the lowest kept digit (subtracts it
        /// for values of 0 or less), drops that digit and shifts back. With position 2 and prefix
        /// 5, 12345 becomes 1234, then 1239, then 123, then 12300. A position of 0 or less returns
        /// number unchanged.
        /// </summary>
        private long roundNumber(long number, long position, int rounding_prefix) {
            long r = number;
            if ((position > 0)) {
                r = (r / 10);
                r = (r + this.longExp10(rounding_prefix, 2, position));
                // Only digits from 10^(position − 1) upward are kept; that lowest kept digit
                // receives the rounding prefix.
                r = this.longExp10(number, position, 1);
                // Values of 0 or less have the prefix subtracted, so negatives round away from
                // zero like positives, and 0 stays 0 because −5 / 10 truncates to 0.
                if ((r > 0)) {
                    r = (r + rounding_prefix);
                }
                else
                    r = (r - rounding_prefix);
                r = (r / 10);
                r = this.longExp10(r, 0, position);
            }
            return r;
        }
        
        /// <summary>
        /// Looks at the digit at 10^position after truncating lower digits: 0 leaves the value as
        /// is, 1 through 5 become 5, and 6 through 9 carry to the next ten. With position 1, 1230
        /// becomes 123, then 125, then 1250, while 1280 becomes 1300.
        /// </summary>
        private long roundHalf(long number, long position) {
            long tnum = this.longExp10(number, position, 0);
            // For a negative number the remainder is 0 or negative, so the value is only truncated
            // to the position.
            int j = ((int)((tnum % 10)));
            if ((j > 0)) {
                tnum = (tnum - j);
                if ((j <= 5)) {
                    tnum = (tnum + 5);
                }
                else
                    tnum = (tnum + 10);
            }
            // Shifts back, so the result is a multiple of 10^position.
            tnum = this.longExp10(tnum, 0, position);
            return tnum;
        }
        
        /// <summary>
        /// ****************************************************************** 
        /// The logic here is to get both the tables and compare the rates. 
        /// ****************************************************************** 
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.PrimaryAlternateRate getPrimaryAndAlternateRate(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Chooses among three cases by the scale's heavyweight base: with no base only the
            // bracket rate is priced; a billed weight below the base also gets an alternate priced
            // at the base weight; a billed weight at or above the base prices the primary from its
            // own break line and the alternate from the next heavier line. getBestRate later keeps
            // the cheaper one.
            long wBreakAmt = 0;
            com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak tWB = null;
            long unitRate = 0;
            IntraCanadaRater.RateData primaryRate = new IntraCanadaRater.RateData(this);
            IntraCanadaRater.RateData alternateRate = new IntraCanadaRater.RateData(this);
            long heavyWeightBase;
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            heavyWeightBase = icrt.getHeavyWeightBase();
            string userEnteredCurrencyCode = icw.userEnteredCurrencyCode;
            long wgtUsedToLookInWB;
            // A zero alternate base makes getDiscountAndRebate and getBestRate ignore the
            // alternate.
            if ((heavyWeightBase == 0)) {
                primaryRate = this.getBracketRate(billedWeight, icw);
                primaryRate.discountMethod = 2;
                alternateRate = new IntraCanadaRater.RateData(this);
                alternateRate.baseRateAmt = 0;
            }
            else {
                // The heavyweight base and the billed weight are compared as raw amounts, in the
                // same scale the weight breaks use.
                if ((heavyWeightBase > billedWeight.getAmount())) {
                    primaryRate = this.getBracketRate(billedWeight, icw);
                    primaryRate.discountMethod = 2;
                    alternateRate = new IntraCanadaRater.RateData(this);
                    // weightMethod 22 makes setWeightBreakLine look up the heavyweight base
                    // instead of the billed weight, and discount method 3 selects per-increment
                    // discounts.
                    alternateRate.weightMethod = 22;
                    alternateRate.discountMethod = 3;
                    tWB = this.setWeightBreakLine(billedWeight, alternateRate.weightMethod, icw);
                    // The alternate is the whole break weight priced in increments, without the
                    // line's accumulated amount: break 500, unit 50 and increment 300 give 500 ×
                    // 10 / 50 × 300 = 30000 before rounding.
                    unitRate = (tWB.getWgtBreak() * 10);
                    unitRate = (unitRate / tWB.getIncrUnit());
                    unitRate = (unitRate * tWB.getIncrement());
                    unitRate = round(unitRate, ((short)(3)), userEnteredCurrencyCode);
                    alternateRate.baseRateAmt = unitRate;
                }
                else {
                    // Changes the caller's billedWeight object: an amount that is not a multiple
                    // of 10 gets 10 added, so 123 becomes 133, and every later step in getRate
                    // (discounts, surcharges and the reported billing weight) sees the new amount.
                    wgtUsedToLookInWB = (com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount()) % 10);
                    if ((wgtUsedToLookInWB > 0)) {
                        billedWeight.setAmount((billedWeight.getAmount() + 10));
                    }
                    // Method 25 looks up the billed weight itself; discount method 3 applies
                    // per-increment discounts.
                    primaryRate.weightMethod = 25;
                    primaryRate.discountMethod = 3;
                    wBreakAmt = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                    tWB = this.setWeightBreakLine(billedWeight, primaryRate.weightMethod, icw);
                    wgtUsedToLookInWB = (com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount()) 
                                - tWB.getWgtBreak());
                    if ((wgtUsedToLookInWB > 0)) {
                        unitRate = (wgtUsedToLookInWB * 10);
                        unitRate = (unitRate / tWB.getIncrUnit());
                        unitRate = (unitRate * tWB.getIncrement());
                        unitRate = round(unitRate, ((short)(3)), userEnteredCurrencyCode);
                    }
                    // Primary is the line's accumulated amount plus the rounded increments above
                    // its break.
                    primaryRate.baseRateAmt = tWB.getAccumAmt();
                    primaryRate.baseRateAmt = (primaryRate.baseRateAmt + unitRate);
                    alternateRate.weightMethod = 23;
                    alternateRate.discountMethod = 3;
                    com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak tWBNext = null;
                    // Line after the billed weight's line; null when the weight falls on or past
                    // the last line, which leaves the alternate at 0 so getBestRate ignores it.
                    tWBNext = this.setWeightBreakLine(billedWeight, alternateRate.weightMethod, icw);
                    if ((tWBNext != null)) {
                        wgtUsedToLookInWB = (com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount()) 
                                    - tWBNext.getWgtBreak());
                        if ((wgtUsedToLookInWB > 0)) {
                            unitRate = (wgtUsedToLookInWB * 10);
                            unitRate = (unitRate / tWBNext.getIncrUnit());
                            unitRate = (unitRate * tWBNext.getIncrement());
                            unitRate = round(unitRate, ((short)(3)), userEnteredCurrencyCode);
                        }
                        alternateRate.baseRateAmt = tWBNext.getAccumAmt();
                        alternateRate.baseRateAmt = (alternateRate.baseRateAmt + unitRate);
                    }
                    else {
                        alternateRate.baseRateAmt = 0;
                    }
                }
            }
            IntraCanadaRater.PrimaryAlternateRate par = new IntraCanadaRater.PrimaryAlternateRate(this);
            par.altRate = alternateRate;
            par.primaryRate = primaryRate;
            return par;
        }
        
        /// <summary>
        /// Sums the package weights under the first package's unit, applies the light-weight
        /// defaults, converts to the rate scale's unit and rounds with ExpressRounding; kilogram
        /// results are then divided by 10. An empty package array returns a default Weight.
        /// </summary>
        private Weight calcActualBillingWeight(UserPackage[] up, char rateScaleUOM) {
            int pkgCount = up.Length;
            Weight actualWeight = new Weight();
            if ((pkgCount < 1)) {
                return actualWeight;
            }
            double totalWeight = 0;
            for (int i = 0; (i < up.Length); i++) {
                totalWeight = (totalWeight + up[i].getWeight().getAmount());
            }
            actualWeight = new Weight(totalWeight, up[0].getWeight().getUnitOfMeasure());
            actualWeight = this.intraCanadaDefaultWeight(actualWeight, rateScaleUOM);
            char userUOM = up[0].getWeight().getUnitOfMeasure()[0];
            // Conversion is decided by the first package's unit letter against the scale's weight
            // code ('L' for pounds).
            if ((userUOM != rateScaleUOM)) {
                if ((rateScaleUOM == 'L')) {
                    actualWeight = actualWeight.toLB('e');
                }
                else
                    actualWeight = actualWeight.toKG('e');
            }
            if (actualWeight.isLBS()) {
                actualWeight = ExpressRounding.lbRoundingExpress(actualWeight.getAmount());
            }
            else {
                actualWeight = ExpressRounding.kgRoundingExpress(actualWeight.getAmount());
                // Kilogram results from kgRoundingExpress are divided by 10 here, as in
                // getDimWeight, so getBilledWeight compares actual and dim weight on the same
                // scale.
                actualWeight = new Weight((actualWeight.getAmount() / 10), actualWeight.getUnitOfMeasure());
            }
            return actualWeight;
        }
        
        /// <summary>
        /// Replaces very light weights with fixed pound minimums; heavier weights pass through as a
        /// copy.
        /// </summary>
        private Weight intraCanadaDefaultWeight(Weight currentWeight, char rateScaleUOM) {
            char weightUOM = currentWeight.getUnitOfMeasure()[0];
            Weight w = new Weight(currentWeight);
            // Pound weights under 2.3 become 1 lb (under 1.2) or 2 lb: 0.8 gives 1 and 1.5 gives
            // 2.
            if (((weightUOM == 'L') 
                        && (currentWeight.getAmount() < 2.3))) {
                if ((currentWeight.getAmount() < 1.2)) {
                    w = new Weight(1, "LBS");
                }
                else
                    w = new Weight(2, "LBS");
            }
            // A non-pound weight rated on a pound scale below 1.1 becomes 1 lb (under 0.6) or 2
            // lb; this test and the one above cannot both apply, since the first needs a pound
            // weight and this one a non-pound weight.
            if (((weightUOM != rateScaleUOM) 
                        && ((rateScaleUOM == 'L') 
                        && (currentWeight.getAmount() < 1.1)))) {
                if ((currentWeight.getAmount() < 0.6)) {
                    w = new Weight(1, "LBS");
                }
                else
                    w = new Weight(2, "LBS");
            }
            return w;
        }
        
        /// <summary>
        /// Determines the Billing weight depending on the weight and the rate
        /// scale tables
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private object[] getBilledWeight(UserPackage[] usrPkgs, string originCntry, IntraCanadaRateWorker icw) {
            // Works out the billed weight: the greater of dim and actual weight (dim wins only
            // when it exceeds actual by more than 1), raised to pallet, service and package-count
            // minimums, then expressed on the rate scale's unit scaled by 10. It also returns the
            // weights shown on the response, and through getDimWeight it merges a multi-package
            // request into one package.
            int pkgCount = usrPkgs.Length;
            string wgtUnit = usrPkgs[0].getWeight().getUnitOfMeasure();
            double totalWeight = 0;
            // getDimWeight runs first: it reads the packages, sets icw.displayedDimWeight and, for
            // several packages, replaces the request's package list with one merged package;
            // usrPkgs still holds the array passed in.
            Weight dimWeight = this.getDimWeight(icw);
            string useKgConvStd = "";
            // Get the sum of all the weight because that is what the user entered
            for (int i = 0; (i < usrPkgs.Length); i++) {
                totalWeight = (totalWeight + usrPkgs[i].getWeight().getAmount());
            }
            // These start as the user's total weight and a zero weight, and are replaced with the
            // dim-weight values when dim weight wins.
            Weight displayedDimWeight = new Weight(totalWeight, wgtUnit);
            Weight displayedWeight = dimWeight;
            Weight displayedActualWeight = new Weight(displayedDimWeight);
            Weight displayedZeroWeight = new Weight(0, wgtUnit);
            // Actual billing weight in the scale's unit, so it can be compared with dimWeight on
            // the same scale.
            displayedDimWeight = this.calcActualBillingWeight(usrPkgs, icw.icrt.getWeightCode());
            // Dim weight is used only when it exceeds actual by more than 1: with actual 10, a dim
            // weight of 11 keeps actual, and 11.5 switches to dim.
            if ((dimWeight.getAmount() 
                        > (displayedDimWeight.getAmount() + 1))) {
                displayedDimWeight = new Weight(dimWeight);
                displayedActualWeight = new Weight(icw.displayedDimWeight);
                displayedZeroWeight = new Weight(icw.displayedDimWeight);
            }
            // Set the amount to 0.1 kg or 0.1 lb.    
            if (displayedDimWeight.isKGS()) {
                // For example 5.0 KGS becomes 50; pound amounts stay as they are here and are
                // scaled by 10 further down.
                displayedDimWeight.setAmount((displayedDimWeight.getAmount() 
                                * 10));
            }
            wgtUnit = displayedDimWeight.getUnitOfMeasure();
            float ninetyNKG = 0;
            // Pallet minimum for service 70: 680 per pallet when the weight is in KGS and 151 per
            // pallet otherwise; 0 pallets sets a minimum of 0.
            int palletCount = icw.request.getPalletCount();
            if (string.Equals(displayedDimWeight.getUnitOfMeasure(), "KGS")) {
                ninetyNKG = (palletCount * 680);
            }
            else
                ninetyNKG = (palletCount * 151);
            long ipf_ief_minimumWgt;
            // Below the pallet minimum, the billed weight is raised to it, and the displayed
            // actual weight gets the same number, divided by 10 when that weight is in KGS.
            if ((icw.internalSvcType == 70)) {
                if ((displayedDimWeight.getAmount() < ninetyNKG)) {
                    displayedDimWeight.setAmount(ninetyNKG);
                    if (string.Equals(displayedActualWeight.getUnitOfMeasure(), "KGS")) {
                        displayedActualWeight.setAmount((ninetyNKG / 10));
                    }
                    else
                        displayedActualWeight.setAmount(ninetyNKG);
                }
            }
            else {
                // Service types 7 and 86 use the minimum from getIPF_IEF_MinimumWeight instead,
                // with the same divide-by-10 rule for a KGS displayed weight.
                if (((icw.internalSvcType == 7) 
                            || (icw.internalSvcType == 86))) {
                    ipf_ief_minimumWgt = this.getIPF_IEF_MinimumWeight(icw);
                    if ((displayedDimWeight.getAmount() < ipf_ief_minimumWgt)) {
                        displayedDimWeight = new Weight(((double)(ipf_ief_minimumWgt)), wgtUnit);
                        if (string.Equals(displayedActualWeight.getUnitOfMeasure(), "KGS")) {
                            displayedActualWeight.setAmount((ipf_ief_minimumWgt / 10));
                        }
                        else
                            displayedActualWeight.setAmount(ipf_ief_minimumWgt);
                    }
                }
            }
            // For several packages the billed weight is at least a fixed amount per package:
            // pkgCount × 1000 / 220 in integer arithmetic for kilograms (3 packages give 13) and
            // pkgCount for pounds.
            if ((pkgCount > 1)) {
                float totalWeightLBS;
                if ((string.Compare(wgtUnit, "KGS", true) == 0)) {
                    totalWeightLBS = ((pkgCount * 1000) 
                                / 220);
                }
                else
                    totalWeightLBS = pkgCount;
                if ((displayedDimWeight.getAmount() < totalWeightLBS)) {
                    displayedDimWeight.setAmount(totalWeightLBS);
                    displayedActualWeight = new Weight(displayedDimWeight);
                }
            }
            // Truncated to a whole number before the unit handling below.
            long wgtAmount = com.ms.vjsharp.util.Utilities.doubleToLong(displayedDimWeight.getAmount());
            // On a pound scale the result ends in pounds, scaled by 10.
            if ((icw.icrt.getWeightCode() == 'L')) {
                if ((string.Compare(wgtUnit, "KGS", true) == 0)) {
                    // A Canadian-origin kilogram weight under 11 (1.1 kg, scaled by 10) maps to 1
                    // lb when under 6 and to 2 lb otherwise.
                    if (String.Compare(originCntry, "CA", true) == 0 
                                && (wgtAmount < 11)) {
                        if ((wgtAmount < 6)) {
                            wgtAmount = 1;
                        }
                        else
                            wgtAmount = 2;
                    }
                    else {
                        // Other kilogram weights convert to whole pounds, rounding partly up: 50
                        // (5.0 kg) gives 50 × 220 / 10 = 1100, then (1100 + 95) / 100 = 11 lb.
                        wgtAmount = (wgtAmount * 220);
                        wgtAmount = (wgtAmount / 10);
                        wgtAmount = ((wgtAmount + 95) 
                                    / 100);
                    }
                }
                // At least 1 lb, then stored scaled by 10: 11 becomes 110.
                if ((wgtAmount < 1)) {
                    wgtAmount = 1;
                }
                displayedDimWeight.setAmount((wgtAmount * 10));
                displayedDimWeight.setUnitOfMeasure("LBS");
            }
            else {
                // On a kilogram scale, pounds are multiplied by 10000 / 220 (110 becomes 5000) and
                // kilograms by 10 (50 becomes 500); 5 is then added.
                if ((string.Compare(wgtUnit, "LBS", true) == 0)) {
                    wgtAmount = (wgtAmount * 10000);
                    wgtAmount = (wgtAmount / 220);
                }
                else
                    wgtAmount = (wgtAmount * 10);
                wgtAmount = (wgtAmount + 5);
                // The "WKGH" ROUND row sets the rounding; with no such row, the default path at
                // two decimals leaves the value unchanged.
                wgtAmount = round(wgtAmount, ((short)(2)), "WKGH");
                displayedDimWeight.setAmount(wgtAmount);
                displayedDimWeight.setUnitOfMeasure("KGS");
            }
            // Slot 1 holds the raw dim weight from getDimWeight, and slot 2 is always the empty
            // string.
            object[] billedWeightResult = new object[5];
            billedWeightResult[0] = displayedDimWeight;
            billedWeightResult[1] = displayedWeight;
            billedWeightResult[2] = useKgConvStd;
            billedWeightResult[3] = displayedActualWeight;
            billedWeightResult[4] = displayedZeroWeight;
            return billedWeightResult;
        }
        
        /// <summary>
        /// Minimum billed weight for service types 7 and 86, multiplied by the request's pallet
        /// count; 0 for every other type. A fifth customer services flag of 'K' switches the
        /// minimum to kilograms.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private long getIPF_IEF_MinimumWeight(IntraCanadaRateWorker icw) {
            long ipf_ief_MinimumWgt = 0;
            int noOfLbr;
            string useKgConvStd = "LBS";
            if (icw.internalSvcType == 7 
                        || icw.internalSvcType == 86) {
                noOfLbr = _cust.getMinimumIpfWeight();
                string cusIntSw = _cust.getServicesFlags();
                // The length check keeps a short flag string from being indexed past its end.
                if (((cusIntSw.Length >= 5) 
                            && (_cust.getServicesFlags()[4] == 'K'))) {
                    useKgConvStd = "KGS";
                }
                // Type 7 uses the customer's minimum as is in pounds, or converted with
                // KGTOLB_FACTOR and rounded half up when kilograms apply.
                if (icw.internalSvcType == 7) {
                    if (string.Equals(useKgConvStd, "LBS")) {
                        ipf_ief_MinimumWgt = noOfLbr;
                    }
                    else
                        ipf_ief_MinimumWgt = com.ms.vjsharp.util.Utilities.doubleToLong(((noOfLbr * RateDefs.KGTOLB_FACTOR) 
                                        + 0.5));
                }
                else {
                    // Type 86 uses 151 in pounds; in kilograms it starts from 680, converts with
                    // LBTOKG_FACTOR, rounds half up and scales by 10.
                    if (icw.internalSvcType == 86) {
                        if (string.Equals(useKgConvStd, "LBS")) {
                            ipf_ief_MinimumWgt = 151;
                        }
                        else
                            ipf_ief_MinimumWgt = 680;
                        if (string.Equals(useKgConvStd, "KGS")) {
                            ipf_ief_MinimumWgt = com.ms.vjsharp.util.Utilities.doubleToLong((((ipf_ief_MinimumWgt * RateDefs.LBTOKG_FACTOR) 
                                            + 0.5) 
                                            * 10));
                        }
                    }
                }
                // Zero pallets make the minimum 0.
                ipf_ief_MinimumWgt = (ipf_ief_MinimumWgt * icw.request.getPalletCount());
            }
            return ipf_ief_MinimumWgt;
        }
        
        /// <summary>
        /// Determines the dimensional weight of the shipment depending on the
        /// package dimensions and the rate scale tables.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private Weight getDimWeight(IntraCanadaRateWorker icw) {
            // Computes the shipment's dimensional weight from the summed package volumes and the
            // customer's divisor, converts it to the scale's unit and rounds it. As side effects
            // it stores the unconverted value in icw.displayedDimWeight and, for several packages,
            // replaces the request's packages with one merged package.
            RateRequest userRequest = icw.request;
            UserPackage[] up = userRequest.getUserPackages();
            bool isMPS = icw.isMPS;
            bool cvt_kb_Flag = false;
            int volume = 0;
            long totalDeclaredValue = 0;
            long totalWeight = 0;
            long pkgTotal = 0;
            // Every package contributes to the totals: its volume, its truncated weight and its
            // truncated declared value.
            for (int i = 0; (i < up.Length); i++) {
                // A package with volume 0 uses height * width * length, and one without dimensions
                // has none. The total is cast to int.
                if ((up[i].getDimension() == null))
                    pkgTotal = 0;
                else if ((up[i].getDimension().getVolume() == 0)) {
                    pkgTotal = up[i].getDimension().getHeight();
                    pkgTotal = (pkgTotal * up[i].getDimension().getWidth());
                    pkgTotal = (pkgTotal * up[i].getDimension().getLength());
                }
                else
                    pkgTotal = up[i].getDimension().getVolume();
                // The running volume is cast to int on each addition.
                volume = ((int)((volume + pkgTotal)));
                // Weights and declared values are truncated per package before summing, so 1.9 and
                // 1.9 add up to 2.
                totalWeight = (totalWeight + com.ms.vjsharp.util.Utilities.doubleToLong(up[i].getWeight().getAmount()));
                totalDeclaredValue = (totalDeclaredValue 
                            + com.ms.vjsharp.util.Utilities.doubleToLong(up[i].getDeclaredValue()));
            }
            string userEnteredWeightType = up[0].getWeight().getUnitOfMeasure();
            char weightCode = icw.icrt.getWeightCode();
            // The merged package copies the first package and carries the totals; its dimension
            // holds only the volume and the first package's dimension unit (null when that package
            // had none). Later steps that read the request, such as calcDeclaredCharge and
            // getSurcharges, see only this package.
            if ((up.Length > 1)) {
                UserPackage upWork = new UserPackage(up[0]);
                upWork.setDeclaredValue(totalDeclaredValue);
                upWork.setPackageCount(up.Length);
                upWork.setWeight(new Weight(((double)(totalWeight)), userEnteredWeightType));
                Dimension d;
                d = new Dimension(((up[0].getDimension() == null) ? null : up[0].getDimension().getUnitOfMeasure()), 0, 0, 
                        0);
                d.setVolume(volume);
                upWork.setDimension(d);
                d = null;
                List mergedPackageList = new ArrayList();
                mergedPackageList.add(upWork);
                UserPackage[] mergedPackageArray = new UserPackage[mergedPackageList.size()];
                UserPackage[] newUP = ((UserPackage[])(mergedPackageList.toArray(mergedPackageArray)));
                userRequest.setUserPackages(newUP);
            }
            // Only the volume, the multi-package flag and the weight unit change the divisor; the
            // other arguments are fixed values here.
            int factor = this.getDimDivisorFactor(volume, cvt_kb_Flag, isMPS, userEnteredWeightType, 1, false, 'D');
            // Get the dimentional weight
            Weight dim_wgt = ExpressRater.calcDimWeight(volume, userEnteredWeightType, factor);
            // Saved before conversion and rounding; getBilledWeight reports it when dim weight
            // wins.
            icw.displayedDimWeight = new Weight(dim_wgt);
            // Convert to UOM of cc and Round up the Weight - Fit for INTL - Dual .
            if ((dim_wgt.getUnitOfMeasure()[0] != weightCode)) {
                if (dim_wgt.isKGS()) {
                    dim_wgt = dim_wgt.toLB('e');
                }
                else
                    dim_wgt = dim_wgt.toKG('e');
            }
            if (dim_wgt.isLBS()) {
                dim_wgt = ExpressRounding.lbRoundingExpress(dim_wgt.getAmount());
            }
            else {
                dim_wgt = ExpressRounding.kgRoundingExpress(dim_wgt.getAmount());
                // Kilogram results are divided by 10 after rounding, matching
                // calcActualBillingWeight so the two weights compare on one scale.
                dim_wgt = new Weight((dim_wgt.getAmount() / 10), dim_wgt.getUnitOfMeasure());
            }
            return dim_wgt;
        }
        
        /// <summary>
        /// Picks the customer's international dim divisor for the weight unit (getIntlDimDivisor1
        /// for "KGS", getIntlDimDivisor otherwise). It returns 0 for a multi-package shipment whose
        /// total volume is 1728 or less, and 0 when the table holds 999.
        /// </summary>
        public override int getDimDivisorFactor(long volume, bool isUSOutBound, bool isMPS, string userEnteredWeightType, int internalSvcType, bool isItPRShipment, char transType) {
            int divisorFactor = 0;
            bool compareVol;
            if ((volume > 1728)) {
                compareVol = false;
            }
            else {
                compareVol = true;
            }
            // The comparison is case-sensitive, so only exactly "KGS" takes the first divisor.
            if (string.Equals(userEnteredWeightType, "KGS")) {
                divisorFactor = _cust.getIntlDimDivisor1();
            }
            else {
                divisorFactor = _cust.getIntlDimDivisor();
            }
            // A single package keeps its divisor at any volume; only multi-package shipments are
            // affected by the volume test.
            if ((compareVol == true)) {
                if ((isMPS == true)) {
                    divisorFactor = 0;
                }
            }
            // A stored 999 is turned into 0 before the divisor is returned.
            if ((divisorFactor == 999)) {
                divisorFactor = 0;
            }
            return divisorFactor;
        }
        
        /// <summary>
        /// Applies table discounts and rebates to the primary rate and, when priced, the alternate,
        /// keeping for each the larger of the capped dollar discount and the method-specific
        /// discount; then sets the zoned minimum and adds earned discounts. With no discount blocks
        /// or a zero primary base only the earned discount is applied.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.PrimaryAlternateRate getDiscountAndRebate(IntraCanadaRater.PrimaryAlternateRate par, Weight billedWeight, char ratingLevel, IntraCanadaRateWorker icw) {
            // Either a scale discount block or a default discount block is enough to enter the
            // table path.
            if ((((icw.icrt.getDiscount() == null) 
                        && (icw.icrt.getDfltDiscount() == null)) 
                        || (par.primaryRate.baseRateAmt == 0))) {
                par.primaryRate.discountAmt = 0;
                par.primaryRate.rebateAmt = 0;
            }
            else {
                // Can change billedWeight in place: converting units for the discount table
                // rewrites the caller's Weight in some branches.
                IntraCanadaRater.DiscountRebate dr = this.getDiscountAndRebateFromTable(billedWeight, icw);
                // The flat dollar discount is capped by getFlatDiscount before being compared.
                dr.dollarDiscountAmt = this.getFlatDiscount(billedWeight, dr.dollarDiscountAmt, icw);
                IntraCanadaRater.DiscountRebate tmpDr = null;
                // For method 2 the same dr object is filled and returned, so tmpDr is dr; for
                // method 3 a new object is built from the tables.
                tmpDr = this.calcDiscount(par.primaryRate.discountMethod, par.primaryRate.baseRateAmt, billedWeight, dr, icw);
                // The larger wins, with ties going to the method result: a dollar discount of 500
                // against a computed 450 adds 500 and the dollar rebate.
                if ((dr.dollarDiscountAmt > tmpDr.tmpDiscountAmt)) {
                    par.primaryRate.addDiscount(dr.dollarDiscountAmt, "", 0);
                    par.primaryRate.rebateAmt = dr.dollarRebateAmt;
                }
                else {
                    par.primaryRate.addDiscount(tmpDr.tmpDiscountAmt, "", 0);
                    par.primaryRate.rebateAmt = tmpDr.tmpRebateAmt;
                }
                IntraCanadaRater.DiscountRebate tmpDr2 = null;
                // The alternate is discounted only when it exists with a non-zero base.
                if (((par.altRate != null) 
                            && (par.altRate.baseRateAmt != 0))) {
                    tmpDr2 = this.calcDiscount(par.altRate.discountMethod, par.altRate.baseRateAmt, billedWeight, dr, icw);
                    if ((dr.dollarDiscountAmt > tmpDr2.tmpDiscountAmt)) {
                        par.altRate.addDiscount(dr.dollarDiscountAmt, "", 0);
                        par.altRate.rebateAmt = dr.dollarRebateAmt;
                    }
                    else {
                        par.altRate.addDiscount(tmpDr2.tmpDiscountAmt, "", 0);
                        par.altRate.rebateAmt = tmpDr2.tmpRebateAmt;
                    }
                }
                // Overwrites any minimum set by getCourierPAKRate; the value is 0 when no discount
                // row was found.
                par.minimumChargeAmt = dr.zonedMinimumAmt;
            }
            // Added for Earned Discount
            this.applyEarnedDiscount(icw, par);
            return par;
        }
        
        /// <summary>
        /// Adds an EARNED or GRACE discount to each rate present, from the earned-discount row for
        /// this service type and ship date, and records that row's minimum for getBestRate. Nothing
        /// happens when the table is null or its enabled flag is not 'Y' or 'y'.
        /// </summary>
        private void applyEarnedDiscount(IntraCanadaRateWorker icw, IntraCanadaRater.PrimaryAlternateRate par) {
            if ((this._ed != null)) {
                if (((this._ed.getEdEnabledFlag() == 'Y') 
                            || (this._ed.getEdEnabledFlag() == 'y'))) {
                    string discountType = "EARNED";
                    int edIndex = -1;
                    // "00000000" sorts below any other eight-digit date string, so the first
                    // eligible earned start date replaces it.
                    string maxDate = "00000000";
                    for (int t = 0; (t < this._ed.getDetailRecords().size()); t++) {
                        com.priravik.rate.express.Entities.EarnedDiscount_dtl edDtl = this._ed.getDetailRecord(t);
                        // Service codes are stored as text in the table and parsed for the
                        // comparison.
                        if ((icw.internalSvcType == com.priravik.rate.util.Text.parseInt(edDtl.getDllServiceCode()))) {
                            // A grace window containing the ship date wins at once and ends the
                            // scan; dates are compared as ordinal strings, so they must share one
                            // fixed-width, year-first format for the order to hold.
                            if (((string.CompareOrdinal(edDtl.getGraceDiscountStartDate(), icw.request.getShipDate()) <= 0) 
                                        && (string.CompareOrdinal(edDtl.getGraceDiscountEndDate(), icw.request.getShipDate()) >= 0))) {
                                edIndex = t;
                                discountType = "GRACE";
                                break;
                            }
                            // Otherwise the row with the latest earned start date on or before the
                            // ship date is kept.
                            if (((string.CompareOrdinal(edDtl.getEarnedDiscountStartDate(), icw.request.getShipDate()) <= 0) 
                                        && (string.CompareOrdinal(edDtl.getEarnedDiscountStartDate(), maxDate) > 0))) {
                                edIndex = t;
                                maxDate = edDtl.getEarnedDiscountStartDate().ToString();
                            }
                        }
                    }
                    if ((edIndex >= 0)) {
                        if (string.Equals(discountType, "GRACE")) {
                            // The stored percentage is scaled by 100: pctDisc is the percent value
                            // recorded on the Discount, so 1250 is recorded as 12.5.
                            double pctDisc = (this._ed.getDetailRecord(edIndex).getGraceDiscountPercentage() / 100d);
                            if ((par.primaryRate != null)) {
                                // The amount is pct × base × 10 plus 50000, divided by 100000, so
                                // the stored percentage acts in hundredths of a percent: 1250 on a
                                // base of 2000 comes to about 250.
                                par.primaryRate.addDiscount(((this._ed.getDetailRecord(edIndex).getGraceDiscountPercentage() 
                                                * (com.ms.vjsharp.util.Utilities.doubleToLong(par.primaryRate.baseRateAmt) 
                                                * 10)) 
                                                + 50000) / 100000, discountType, pctDisc);
                            }
                            if ((par.altRate != null)) {
                                par.altRate.addDiscount(((this._ed.getDetailRecord(edIndex).getGraceDiscountPercentage() 
                                                * (com.ms.vjsharp.util.Utilities.doubleToLong(par.altRate.baseRateAmt) 
                                                * 10)) 
                                                + 50000) / 100000, discountType, pctDisc);
                            }
                        }
                        else {
                            // A positive earned percentage is applied like the grace one;
                            // otherwise the row's flat earned amount is added as an EARNED
                            // discount with percent 0.
                            if ((this._ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() > 0)) {
                                double pctDisc = (this._ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() / 100d);
                                if ((par.primaryRate != null)) {
                                    par.primaryRate.addDiscount(((this._ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() 
                                                    * (com.ms.vjsharp.util.Utilities.doubleToLong(par.primaryRate.baseRateAmt) 
                                                    * 10)) 
                                                    + 50000) / 100000, discountType, pctDisc);
                                }
                                if ((par.altRate != null)) {
                                    par.altRate.addDiscount(((this._ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() 
                                                    * (com.ms.vjsharp.util.Utilities.doubleToLong(par.altRate.baseRateAmt) 
                                                    * 10)) 
                                                    + 50000) / 100000, discountType, pctDisc);
                                }
                            }
                            else {
                                // The same flat amount goes on both rates, whatever their size.
                                if ((par.primaryRate != null)) {
                                    par.primaryRate.addDiscount(this._ed.getDetailRecord(edIndex).getEarnedDiscountAmount(), discountType, 0);
                                }
                                if ((par.altRate != null)) {
                                    par.altRate.addDiscount(this._ed.getDetailRecord(edIndex).getEarnedDiscountAmount(), discountType, 0);
                                }
                            }
                        }
                        // getBestRate uses this minimum only when neither the zoned nor the scale
                        // minimum is set.
                        par.edMinimumChargeAmt = this._ed.getDetailRecord(edIndex).getEarnedDiscountMinimumAmount();
                    }
                }
            }
        }
        
        /// <summary>
        /// This function uses the ratescale to display the flat amount or 
        /// percentage of discount based on ship date,service, amout of weight.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.DiscountRebate getDiscountAndRebateFromTable(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Reads discount and rebate values from the scale's USEDISC discount block when it has
            // one, otherwise from the default discount block; every field stays 0 when neither
            // yields a row. The billed weight is first converted to the block's unit.
            IntraCanadaRater.DiscountRebate dr = new IntraCanadaRater.DiscountRebate(this);
            com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak tDiscDB = null;
            com.priravik.rate.express.Entities.IntraCountryRateScale_discountBreak tDiscB = null;
            bool continueToLookForDefaltDiscount = true;
            char unitsOfMeasure = 'L';
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            // Only a discount block typed USEDISC, ignoring case, is consulted here.
            if (((icrt.getDiscount() != null) 
                        && (string.Compare(icrt.getDiscount().getDiscountType(), "USEDISC", true) == 0))) {
                unitsOfMeasure = icrt.getDiscount().getDiscountWgtType();
                if ((unitsOfMeasure != billedWeight.getUnitOfMeasure()[0])) {
                    if ((unitsOfMeasure == 'L')) {
                        // For pounds a new Weight is built from the converted amount divided by
                        // 100 and rounded, so the caller's object keeps its values in this branch.
                        double wgtAmt = com.priravik.rate.util.Conversions.kgToLbs(billedWeight.getAmount());
                        billedWeight = ExpressRounding.lbRounding((wgtAmt / 100));
                    }
                    else {
                        if ((unitsOfMeasure == 'K')) {
                            // For kilograms, and in the default-discount branch below, the
                            // caller's Weight is converted in place, unit included.
                            billedWeight.setAmount(com.priravik.rate.util.Conversions.lbsToKg(billedWeight.getAmount()));
                        }
                    }
                    billedWeight.setUnitOfMeasure((icrt.getDiscount().getDiscountWgtType() 
                                    + ""));
                }
                tDiscB = this.setDiscountWeightBreak(billedWeight, icw);
                if ((tDiscB != null)) {
                    // Heavyweight columns apply when the row has a non-zero weight minimum and the
                    // billed weight reaches ten times it: with a minimum of 50, a billed weight of
                    // 500 or more takes the HW values.
                    if ((((tDiscB.getDiscWeightMin() != 0) 
                                && (billedWeight.getAmount() >= (tDiscB.getDiscWeightMin() * 10))) 
                                == true)) {
                        dr.dollarDiscountAmt = tDiscB.getHWDollarDiscount();
                        dr.percentDiscountAmt = tDiscB.getHWPctDiscount();
                        dr.dollarRebateAmt = tDiscB.getHWDollarRebate();
                        dr.percentRebateAmt = tDiscB.getHWPctRebate();
                        dr.zonedMinimumAmt = tDiscB.getHWMinimumCharge();
                    }
                    else {
                        dr.dollarDiscountAmt = tDiscB.getDollarDiscount();
                        dr.percentDiscountAmt = tDiscB.getPctDiscount();
                        dr.dollarRebateAmt = tDiscB.getDollarRebate();
                        dr.percentRebateAmt = tDiscB.getPctRebate();
                        dr.zonedMinimumAmt = tDiscB.getMinimumCharge();
                    }
                    // A matching USEDISC row stops the search, so the default block is not read.
                    continueToLookForDefaltDiscount = false;
                }
            }
            // The default block is consulted when there is no USEDISC block or it produced no row.
            if (((continueToLookForDefaltDiscount == true) 
                        && (icrt.getDfltDiscount() != null))) {
                unitsOfMeasure = icrt.getDfltDiscount().getDfltDiscountWgtType();
                if ((unitsOfMeasure != billedWeight.getUnitOfMeasure()[0])) {
                    if ((unitsOfMeasure == 'L')) {
                        billedWeight.setAmount(com.priravik.rate.util.Conversions.kgToLbs(billedWeight.getAmount()));
                    }
                    else {
                        if ((unitsOfMeasure == 'K')) {
                            billedWeight.setAmount(com.priravik.rate.util.Conversions.lbsToKg(billedWeight.getAmount()));
                        }
                    }
                    billedWeight.setUnitOfMeasure((unitsOfMeasure + ""));
                }
                tDiscDB = this.setDefltDiscntWeightBreak(billedWeight, icw);
                if ((tDiscDB != null)) {
                    if ((((tDiscDB.getDiscWeightMin() != 0) 
                                && (billedWeight.getAmount() >= (tDiscDB.getDiscWeightMin() * 10))) 
                                == true)) {
                        dr.dollarDiscountAmt = tDiscDB.getHWDollarDiscount();
                        dr.percentDiscountAmt = tDiscDB.getHWPctDiscount();
                        dr.dollarRebateAmt = tDiscDB.getHWDollarRebate();
                        dr.percentRebateAmt = tDiscDB.getHWPctRebate();
                        dr.zonedMinimumAmt = tDiscDB.getHWMinimumCharge();
                    }
                    else {
                        dr.dollarDiscountAmt = tDiscDB.getDollarDiscount();
                        dr.percentDiscountAmt = tDiscDB.getPctDiscount();
                        dr.dollarRebateAmt = tDiscDB.getDollarRebate();
                        dr.percentRebateAmt = tDiscDB.getPctRebate();
                        dr.zonedMinimumAmt = tDiscDB.getMinimumCharge();
                    }
                }
            }
            // With no row from either block every discount and rebate is zeroed; zonedMinimumAmt
            // keeps its initial 0.
            if (((tDiscB == null) 
                        && (tDiscDB == null))) {
                dr.dollarDiscountAmt = 0;
                dr.dollarRebateAmt = 0;
                dr.percentDiscountAmt = 0;
                dr.percentRebateAmt = 0;
            }
            return dr;
        }
        
        /// <summary>
        /// Fills tmpDiscountAmt and tmpRebateAmt as base × percent, rescaled by round from six
        /// decimals; on the default rounding path a base of 10000 and a percent of 250000 give
        /// 2,500,000,000 and then 250000.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.DiscountRebate getPercentDiscount(double baseChargeAmt, Weight billedWeight, IntraCanadaRater.DiscountRebate dr, IntraCanadaRateWorker icw) {
            string uesd = icw.userEnteredCurrencyCode;
            // The percentages are long fields, so each product is truncated to a whole number by
            // doubleToLong before rounding.
            dr.tmpDiscountAmt = (baseChargeAmt * dr.percentDiscountAmt);
            dr.tmpRebateAmt = (baseChargeAmt * dr.percentRebateAmt);
            dr.tmpDiscountAmt = round(com.ms.vjsharp.util.Utilities.doubleToLong(dr.tmpDiscountAmt), ((short)(6)), uesd);
            dr.tmpRebateAmt = round(com.ms.vjsharp.util.Utilities.doubleToLong(dr.tmpRebateAmt), ((short)(6)), uesd);
            return dr;
        }
        
        /// <summary>
        /// Dispatches on the discount method: 2 scales the base by table percentages, 3 prices per
        /// weight increment from the weight-break line, and anything else fails with code 229.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.DiscountRebate calcDiscount(int discountMethod, double baseChargeAmt, Weight billedWeight, IntraCanadaRater.DiscountRebate dr, IntraCanadaRateWorker icw) {
            switch (discountMethod) {
                case 2:
                    dr = this.getPercentDiscount(baseChargeAmt, billedWeight, dr, icw);
                    break;
                case 3:
                    // The discount method value 3 is passed on as the weight method, which
                    // setWeightBreakLine and getWeightUsedToLookInWeightBreak treat like any
                    // method other than 22, 23 and 25: the billed weight is looked up directly.
                    dr = this.getUnitDiscount(billedWeight, discountMethod, icw);
                    break;
                // 229 reports an unknown method along with the meter number.
                default:
                    throw new RatingException(229, ("Unknown discount method:" 
                                    + (discountMethod + (" for meterNbr:" 
                                    + (icw.meterNumber + "")))));
            }
            return dr;
        }
        
        /// <summary>
        /// Computes discount and rebate per weight increment: the number of increments in the whole
        /// billed weight times a per-increment amount from the break line's increment and the table
        /// percentages. It reads the discount tables again, which can convert billedWeight once
        /// more.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.DiscountRebate getUnitDiscount(Weight billedWeight, int weightMethod, IntraCanadaRateWorker icw) {
            IntraCanadaRater.DiscountRebate dr = null;
            // Supplies the percentages; this object's dollar fields are not what
            // getDiscountAndRebate compares against.
            dr = this.getDiscountAndRebateFromTable(billedWeight, icw);
            com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak tDWB = this.setWeightBreakLine(billedWeight, weightMethod, icw);
            long basis = 0;
            basis = this.getWeightUsedToLookInWeightBreak(weightMethod, billedWeight, icw.icrt);
            long unitWgt = 0;
            // A zero increment unit leaves unitWgt at 0, giving no discount rather than dividing
            // by zero.
            if ((tDWB.getIncrUnit() != 0)) {
                // Partial increments are dropped: a basis of 125 with a unit of 50 gives 1250 / 50
                // = 25 increments.
                unitWgt = (basis * 10);
                unitWgt = (unitWgt / tDWB.getIncrUnit());
            }
            // The per-increment amount is increment × percent rescaled from six decimals; the
            // total is then rescaled from three decimals.
            long increDisc = (tDWB.getIncrement() 
						* dr.percentDiscountAmt);
            increDisc = round(increDisc, ((short)(6)), icw.userEnteredCurrencyCode);
            dr.tmpDiscountAmt = (unitWgt * increDisc);
            dr.tmpDiscountAmt = round(com.ms.vjsharp.util.Utilities.doubleToLong(dr.tmpDiscountAmt), ((short)(3)), icw.userEnteredCurrencyCode);
            long increRebate = (tDWB.getIncrement() * dr.percentRebateAmt);
            increRebate = round(increRebate, ((short)(6)), icw.userEnteredCurrencyCode);
            dr.tmpRebateAmt = (unitWgt * increRebate);
            dr.tmpRebateAmt = round(com.ms.vjsharp.util.Utilities.doubleToLong(dr.tmpRebateAmt), ((short)(3)), icw.userEnteredCurrencyCode);
            return dr;
        }
        
        /// <summary>
        /// Determines the Weight to look up in the first wieight break table
        /// based on weigh method passed in.
        /// </summary>
        private long getWeightUsedToLookInWeightBreak(int weightMethod, Weight billedWeight, com.priravik.rate.express.Entities.IntraCountryRateScale icrt) {
            // Method 22 uses the scale's heavyweight base and every other method the truncated
            // billed weight, the same choice setWeightBreakLine makes, so both look at one weight.
            long weightUsed = 0;
            if ((weightMethod == 22)) {
                weightUsed = icrt.getHeavyWeightBase();
            }
            else {
                if ((weightMethod == 23)) {
                    weightUsed = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                }
                else {
                    if ((weightMethod == 25)) {
                        weightUsed = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                    }
                    else
                        weightUsed = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
                }
            }
            return weightUsed;
        }
        
        /// <summary>
        /// This function returns the location of the breakpoint based on the 
        /// weight passed in for Discounts.       
        /// </summary>
        private com.priravik.rate.express.Entities.IntraCountryRateScale_discountBreak setDiscountWeightBreak(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Returns the first discount row from index 1 whose inclusive begin–end range holds
            // the truncated billed weight, with row 0 as the fallback when none matches. Callers
            // reach it only when the scale has a discount block.
            com.priravik.rate.express.Entities.IntraCountryRateScale_discount Disc = icw.icrt.getDiscount();
            com.priravik.rate.express.Entities.IntraCountryRateScale_discountBreakCollection wb = null;
            if ((Disc != null)) {
                wb = Disc.getDiscountBreaks();
            }
            long wBreakAmt = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
            bool breakFound = false;
            int i;
            // Row 0 is never range-tested: with ranges 0–99 at row 1 and 100–499 at row 2, a
            // weight of 250 returns row 2 and 600 returns row 0.
            for (i = 1; (i < wb.size()); i++) {
                long wBeginAmt = wb.get(i).getBeginWeight();
                long wEndAmt = wb.get(i).getEndWeight();
                if (((wBeginAmt <= wBreakAmt) 
                            && (wEndAmt >= wBreakAmt))) {
                    breakFound = true;
                    break;
                }
            }
            if (((breakFound == false) 
                        && (i == wb.size()))) {
                return wb.get(0);
            }
            else {
                if ((i < 0)) {
                    return null;
                }
                else
                    return wb.get(i);
            }
        }
        
        /// <summary>
        /// This function returns the location of the breakpoint based on the 
        /// weight passed in for Default Discounts.           
        /// </summary>
        private com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak setDefltDiscntWeightBreak(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Same range search over the default discount rows: the first row from index 1 whose
            // inclusive range contains the truncated weight, else row 0. Reached only when the
            // scale has a default discount block.
            com.priravik.rate.express.Entities.IntraCountryRateScale_dfltDiscount dfltDisc = icw.icrt.getDfltDiscount();
            com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreakCollection wb = null;
            if ((dfltDisc != null)) {
                wb = dfltDisc.getDfltDiscountWeightBreak();
            }
            long wBreakAmt = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
            bool breakFound = false;
            int i;
            // Row 0 is skipped in the scan and serves only as the fallback.
            for (i = 1; (i < wb.size()); i++) {
                long wBeginAmt = wb.get(i).getBeginWeight();
                long wEndAmt = wb.get(i).getEndWeight();
                if (((wBreakAmt >= wBeginAmt) 
                            && (wBreakAmt <= wEndAmt))) {
                    breakFound = true;
                    break;
                }
            }
            if (((breakFound == false) 
                        && (i == wb.size()))) {
                return wb.get(0);
            }
            else {
                if ((i < 0)) {
                    return null;
                }
                else
                    return wb.get(i);
            }
        }
        
        /// <summary>
        /// Caps the table's dollar discount at the scale's maximum unless the service type is 6,
        /// the effective discount flag is B or F, or the maximum is 0.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private long getFlatDiscount(Weight billedWeight, long dollarDiscAmt, IntraCanadaRateWorker icw) {
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            char discountFlag = icrt.getDiscountFlag();
            // A scale flag outside F, N, Y and B falls back to the customer's maximum
            // international discount flag.
            switch (discountFlag) {
                case 'F':
                case 'N':
                case 'Y':
                case 'B':
                    break;
                default:
                    discountFlag = _cust.getMaximumIntlDiscFlag();
                    break;
            }
            long maxDiscAmt = icrt.getMaximumDiscount();
            // Example: flag Y, maximum 400 and a dollar discount of 500 give 400; with flag B the
            // 500 is kept.
            if (((icw.internalSvcType != 6) 
                        && (((discountFlag != 'B') 
                        && (discountFlag != 'F')) 
                        && ((maxDiscAmt != 0) 
                        && (dollarDiscAmt > maxDiscAmt))))) {
                dollarDiscAmt = maxDiscAmt;
            }
            return dollarDiscAmt;
        }
        
        /// <summary>
        /// Builds the package's surcharge list in a fixed order: special-service charges, declared
        /// value, out-of-delivery, out-of-pickup, per-box charge and fuel, then the taxes appended
        /// by getSalesTax. Fuel must follow the others because it adds some of them to its base,
        /// and taxes come last because they are charged on every surcharge listed.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private PackageRate getSurcharges(IntraCanadaRater.RateData bestRate, Weight billedWeight, IntraCanadaRateWorker icw) {
            long special = 0;
            long surchargesAmt = 0;
            int surChgSpclSv = 0;
            java.util.ArrayList surChgList = new java.util.ArrayList();
            // Read from the request's first package; after getDimWeight merged packages, that is
            // the merged package.
            for (int i = 0; (i < icw.request.getUserPackages()[0].getSpecialServices().Length); i++) {
                surChgSpclSv = 0;
                switch (com.priravik.rate.util.Text.parseInt(icw.request.getUserPackages()[0].getSpecialServices()[i])) {
                    // Special service 9 adds surcharge 5 at the scale's getSaturdayPickup amount,
                    // charged 0 when the drop-off type is Y in any case.
                    case 9:
                        surChgSpclSv = 5;
                        if ((string.Compare(icw.request.getDropOffType(), "Y", true) == 0)) {
                            special = 0;
                        }
                        else
                            special = icw.icrt.getSaturdayPickup();
                        break;
                    // Special service 3 adds surcharge 4 at the scale's getSaturdayDelivery
                    // amount, charged 0 with hold-at-location.
                    case 3:
                        surChgSpclSv = 4;
                        if (icw.isHoldAtLocation) {
                            special = 0;
                        }
                        else {
                            special = icw.icrt.getSaturdayDelivery();
                        }
                        break;
                    // Special services 14 and 4 add surcharges 43 and 10 at the scale's flat
                    // amounts.
                    case 14:
                        surChgSpclSv = 43;
                        special = icw.icrt.getADGSurcharge();
                        break;
                    case 4:
                        surChgSpclSv = 10;
                        special = icw.icrt.getIdgSurcharge();
                        break;
                    // Any other service adds nothing, since surChgSpclSv stays 0.
                    default:
                        special = 0;
                        break;
                }
                // A mapped service is listed even when its amount is 0.
                if ((surChgSpclSv != 0)) {
                    surChgList.add(new Surcharge((surChgSpclSv + ""), "", special));
                    surchargesAmt = (surchargesAmt + special);
                }
                logger.debug((" Surcharge Code[" 
                                + (surChgSpclSv + ("]" 
                                + (" Amount:" + (special + ""))))));
            }
            // Each of the next four calls returns null when its charge does not apply, and only
            // non-null results are listed.
            Surcharge s = this.getDeclaredValueSurcharge(billedWeight, icw);
            if ((s != null)) {
                surChgList.add(s);
            }
            Surcharge odaSurchrg = this.calcODASurcharge(billedWeight, icw);
            if ((odaSurchrg != null)) {
                surChgList.add(odaSurchrg);
            }
            Surcharge opaSurchrg = this.calcOPASurcharge(billedWeight, icw);
            if ((opaSurchrg != null)) {
                surChgList.add(opaSurchrg);
            }
            Surcharge pcvSur = this.calcPCVSurchrg(icw);
            if ((pcvSur != null)) {
                surChgList.add(pcvSur);
            }
            // Fuel is computed from the list built so far; a zero fuel charge is left off the
            // list.
            Surcharge surFuel = this.getFuelSurcharge(bestRate, billedWeight, icw, surChgList);
            if (((surFuel != null) 
                        && (surFuel.getAmount() != 0))) {
                surChgList.add(surFuel);
            }
            PackageRate pkgRate = new PackageRate();
            Surcharge[] surchargeArray = new Surcharge[surChgList.size()];
            pkgRate.setSurcharges(((Surcharge[])(surChgList.toArray(surchargeArray))));
            // Taxes go onto this package rate's surcharge array, after everything in surChgList.
            pkgRate = this.getSalesTax(bestRate, pkgRate, icw);
            return pkgRate;
        }
        
        /// <summary>
        /// Determines the Out-Of-Delivery Area surchrage for the shipment.
        /// This is from the CalcODASurchrg function of SASDLL
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private Surcharge calcODASurcharge(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Charges surcharge 33 when the destination postal code falls in one of the
            // out-of-area ranges: a base plus a per-weight rate for weight above the free
            // allowance, then scaled by the waiver / 10000 with half-up rounding. Returns null
            // when the code lies outside every range.
            long odaAmt = 0;
            Surcharge s = new Surcharge();
            RateRequest r = icw.request;
            com.priravik.rate.express.Entities.IntraCountryRateScale ic_rs = icw.icrt;
            string destPostalCode = r.getDestination().getPostalCode();
            // A three-character code is padded with "0A0" so it compares against full-length range
            // bounds.
            if ((destPostalCode.Length == 3)) {
                destPostalCode = (destPostalCode + "0A0");
            }
            string startPostal = null;
            string endPostal = null;
            bool odaFound = false;
            OutOfDeliveryPickupAreaTable_dtlCollection areaRows = _odaOPA.getDetailRecords();
            int destToStart = 0;
            int destToEnd = 0;
            // The first range whose bounds contain the code by ordinal string comparison is used;
            // the ranges need no particular order.
            java.util.Iterator odaIterator = areaRows.iterator();
            while (odaIterator.hasNext()) {
                OutOfDeliveryPickupAreaTable_dtl areaRow = ((OutOfDeliveryPickupAreaTable_dtl)(odaIterator.next()));
                startPostal = areaRow.getStartPostal();
                endPostal = areaRow.getEndPostal();
                destToStart = string.CompareOrdinal(destPostalCode, startPostal);
                destToEnd = string.CompareOrdinal(destPostalCode, endPostal);
                if (((destToStart >= 0) 
                            && (destToEnd <= 0))) {
                    odaFound = true;
                    break;
                }
            }
            if ((odaFound == true)) {
                int ttlOdSurchg;
                int ttlOdAmt;
                int wgtDiffToCharge;
                ttlOdSurchg = ic_rs.getOdaBase();
                ttlOdAmt = ic_rs.getOdaRatePerWeight();
                int odaZoneFreeWeight;
                odaZoneFreeWeight = ic_rs.getOdaFreeWeight();
                // The weight above the allowance is taken from the truncated billed weight.
                wgtDiffToCharge = (com.ms.vjsharp.util.Utilities.doubleToInt(billedWeight.getAmount()) 
                            - odaZoneFreeWeight);
                // Example: base 500, rate 20, allowance 50 and billed 120 give 20 × 70 / 10 + 500
                // = 640; at or below the allowance only the base applies.
                if ((billedWeight.getAmount() > odaZoneFreeWeight)) {
                    odaAmt = (ttlOdAmt 
                                * wgtDiffToCharge);
                    odaAmt = (odaAmt / 10);
                    odaAmt = (odaAmt + ttlOdSurchg);
                }
                else {
                    odaAmt = ttlOdSurchg;
                }
                int waiverPercentage;
                waiverPercentage = ic_rs.getOdaWaiver();
                // Waiver scaling with half-up rounding: a waiver of 10000 keeps 640, and 5000
                // gives (3,200,000 + 5000) / 10000 = 320.
                odaAmt = (odaAmt * waiverPercentage);
                odaAmt = (odaAmt + 5000);
                odaAmt = (odaAmt / 10000);
                s.setAmount(odaAmt);
                s.setCode((33 + ""));
            }
            else {
                return null;
            }
            return s;
        }
        
        /// <summary>
        /// Determines the Out-Of-Pickup Area surchrage for the shipment.
        /// This is from the CalcOPASurchrg function of SASDLL
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private Surcharge calcOPASurcharge(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Same computation as calcODASurcharge, applied to the origin postal code and the
            // scale's OPA fields, returning surcharge 32 or null.
            double opaAmt = 0;
            Surcharge surchrg = new Surcharge();
            RateRequest userRequest = icw.request;
            com.priravik.rate.express.Entities.IntraCountryRateScale rs = icw.icrt;
            string originPostalCode = userRequest.getOrigin().getPostalCode();
            if ((originPostalCode.Length == 3)) {
                originPostalCode = (originPostalCode + "0A0");
            }
            string startPostal = null;
            string endPostal = null;
            bool opaFound = false;
            OutOfDeliveryPickupAreaTable_dtlCollection areaRows = _odaOPA.getDetailRecords();
            int orgntoStart = 0;
            int orgntoEnd = 0;
            java.util.Iterator opaIterator = areaRows.iterator();
            while (opaIterator.hasNext()) {
                OutOfDeliveryPickupAreaTable_dtl areaRow = ((OutOfDeliveryPickupAreaTable_dtl)(opaIterator.next()));
                startPostal = areaRow.getStartPostal();
                endPostal = areaRow.getEndPostal();
                orgntoStart = string.CompareOrdinal(originPostalCode, startPostal);
                orgntoEnd = string.CompareOrdinal(originPostalCode, endPostal);
                if (((orgntoStart >= 0) 
                            && (orgntoEnd <= 0))) {
                    opaFound = true;
                    break;
                }
            }
            if ((opaFound == true)) {
                int ttlOpaSurchg;
                int ttlOpaAmt;
                int wgtDiffToCharge;
                ttlOpaSurchg = rs.getOpaBase();
                ttlOpaAmt = rs.getOpaPerUnit();
                int opaZoneFreeWeight;
                opaZoneFreeWeight = rs.getOpaFreeWeight();
                wgtDiffToCharge = (com.ms.vjsharp.util.Utilities.doubleToInt(billedWeight.getAmount()) 
                            - opaZoneFreeWeight);
                // Here the billed weight is truncated before it is compared with the allowance.
                if ((com.ms.vjsharp.util.Utilities.doubleToInt(billedWeight.getAmount()) > opaZoneFreeWeight)) {
                    opaAmt = (ttlOpaAmt 
                                * wgtDiffToCharge);
                    opaAmt = (opaAmt / 10);
                    opaAmt = (opaAmt + ttlOpaSurchg);
                }
                else {
                    opaAmt = ttlOpaSurchg;
                }
                int waiverPercentage;
                waiverPercentage = rs.getOpaWaiver();
                // opaAmt is a double, so these divisions keep fractions: 640 with a waiver of 5000
                // gives 320.5 at this point.
                opaAmt = (opaAmt * waiverPercentage);
                opaAmt = (opaAmt + 5000);
                opaAmt = (opaAmt / 10000);
                // java.lang.Math.round returns a long and the division by 100 is integer division,
                // so the fraction is dropped: 320.5 becomes 32050 and then 320.
                opaAmt = (java.lang.Math.round((opaAmt * 100)) / 100);
                surchrg.setAmount(opaAmt);
                surchrg.setCode((32 + ""));
            }
            else {
                return null;
            }
            return surchrg;
        }
        
        /// <summary>
        /// Charges surcharge 343 for the box count: amount × waiver × boxes / 10000, raised to the
        /// scale's minimum; returns null when the count is 0.
        /// </summary>
        private Surcharge calcPCVSurchrg(IntraCanadaRateWorker icw) {
            Surcharge s = new Surcharge();
            RateRequest r = icw.request;
            int pcvSurchg = 0;
            com.priravik.rate.express.Entities.IntraCountryRateScale ic_rs = icw.icrt;
            int pcvNbr;
            pcvNbr = r.getPcvBoxCount();
            if ((pcvNbr == 0)) {
                return null;
            }
            // Example: amount 300, waiver 10000 and 2 boxes give 6,000,000 / 10000 = 600; the
            // integer division truncates.
            pcvSurchg = ((ic_rs.getPCVAmount() 
                        * ic_rs.getPCVWaiver()) 
                        * pcvNbr);
            pcvSurchg = (pcvSurchg / 10000);
            // The minimum applies to the whole charge, not per box.
            if ((pcvSurchg < ic_rs.getPCVMinimumCharge())) {
                pcvSurchg = ic_rs.getPCVMinimumCharge();
            }
            s.setAmount(pcvSurchg);
            s.setCode((343 + ""));
            return s;
        }
        
        /// <summary>
        /// Appends an HST surcharge (107) when the destination province has one, otherwise a GST
        /// surcharge (100), and then possibly a Province Tax surcharge (101). Taxes are charged on
        /// base minus discount and rebate plus every surcharge listed so far; if the chosen HST or
        /// GST amount is 0 no tax is added.
        /// </summary>
        private PackageRate getSalesTax(IntraCanadaRater.RateData bestRate, PackageRate pkgRate, IntraCanadaRateWorker icw) {
            long surChgAmt = 0;
            RateRequest r = icw.request;
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            // The running sum is truncated to a whole number after each addition.
            for (int i = 0; (i < pkgRate.getSurcharges().Length); i++) {
                surChgAmt = com.ms.vjsharp.util.Utilities.doubleToLong((surChgAmt + pkgRate.getSurcharges()[i].getAmount()));
            }
            // Example: base 9000, discount 500, rebate 0 and surcharges 1500 give a taxable amount
            // of 10000.
            long baseAmt = com.ms.vjsharp.util.Utilities.doubleToLong((((bestRate.baseRateAmt 
                            - bestRate.discountAmt) 
                            - bestRate.rebateAmt) 
                            + surChgAmt));
            // Taxes round half up: 10000 at a percentage of 500 gives (5,000,000 + 5000) / 10000 =
            // 500.
            long hstPercent = this.getHstPct(dah, icw);
            long hstVal = (baseAmt * hstPercent);
            hstVal = ((hstVal + 5000) 
                        / 10000);
            long gstPercent = icrt.getGstPercent();
            long gstVal = (baseAmt * gstPercent);
            gstVal = ((gstVal + 5000) 
                        / 10000);
            string surCode = null;
            string surDesc = null;
            long addSurCharge = 0;
            // HST takes precedence; GST is computed either way and still feeds the PST base below.
            if ((hstPercent != 0)) {
                surCode = (107 + "");
                surDesc = "HST Surcharge";
                addSurCharge = hstVal;
            }
            else {
                if ((gstPercent != 0)) {
                    surCode = (100 + "");
                    surDesc = "GST/Country Tax Surcharge";
                    addSurCharge = gstVal;
                }
            }
            // With neither tax, or a tax that rounds to 0, the method returns before PST is
            // considered.
            if ((addSurCharge == 0)) {
                return pkgRate;
            }
            pkgRate = this.appendSurcharge(addSurCharge, surCode, surDesc, pkgRate, icw);
            long pstPercent = icrt.getPstPercent();
            long pstMaxRate = icrt.getPstMaxRate();
            string origStProv = r.getOrigin().getStateOrProvinceCode();
            string destStProv = r.getDestination().getStateOrProvinceCode();
            origStProv = origStProv.Trim();
            destStProv = destStProv.Trim();
            // PST needs a non-zero rate and origin province PQ in every case, plus one of: a
            // taxable amount within pstMaxRate, amount plus GST within 535, or destination also
            // PQ. Province codes are trimmed and compared ignoring case.
            if ((pstPercent != 0)) {
                if (((((baseAmt <= pstMaxRate) 
                            || ((baseAmt + gstVal) <= 535)) 
                            && (string.Compare(origStProv, "PQ", true) == 0)) 
                            || ((string.Compare(origStProv, "PQ", true) == 0) 
                            && (string.Compare(destStProv, "PQ", true) == 0)))) {
                    // PST is charged on amount plus GST: 10500 at 750 gives (7,875,000 + 5000) /
                    // 10000 = 788.
                    long pstVal = ((baseAmt + gstVal) 
                                * pstPercent);
                    pstVal = ((pstVal + 5000) 
                                / 10000);
                    pkgRate = this.appendSurcharge(pstVal, (101 + ""), "Province Tax", pkgRate, icw);
                }
            }
            return pkgRate;
        }
        
        /// <summary>
        /// Returns pkgRate with a new, one-longer surcharge array holding the existing entries
        /// followed by the new surcharge.
        /// </summary>
        private PackageRate appendSurcharge(double surAmount, string surCode, string surDesc, PackageRate pkgRate, IntraCanadaRateWorker icw) {
            Surcharge sur = new Surcharge();
            sur.setAmount(surAmount);
            sur.setCode(surCode);
            sur.setDescription(surDesc);
            logger.debug((" Surcharge Code [" 
                            + (surCode + ("] Amount " 
                            + (surAmount + "")))));
            // The existing array is read without a null check; getSurcharges has set it before any
            // tax is appended.
            int surchargeCount = pkgRate.getSurcharges().Length;
            Surcharge[] newSur;
            int next = (surchargeCount + 1);
            newSur = new Surcharge[next];
            java.lang.System.arraycopy(pkgRate.getSurcharges(), 0, newSur, 0, surchargeCount);
            newSur[surchargeCount] = sur;
            pkgRate.setSurcharges(newSur);
            return pkgRate;
        }
        
        /// <summary>
        /// Builds surcharge 24 from calcFuelSurcharge and stores the chosen fuel percentage and its
        /// fixed flag on the worker, where fillResponse reads them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private Surcharge getFuelSurcharge(IntraCanadaRater.RateData bestRate, Weight billedWeight, IntraCanadaRateWorker icw, java.util.ArrayList surchargeList) {
            // The fuel base is the net rate plus surcharges 4, 5, 32 and 33 already listed
            // (Saturday delivery, Saturday pickup, out-of-pickup and out-of-delivery); declared
            // value and box charges are not included.
            double baseMinusDiscAndRebate = (bestRate.baseRateAmt - (bestRate.discountAmt + bestRate.rebateAmt));
            double baseCalcAmt = baseMinusDiscAndRebate;
            if ((surchargeList != null)) {
                for (int i = 0; (i < surchargeList.size()); i++) {
                    Surcharge ssur = ((Surcharge)(surchargeList.get(i)));
                    if ((ssur != null)) {
                        {
                            int _switch0 = com.priravik.rate.util.Text.parseInt(ssur.getCode());
                            if ((_switch0 == 4) 
                                        || ((_switch0 == 5) 
                                        || ((_switch0 == 32) 
                                        || (_switch0 == 33)))) {
                                baseCalcAmt = (baseCalcAmt + ssur.getAmount());
                            }
                        }
                    }
                }
            }
            IntraCanadaRater.FuelData fuel_dat = this.calcFuelSurcharge(baseCalcAmt, billedWeight, icw);
            // These worker fields are written even when the fuel charge turns out to be 0.
            icw.fuelPercentage = fuel_dat.fuelPercentage;
            icw.isPctFixed = fuel_dat.isPctFixed;
            Surcharge surFuel = new Surcharge();
            surFuel.setAmount(fuel_dat.fuelCharge);
            surFuel.setCode((24 + ""));
            surFuel.setDescription("Fuel Surcharge");
            logger.debug(((((("MeterNbr:" 
                                + (icw.meterNumber + (" Fuel Surcharge Amount:" 
                                + (fuel_dat.fuelCharge + "")))))) 
                            + "")));
            return surFuel;
        }
        
        /// <summary>
        /// Returns declared value surcharge 2 for every service except 2, 6, 62 and 66; the entry
        /// is returned even when the charge is 0.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private Surcharge getDeclaredValueSurcharge(Weight billedWeight, IntraCanadaRateWorker icw) {
            // These four types get no declared value surcharge, so calcDeclaredCharge is not
            // called for them.
            if ((((icw.internalSvcType == 2) 
                        || ((icw.internalSvcType == 6) 
                        || (icw.internalSvcType == 62))) 
                        || (icw.internalSvcType == 66))) {
                return null;
            }
            double sum = this.calcDeclaredCharge(billedWeight, icw);
            Surcharge sur = new Surcharge();
            if ((sum == 0)) {
                sum = 0;
            }
            sur.setAmount(sum);
            sur.setCode((2 + ""));
            sur.setDescription("Declared Value Charge");
            logger.debug((" Surcharge Code [2] Amount " 
                            + (sum + "")));
            return sur;
        }
        
        /// <summary>
        /// Chooses between primary and alternate by net charge and enforces the minimum charge on
        /// the winner.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.RateData getBestRate(IntraCanadaRater.PrimaryAlternateRate primAltRate, Weight billedWeight, IntraCanadaRateWorker icw) {
            // Fails only when both rates are null; a single null rate falls back to the other.
            if (((primAltRate.primaryRate == null) 
                        && (primAltRate.altRate == null))) {
                throw new RatingException((" Both primary and alternate Rate are blank for meterNbr:" 
                                + (icw.meterNumber + "")));
            }
            IntraCanadaRater.RateData bestRate = primAltRate.primaryRate;
            if ((bestRate == null)) {
                bestRate = primAltRate.altRate;
            }
            else {
                // The alternate wins only with a positive base and a positive net strictly below
                // the primary's: a primary of 1200 − 200 = 1000 against an alternate net of 950
                // picks the alternate, and a tie keeps the primary.
                if (((primAltRate.altRate != null) 
                            && (primAltRate.altRate.baseRateAmt > 0))) {
                    double primNetCharge = (primAltRate.primaryRate.baseRateAmt - 
                        (primAltRate.primaryRate.discountAmt 
                            + primAltRate.primaryRate.rebateAmt));
                    double altNetCharge = (primAltRate.altRate.baseRateAmt - (primAltRate.altRate.discountAmt 
                                + primAltRate.altRate.rebateAmt));
                    if (((altNetCharge > 0) 
                                && (altNetCharge < primNetCharge))) {
                        bestRate = primAltRate.altRate;
                    }
                }
            }
            // Minimum-charge precedence: the rate's own minimum (zoned or courier pak), else the
            // scale minimum when positive, else the earned-discount minimum, which may be 0.
            long minCharge;
            if ((primAltRate.minimumChargeAmt != 0)) {
                minCharge = primAltRate.minimumChargeAmt;
            }
            else
                if ((icw.icrt.getMinimumCharge() > 0)) {
                    minCharge = icw.icrt.getMinimumCharge();
                }
                else {
                    minCharge = primAltRate.edMinimumChargeAmt;
                }
            // The winning RateData is changed in place and returned.
            this.applyMinimumCharge(minCharge, bestRate);
            return bestRate;
        }
        
        /// <summary>
        /// Raises the winning rate's net to minimumCharge. Without discounts the base becomes the
        /// minimum; otherwise the shortfall is taken back from the earned or grace discount, then
        /// the rebate, then the other discount, and whatever is left is added to the base. The
        /// minimum is recorded only when there was a shortfall.
        /// </summary>
        private void applyMinimumCharge(double minimumCharge, IntraCanadaRater.RateData bestRate) {
            // Shortfall = minimum − (base − discount − rebate); zero or less means nothing
            // changes.
            double tmpDiff = (minimumCharge - (bestRate.baseRateAmt - (bestRate.discountAmt 
                            + bestRate.rebateAmt)));
            if ((tmpDiff > 0)) {
                if ((((bestRate.discounts == null) 
                            || (bestRate.discounts.Length < 1)) == true)) {
                    bestRate.baseRateAmt = minimumCharge;
                }
                else {
                    // Only the last earned or grace entry and the last other entry are adjusted.
                    int earnedDiscIndex = -1;
                    int otherDiscIndex = -1;
                    for (int i = 0; (i < bestRate.discounts.Length); i++) {
                        if ((string.Equals(bestRate.discounts[i].getType(), "EARNED") 
                                    || string.Equals(bestRate.discounts[i].getType(), "GRACE"))) {
                            earnedDiscIndex = i;
                        }
                        else {
                            otherDiscIndex = i;
                        }
                    }
                    if (((earnedDiscIndex >= 0) 
                                && (bestRate.discounts[earnedDiscIndex].getAmount() > 0))) {
                        // Example: base 1000, earned discount 150, other discount 100 and minimum
                        // 900 give a net of 750 and a shortfall of 150, which the earned discount
                        // covers fully, leaving it at 0 and the net at 900.
                        if ((bestRate.discounts[earnedDiscIndex].getAmount() >= tmpDiff)) {
                            bestRate.discounts[earnedDiscIndex].setAmount((bestRate.discounts[earnedDiscIndex].getAmount() - tmpDiff));
                            // The percent is recomputed from the new amount to one decimal of a
                            // percent: 125 on a base of 1000 gives 12500, then 1250, then 12.5.
                            bestRate.discounts[earnedDiscIndex].setPercent(((com.ms.vjsharp.util.Utilities.doubleToLong(((bestRate.discounts[earnedDiscIndex].getAmount() / bestRate.baseRateAmt) 
								* 100000)) + 5) / 10) / 100.0);
                            bestRate.discountAmt = (bestRate.discountAmt - tmpDiff);
                            tmpDiff = 0;
                        }
                        else {
                            // When the earned discount is too small it is zeroed but kept in the
                            // array, and the rest of the shortfall moves on.
                            bestRate.discountAmt = (bestRate.discountAmt - bestRate.discounts[earnedDiscIndex].getAmount());
                            tmpDiff = (tmpDiff - bestRate.discounts[earnedDiscIndex].getAmount());
                            bestRate.discounts[earnedDiscIndex].setAmount(0);
                            bestRate.discounts[earnedDiscIndex].setPercent(0);
                        }
                    }
                    // The rebate is reduced next.
                    if (((tmpDiff > 0) 
                                && (bestRate.rebateAmt > 0))) {
                        if ((bestRate.rebateAmt >= tmpDiff)) {
                            bestRate.rebateAmt = (bestRate.rebateAmt - tmpDiff);
                            tmpDiff = 0;
                        }
                        else {
                            tmpDiff = (tmpDiff - bestRate.rebateAmt);
                            bestRate.rebateAmt = 0;
                        }
                    }
                    // Then the other discount.
                    if ((((tmpDiff > 0) 
                                && (otherDiscIndex >= 0)) 
                                && (bestRate.discounts[otherDiscIndex].getAmount() > 0))) {
                        if ((bestRate.discounts[otherDiscIndex].getAmount() >= tmpDiff)) {
                            bestRate.discounts[otherDiscIndex].setAmount((bestRate.discounts[otherDiscIndex].getAmount() 
                                        - tmpDiff));
                            bestRate.discountAmt = (bestRate.discountAmt - tmpDiff);
                            tmpDiff = 0;
                        }
                        else {
                            // An exhausted other discount is removed from the array: entries
                            // before its index are copied as they are and later ones shift down by
                            // one.
                            bestRate.discountAmt = (bestRate.discountAmt - bestRate.discounts[otherDiscIndex].getAmount());
                            tmpDiff = (tmpDiff - bestRate.discounts[otherDiscIndex].getAmount());
                            Discount[] discArray;
                            int k;
                            // Due to the Earned Discount implementation......
                            if ((bestRate.discounts.Length < 2)) {
                                bestRate.discounts = new Discount[0];
                            }
                            else {
                                discArray = new Discount[(bestRate.discounts.Length - 1)];
                                for (k = 0; (k < otherDiscIndex); k++) {
                                    discArray[k] = bestRate.discounts[k];
                                }
                                for (; (k < discArray.Length); k++) {
                                    discArray[k] = bestRate.discounts[(k + 1)];
                                }
                                bestRate.discounts = discArray;
                            }
                        }
                    }
                    // Any remaining shortfall raises the base.
                    if ((tmpDiff > 0)) {
                        bestRate.baseRateAmt = (bestRate.baseRateAmt + tmpDiff);
                    }
                }
                // Recorded for fillResponse, which reports it as the minimum charge.
                bestRate.minimumCharge = minimumCharge;
            }
        }
        
        /// <summary>
        /// ************************************************************** 
        /// This function calculates the declared charge on the  
        /// shipment.   This is from the function CalcDecValSurchrg()  
        /// of the SasDLLExp library.                                  
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private double calcDeclaredCharge(Weight billedWeight, IntraCanadaRateWorker icw) {
            // Charges declared value above a free amount in whole blocks of the scale's declared
            // value base, each block at the declared value rate, then scales the result by the
            // waiver. Returns 0 when the total declared value is 0 or less.
            long sumPkgDV = 0;
            RateRequest r = icw.request;
            com.priravik.rate.express.Entities.IntraCountryRateScale icrt = icw.icrt;
            string uesd = icw.userEnteredCurrencyCode;
            // After getDimWeight merged packages this loop sees the single merged package, whose
            // declared value is the total.
            for (int i = 0; (i < r.getUserPackages().Length); i++) {
                sumPkgDV = (sumPkgDV 
                            + com.ms.vjsharp.util.Utilities.doubleToLong(r.getUserPackages()[i].getDeclaredValue()));
            }
            if ((sumPkgDV <= 0)) {
                return 0;
            }
            long actualWgt = com.ms.vjsharp.util.Utilities.doubleToLong(billedWeight.getAmount());
            long decValRate = icrt.getDeclaredValueRate();
            long decValBase = icrt.getDeclaredValueBase();
            long lbOverKgAmt = 0;
            long decVal = (actualWgt * lbOverKgAmt);
            decVal = ((decVal + 500) 
                        / 1000);
            // The free amount is at least the scale's declared value base.
            if ((decVal < decValBase)) {
                decVal = decValBase;
            }
            long dollarsOverBase = 0;
            long baseModTemp;
            long basesOver = 0;
            // Blocks round up: declared 750 with a base of 100 is 650 over, 6 full blocks plus a
            // remainder, so 7 blocks; a zero base charges nothing and avoids dividing by zero.
            if (((sumPkgDV > decVal) 
                        && (decValBase != 0))) {
                dollarsOverBase = (sumPkgDV - decVal);
                basesOver = (dollarsOverBase / decValBase);
                baseModTemp = (dollarsOverBase % decValBase);
                if ((baseModTemp > 0)) {
                    basesOver++;
                }
            }
            // 7 blocks at a rate of 50 give 350.
            dollarsOverBase = (basesOver * decValRate);
            // The waiver is divided by 100 first, so a stored 10000 becomes 100 and leaves the
            // charge as it is.
            long adjustmentPct = icrt.getDeclaredValueWaiver();
            adjustmentPct = (adjustmentPct / 100);
            // Otherwise charge × waiver is rescaled from four decimals: a waiver of 5000 becomes
            // 50, and 350 × 50 = 17500 becomes 175 on the default rounding path.
            if ((adjustmentPct != 100)) {
                dollarsOverBase = (dollarsOverBase * adjustmentPct);
                dollarsOverBase = round(dollarsOverBase, ((short)(4)), uesd);
            }
            return dollarsOverBase;
        }
        
        /// <summary>
        /// Determines the Fuel surchrage for the shipment.
        /// This is from the CalcFuelSurcharge function of SASDLL 
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.FuelData calcFuelSurcharge(double baseMinusDiscAndRebate, Weight billedWeight, IntraCanadaRateWorker icw) {
            // Returns the fuel percentage, whether it came fixed from the rate scale, and the fuel
            // charge. An origin country on the fuel table's exclude list yields a zero charge at
            // once; otherwise the scale's fixed percentage, when non-zero, overrides the table
            // percentage.
            RateRequest r = icw.request;
            string originCntry = r.getOrigin().getCountryCode();
            com.priravik.rate.express.Entities.IntraCountryRateScale ic_rs = icw.icrt;
            string uesd = icw.userEnteredCurrencyCode;
            IntraCanadaRater.FuelData fuel = new IntraCanadaRater.FuelData(this);
            // Table percentage for the origin country and meter, read before the exclude check.
            long pctFromTble = getNonFixedPct(originCntry, icw.meterNumber, this._fuel, 'D');
            Fuel_excludeCollection fuel_ax = _fuel.getExcludes();
            java.util.Iterator enumar = fuel_ax.iterator();
            Fuel_exclude fuel_a;
            // The country match ignores case; the returned FuelData keeps percentage 0 and
            // isPctFixed false.
            while (enumar.hasNext()) {
                fuel_a = ((Fuel_exclude)(enumar.next()));
                if ((string.Compare(fuel_a.getExcludeCountry(), originCntry, true) == 0)) {
                    fuel.fuelCharge = 0;
                    return fuel;
                }
            }
            fuel.fuelPercentage = pctFromTble;
            long fuelAmt = 0;
            long fuelWaiver;
            if ((pctFromTble == 0)) {
                fuelAmt = 0;
                fuel.isPctFixed = false;
            }
            // A non-zero scale percentage wins and is flagged as fixed.
            if ((ic_rs.getFuelChargePercent() != 0)) {
                fuel.fuelPercentage = ic_rs.getFuelChargePercent();
                fuel.isPctFixed = true;
            }
            else {
                fuel.fuelPercentage = pctFromTble;
                fuel.isPctFixed = false;
            }
            logger.debug((" Fuel PCT for International used is " 
                            + (fuel.fuelPercentage + "")));
            fuelWaiver = ic_rs.getFuelWaiver();
            // A charge is computed only with a non-zero percentage and waiver; both steps rescale
            // from six decimals.
            if (((fuel.fuelPercentage != 0) 
                        && (fuelWaiver != 0))) {
                // Example on the default rounding path: percentage 1500, base 10000 and waiver
                // 10000 give 15,000,000, then 1500, then 15,000,000 again, then a charge of 1500.
                double fuelWork = (fuel.fuelPercentage * baseMinusDiscAndRebate);
                fuelWork = round(com.ms.vjsharp.util.Utilities.doubleToLong(fuelWork), ((short)(6)), uesd);
                fuelWork = (fuelWork * fuelWaiver);
                fuelAmt = round(com.ms.vjsharp.util.Utilities.doubleToLong(fuelWork), ((short)(6)), uesd);
            }
            else {
                fuelAmt = 0;
            }
            fuel.fuelCharge = fuelAmt;
            return fuel;
        }
        
        /// <summary>
        /// Determines the RateScale that rate lookup is to be based on
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCanadaRater.RateScaleAndRatingLevel getRateScale(string destCountry, Location dest, IntraCanadaRateWorker icw) {
            // Resolves the rate-scale name for the destination by a fixed precedence: meter-level
            // postal range, location id and province, then the Canada-wide postal range, location
            // id and province. It records which level matched in ratingLevel, loads and validates
            // that scale, and fails with code 502 when nothing matches.
            IntraCanadaRater.RateScaleAndRatingLevel rsrl = new IntraCanadaRater.RateScaleAndRatingLevel(this);
            rsrl.ratingLevel = 'X';
            string destCntry = dest.getCountryCode();
            string destZip = dest.getPostalCode();
            string destLocID = dest.getLocationId();
            string destStateCd = dest.getStateOrProvinceCode();
            // Only the first three characters of the location id are used by the location lookups.
            if ((destLocID.Length > 3)) {
                destLocID = destLocID.Substring(0, (3 - 0));
            }
        
            // ******************************************************************
            // Find whether Destination is International,Canada or Puerto Rico
            // ******************************************************************
            rsrl.rateScaleName = this.getRSFromPostalRange(destCntry, destZip, icw);
            // Each lookup is tried only when the one before found no name; null means no match.
            if ((rsrl.rateScaleName == null)) {
                rsrl.rateScaleName = this.getRSFromLocID(destLocID, icw);
                if ((rsrl.rateScaleName == null)) {
                    rsrl.rateScaleName = this.getRSFromProvince(destStateCd, icw);
                    if ((rsrl.rateScaleName == null)) {
                        rsrl.ratingLevel = 'X';
                    }
                    else
                        rsrl.ratingLevel = 'C';
                }
                else
                    rsrl.ratingLevel = 'L';
            }
            else
                rsrl.ratingLevel = 'P';
        
            // ******************************************************************
            // Find whether Destination is in Canada                   
            // ******************************************************************
            if ((rsrl.ratingLevel == 'X')) {
                // The Canada-wide tables are tried only when no meter-level table matched.
                rsrl.rateScaleName = this.getRSFromCAPostalRange(destZip, icw);
                if ((rsrl.rateScaleName == null)) {
                    rsrl.rateScaleName = this.getRSFromCALocID(destLocID, icw);
                    if ((rsrl.rateScaleName == null)) {
                        rsrl.rateScaleName = this.getRSFromCAProvince(destStateCd, icw);
                        if ((rsrl.rateScaleName == null)) {
                            rsrl.ratingLevel = 'X';
                        }
                        else
                            rsrl.ratingLevel = 'c';
                    }
                    else
                        rsrl.ratingLevel = 'l';
                }
                else
                    rsrl.ratingLevel = 'p';
            }
        
            // ******************************************************************
            // Abort if a postal entry in the table could not be found             
            // ******************************************************************
            string meterNbrTmp = icw.meterNumber;
            logger.debug((" The Rating level is:" 
                            + (rsrl.ratingLevel + (" for meterNbr: " + (meterNbrTmp + "")))));
            // 'X' here means no table produced a name, so there is no scale to rate from.
            if ((rsrl.ratingLevel == 'X')) {
                throw new RatingException(502, ("Missing Rating Table"
                                + ("RateScale for internalSvc:"
                                + (icw.internalSvcType + (" is blank, for meterNbr:"
                                + (meterNbrTmp + ""))))));
            }
            // rsrl.rateScaleName stays the base name; only the file opened inside
            // loadRateScaleAndValidate carries the service suffix.
            rsrl.rateScales = this.loadRateScaleAndValidate(rsrl.rateScaleName, icw);
            return rsrl;
        }
        
        /// <summary>
        /// ********************************************************************* 
        /// This function finds a match in a postal table for the given zip
        /// code and returns the rateScaleName value in that table entry.    
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private string getRSFromPostalRange(string destCntry, string destZip, IntraCanadaRateWorker icw) {
            // Looks up the destination postal code in this meter's RSPOSTAL ranges and returns the
            // scale name column for the service type; returns null when the table is null or
            // empty, no range matches, or the chosen column is null.
            bool noDestMatch = false;
            int idx = 0;
            RSPostalService postal = null;
            string rs = null;
            RateRequest r = icw.request;
            // Every lookup rebuilds the list-suffixed meter key the same way the constructor does.
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            postal = ((RSPostalService)(this.util.openTable("RSPOSTAL.tbl", ((java.lang.Class)(typeof(RSPostalServiceDataComponent))), false, 1010, meterNumber)));
            if ((postal == null)) {
                return null;
            }
            RSPostalService_dtlCollection dtlArray = postal.getDetailRecords();
            // An empty table counts as no match.
            if (((postal != null) 
                        && (dtlArray.size() == 0))) {
                return null;
            }
            // A three-character code is padded with "0A0" so it compares against full-length range
            // bounds.
            if ((destZip.Length == 3)) {
                destZip = (destZip + "0A0");
            }
            // The first matching range wins; both bounds are inclusive ordinal comparisons.
            while ((idx < dtlArray.size())) {
                string checkDestZip = dtlArray.get(idx).getBeginningPostalCode();
                string endDestZip = dtlArray.get(idx).getEndPostalCode();
                int cmpr1 = string.CompareOrdinal(destZip, checkDestZip);
                int cmpr2 = string.CompareOrdinal(destZip, endDestZip);
                if (((cmpr1 >= 0) 
                            && (cmpr2 <= 0))) {
                    noDestMatch = true;
                    break;
                }
                else
                    idx++;
            }
            // Columns by service type: 2 Cpk, 6 Ol, 61 Fo, 62 Fp, 66 Fl, 30 Es, 32 Ep, 36 El; 70
            // picks one of four flavored columns; every other type uses P1.
            if ((noDestMatch == true)) {
                switch (icw.internalSvcType) {
                    case 2:
                        rs = dtlArray.get(idx).getCpkRateScaleName();
                        break;
                    case 6:
                        rs = dtlArray.get(idx).getOlRateScaleName();
                        break;
                    case 61:
                        rs = dtlArray.get(idx).getFoRateScaleName();
                        break;
                    case 62:
                        rs = dtlArray.get(idx).getFpRateScaleName();
                        break;
                    case 66:
                        rs = dtlArray.get(idx).getFlRateScaleName();
                        break;
                    case 30:
                        rs = dtlArray.get(idx).getEsRateScaleName();
                        break;
                    case 32:
                        rs = dtlArray.get(idx).getEpRateScaleName();
                        break;
                    case 36:
                        rs = dtlArray.get(idx).getElRateScaleName();
                        break;
                    case 70:
                        // Same flag mapping as appendFlavors, choosing the AA, DA, AD or DD
                        // column.
                        bool aRule = true;
                        bool dropOffRule = ((string.Equals(r.getDropOffType(), "N") 
                                    == aRule) 
                                    == false);
                        bool xSwitch = icw.isHoldAtLocation;
                        if (((dropOffRule 
                                    && (xSwitch != false)) 
                                    == true)) {
                            rs = dtlArray.get(idx).getF1AARateScaleName();
                        }
                        else {
                            if (((dropOffRule == false) 
                                        && (xSwitch != false))) {
                                rs = dtlArray.get(idx).getFlDARateScaleName();
                            }
                            else {
                                if (((dropOffRule 
                                            && (xSwitch == false)) 
                                            == true)) {
                                    rs = dtlArray.get(idx).getFlADRateScaleName();
                                }
                                else {
                                    if (((dropOffRule == false) 
                                                && (xSwitch == false))) {
                                        rs = dtlArray.get(idx).getFlDDRateScaleName();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // This is for Priority Overnight
                        rs = dtlArray.get(idx).getP1RateScaleName();
                        break;
                }
            }
            return rs;
        }
        
        /// <summary>
        /// This function finds a match in a locationId table for the given
        /// locationId and returns the rateScaleName value in that table entry
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private string getRSFromLocID(string destLocID, IntraCanadaRateWorker icw) {
            // Same as getRSFromPostalRange, but matches the three-character destination location
            // id, ignoring case, against this meter's RSLOCID rows.
            bool noDestMatch = false;
            int idx = 0;
            RSLocationIdService locationID = null;
            string rs = null;
            RateRequest r = icw.request;
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            locationID = ((RSLocationIdService)(this.util.openTable("RSLOCID.tbl", ((java.lang.Class)(typeof(RSLocationIdServiceDataComponent))), false, 1009, meterNumber)));
            if ((locationID == null)) {
                return null;
            }
            RSLocationIdService_dtlCollection dtlArray = locationID.getDetailRecords();
            if (((locationID != null) 
                        && (dtlArray.size() == 0))) {
                return null;
            }
            while ((idx < dtlArray.size())) {
                string Locid = dtlArray.get(idx).getLocid();
                // The first matching row wins.
                if (string.Compare(destLocID, Locid, true) == 0) {
                    noDestMatch = true;
                    break;
                }
                else
                    idx++;
            }
            if ((noDestMatch == true)) {
                switch (icw.internalSvcType) {
                    case 2:
                        rs = dtlArray.get(idx).getCpkRateScaleName();
                        break;
                    case 6:
                        rs = dtlArray.get(idx).getOlRateScaleName();
                        break;
                    case 61:
                        rs = dtlArray.get(idx).getFoRateScaleName();
                        break;
                    case 62:
                        rs = dtlArray.get(idx).getFpRateScaleName();
                        break;
                    case 66:
                        rs = dtlArray.get(idx).getFlRateScaleName();
                        break;
                    case 30:
                        rs = dtlArray.get(idx).getEsRateScaleName();
                        break;
                    case 32:
                        rs = dtlArray.get(idx).getEpRateScaleName();
                        break;
                    case 36:
                        rs = dtlArray.get(idx).getElRateScaleName();
                        break;
                    case 70:
                        bool aRule = true;
                        bool dropOffRule = ((string.Equals(r.getDropOffType(), "N") 
                                    == aRule) 
                                    == false);
                        bool xSwitch = icw.isHoldAtLocation;
                        if (((dropOffRule 
                                    && (xSwitch != false)) 
                                    == true)) {
                            rs = dtlArray.get(idx).getF1AARateScaleName();
                        }
                        else {
                            if (((dropOffRule == false) 
                                        && (xSwitch != false))) {
                                rs = dtlArray.get(idx).getFlDARateScaleName();
                            }
                            else {
                                if (((dropOffRule 
                                            && (xSwitch == false)) 
                                            == true)) {
                                    rs = dtlArray.get(idx).getFlADRateScaleName();
                                }
                                else {
                                    if (((dropOffRule == false) 
                                                && (xSwitch == false))) {
                                        rs = dtlArray.get(idx).getFlDDRateScaleName();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // This is for Priority Overnight
                        rs = dtlArray.get(idx).getP1RateScaleName();
                        break;
                }
            }
            return rs;
        }
        
        /// <summary>
        /// This function finds a match in a Proivince table for the given
        /// stateCode and returns the rateScaleName value in that table entry
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private string getRSFromProvince(string destStateCd, IntraCanadaRateWorker icw) {
            // Matches the destination province code, ignoring case, against this meter's RSPROV
            // rows and keeps the matching row in _rsProvinceDetail.
            RSProvinceService prvnc = null;
            string rs = null;
            RateRequest r = icw.request;
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            prvnc = ((RSProvinceService)(this.util.openTable("RSPROV.tbl", ((java.lang.Class)(typeof(RSProvinceServiceDataComponent))), false, 1011, meterNumber)));
            if ((prvnc == null)) {
                return null;
            }
            RSProvinceService_dtlCollection dtlArray = prvnc.getDetailRecords();
            if (((prvnc != null) 
                        && (dtlArray.size() == 0))) {
                return null;
            }
            bool noDestMatch = false;
            int index = 0;
            string province = null;
            while ((index < dtlArray.size())) {
                province = dtlArray.get(index).getProvinceCode();
                if (string.Compare(destStateCd, province, true) == 0) {
                    noDestMatch = true;
                    // Stored only on a match; a request with no match leaves the previous
                    // request's row in place.
                    this._rsProvinceDetail = dtlArray.get(index);
                    break;
                }
                index++;
            }
            if ((noDestMatch == true)) {
                switch (icw.internalSvcType) {
                    case 2:
                        rs = dtlArray.get(index).getCpkRateScaleName();
                        break;
                    case 6:
                        rs = dtlArray.get(index).getOlRateScaleName();
                        break;
                    case 61:
                        rs = dtlArray.get(index).getFoRateScaleName();
                        break;
                    case 62:
                        rs = dtlArray.get(index).getFpRateScaleName();
                        break;
                    case 66:
                        rs = dtlArray.get(index).getFlRateScaleName();
                        break;
                    case 30:
                        rs = dtlArray.get(index).getEsRateScaleName();
                        break;
                    case 32:
                        rs = dtlArray.get(index).getEpRateScaleName();
                        break;
                    case 36:
                        rs = dtlArray.get(index).getElRateScaleName();
                        break;
                    case 70:
                        bool aRule = true;
                        bool dropOffRule = ((string.Equals(r.getDropOffType(), "N") 
                                    == aRule) 
                                    == false);
                        bool xSwitch = icw.isHoldAtLocation;
                        if (((dropOffRule 
                                    && (xSwitch != false)) 
                                    == true)) {
                            rs = dtlArray.get(index).getF1AARateScaleName();
                        }
                        else {
                            if (((dropOffRule == false) 
                                        && (xSwitch != false))) {
                                rs = dtlArray.get(index).getFlDARateScaleName();
                            }
                            else {
                                if (((dropOffRule 
                                            && (xSwitch == false)) 
                                            == true)) {
                                    rs = dtlArray.get(index).getFlADRateScaleName();
                                }
                                else {
                                    if (((dropOffRule == false) 
                                                && (xSwitch == false))) {
                                        rs = dtlArray.get(index).getFlDDRateScaleName();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // This is for Priority Overnight
                        rs = dtlArray.get(index).getP1RateScaleName();
                        break;
                }
            }
            return rs;
        }
        
        /// <summary>
        /// This function finds a match in a postal table for the given zip
        /// code and returns the rateScaleName value in that table entry.  
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private string getRSFromCAPostalRange(string destZip, IntraCanadaRateWorker icw) {
            // Searches the Canada-wide CAPOSTAL ranges. Unlike the meter-level lookups, a matching
            // range whose column for the service is null or empty does not end the search:
            // scanning resumes with the next row.
            PostalServiceTable caPostal = null;
            RateRequest r = icw.request;
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            caPostal = ((PostalServiceTable)(this.util.openTable("CAPOSTAL.tbl", ((java.lang.Class)(typeof(PostalServiceTableDataComponent))), false, 1008, meterNumber)));
            if ((caPostal == null)) {
                return null;
            }
            PostalServiceTable_dtlCollection dtlArray = caPostal.getDetailRecords();
            if (((caPostal != null) 
                        && (dtlArray.size() == 0))) {
                return null;
            }
            if ((destZip.Length == 3)) {
                destZip = (destZip + "0A0");
            }
            string checkDestZip = null;
            string endDestZip = null;
            int cmpr1;
            int cmpr2;
            int indexCA = -1;
            bool somethingNotFound = false;
            string rs = null;
            // Each pass resumes just after the last matching row; the loop ends when a non-empty
            // name is found or no further row matches.
            while ((somethingNotFound == false)) {
                indexCA++;
                for (; (indexCA < dtlArray.size()); indexCA++) {
                    checkDestZip = dtlArray.get(indexCA).getBeginningPostalCode();
                    endDestZip = dtlArray.get(indexCA).getEndPostalCode();
                    cmpr1 = string.CompareOrdinal(destZip, checkDestZip);
                    cmpr2 = string.CompareOrdinal(destZip, endDestZip);
                    if (((cmpr1 >= 0) 
                                && (cmpr2 <= 0))) {
                        somethingNotFound = true;
                        break;
                    }
                }
                if ((somethingNotFound == true)) {
                    switch (icw.internalSvcType) {
                        case 2:
                            rs = dtlArray.get(indexCA).getCpkRateScaleName();
                            break;
                        case 6:
                            rs = dtlArray.get(indexCA).getOlRateScaleName();
                            break;
                        case 61:
                            rs = dtlArray.get(indexCA).getFoRateScaleName();
                            break;
                        case 62:
                            rs = dtlArray.get(indexCA).getFpRateScaleName();
                            break;
                        case 66:
                            rs = dtlArray.get(indexCA).getFlRateScaleName();
                            break;
                        case 30:
                            rs = dtlArray.get(indexCA).getEsRateScaleName();
                            break;
                        case 32:
                            rs = dtlArray.get(indexCA).getEpRateScaleName();
                            break;
                        case 36:
                            rs = dtlArray.get(indexCA).getElRateScaleName();
                            break;
                        case 70:
                            bool aRule = true;
                            bool dropOffRule = ((string.Equals(r.getDropOffType(), "N") 
                                        == aRule) 
                                        == false);
                            bool xSwitch = icw.isHoldAtLocation;
                            if (((dropOffRule 
                                        && (xSwitch != false)) 
                                        == true)) {
                                rs = dtlArray.get(indexCA).getF1AARateScaleName();
                            }
                            else {
                                if (((dropOffRule == false) 
                                            && (xSwitch != false))) {
                                    rs = dtlArray.get(indexCA).getFlDARateScaleName();
                                }
                                else {
                                    if (((dropOffRule 
                                                && (xSwitch == false)) 
                                                == true)) {
                                        rs = dtlArray.get(indexCA).getFlADRateScaleName();
                                    }
                                    else {
                                        if (((dropOffRule == false) 
                                                    && (xSwitch == false))) {
                                            rs = dtlArray.get(indexCA).getFlDDRateScaleName();
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // This is for Priority Overnight
                            rs = dtlArray.get(indexCA).getP1RateScaleName();
                            break;
                    }
                }
                else {
                    break;
                }
                // Example: rows 0 and 3 both cover the code and row 0's column is empty, so the
                // scan resumes at row 1 and returns row 3's name.
                if ((((rs == null) 
                            || (rs.Length == 0)) 
                            == true)) {
                    somethingNotFound = false;
                }
            }
            // An empty name left from the last match becomes null, so getRateScale moves on to the
            // next lookup.
            if ((((rs != null) 
                        && (rs.Length == 0)) 
                        == true)) {
                rs = null;
            }
            return rs;
        }
        
        /// <summary>
        /// This function finds a match in a locationId table for the given
        /// locationId and returns the rateScaleName value in that table entry
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private string getRSFromCALocID(string destLocID, IntraCanadaRateWorker icw) {
            // Matches the location id, ignoring case, against the Canada-wide CALOCID rows,
            // keeping the opened table in _locIdTbl.
            RateRequest r = icw.request;
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            // Reopened on every call, so _locIdTbl always holds the latest table.
            this._locIdTbl = ((PriravikLocationIdServiceTable)(this.util.openTable("CALOCID.tbl", ((java.lang.Class)(typeof(PriravikLocationIdServiceTableDataComponent))), false, 1007, meterNumber)));
            if ((this._locIdTbl == null)) {
                return null;
            }
            PriravikLocationIdServiceTable_dtlCollection dtlArray = this._locIdTbl.getDetailRecords();
            if (((this._locIdTbl != null) 
                        && (dtlArray.size() == 0))) {
                return null;
            }
            bool noDestMatch = false;
            int index = 0;
            string Locid = null;
            for (; (index < dtlArray.size()); index++) {
                Locid = dtlArray.get(index).getLocid();
                if (string.Compare(destLocID, Locid, true) == 0) {
                    noDestMatch = true;
                    break;
                }
            }
            string rs = null;
            if ((noDestMatch == true)) {
                switch (icw.internalSvcType) {
                    case 2:
                        rs = dtlArray.get(index).getCpkRateScaleName();
                        break;
                    case 6:
                        rs = dtlArray.get(index).getOlRateScaleName();
                        break;
                    case 61:
                        rs = dtlArray.get(index).getFoRateScaleName();
                        break;
                    case 62:
                        rs = dtlArray.get(index).getFpRateScaleName();
                        break;
                    case 66:
                        rs = dtlArray.get(index).getFlRateScaleName();
                        break;
                    case 30:
                        rs = dtlArray.get(index).getEsRateScaleName();
                        break;
                    case 32:
                        rs = dtlArray.get(index).getEpRateScaleName();
                        break;
                    case 36:
                        rs = dtlArray.get(index).getElRateScaleName();
                        break;
                    case 70:
                        bool aRule = true;
                        bool dropOffRule = ((string.Equals(r.getDropOffType(), "N") 
                                    == aRule) 
                                    == false);
                        bool xSwitch = icw.isHoldAtLocation;
                        if (((dropOffRule 
                                    && (xSwitch != false)) 
                                    == true)) {
                            rs = dtlArray.get(index).getF1AARateScaleName();
                        }
                        else {
                            if (((dropOffRule == false) 
                                        && (xSwitch != false))) {
                                rs = dtlArray.get(index).getFlDARateScaleName();
                            }
                            else {
                                if (((dropOffRule 
                                            && (xSwitch == false)) 
                                            == true)) {
                                    rs = dtlArray.get(index).getFlADRateScaleName();
                                }
                                else {
                                    if (((dropOffRule == false) 
                                                && (xSwitch == false))) {
                                        rs = dtlArray.get(index).getFlDDRateScaleName();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // This is for Priority Overnight
                        rs = dtlArray.get(index).getP1RateScaleName();
                        break;
                }
            }
            return rs;
        }
        
        /// <summary>
        /// This function finds a match in a Proivince table for the given
        /// stateCode and returns the rateScaleName value in that table entry
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private string getRSFromCAProvince(string destStateCd, IntraCanadaRateWorker icw) {
            // Matches the province, ignoring case, against the Canada-wide CAPROV rows, keeping
            // the table in _prvncTbl and the matched row in _provinceDetail.
            RateRequest r = icw.request;
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            // The table stored here is the one getHstPct falls back to if its own open throws.
            this._prvncTbl = ((ProvinceServiceTable)(this.util.openTable("CAPROV.tbl", ((java.lang.Class)(typeof(ProvinceServiceTableDataComponent))), false, 1006, meterNumber)));
            if ((this._prvncTbl == null)) {
                return null;
            }
            ProvinceServiceTable_dtlCollection dtlArray = this._prvncTbl.getDetailRecords();
            if (((this._prvncTbl != null) 
                        && (dtlArray.size() == 0))) {
                return null;
            }
            bool noDestMatch = false;
            int index = 0;
            string province = null;
            for (; (index < dtlArray.size()); index++) {
                province = dtlArray.get(index).getProvinceCode();
                if (string.Compare(destStateCd, province, true) == 0) {
                    noDestMatch = true;
                    this._provinceDetail = dtlArray.get(index);
                    break;
                }
            }
            string rs = null;
            if ((noDestMatch == true)) {
                switch (icw.internalSvcType) {
                    case 2:
                        rs = dtlArray.get(index).getCpkRateScaleName();
                        break;
                    case 6:
                        rs = dtlArray.get(index).getOlRateScaleName();
                        break;
                    case 61:
                        rs = dtlArray.get(index).getFoRateScaleName();
                        break;
                    case 62:
                        rs = dtlArray.get(index).getFpRateScaleName();
                        break;
                    case 66:
                        rs = dtlArray.get(index).getFlRateScaleName();
                        break;
                    case 30:
                        rs = dtlArray.get(index).getEsRateScaleName();
                        break;
                    case 32:
                        rs = dtlArray.get(index).getEpRateScaleName();
                        break;
                    case 36:
                        rs = dtlArray.get(index).getElRateScaleName();
                        break;
                    case 70:
                        bool aRule = true;
                        bool dropOffRule = ((string.Equals(r.getDropOffType(), "N") 
                                    == aRule) 
                                    == false);
                        bool xSwitch = icw.isHoldAtLocation;
                        if (((dropOffRule 
                                    && (xSwitch != false)) 
                                    == true)) {
                            rs = dtlArray.get(index).getF1AARateScaleName();
                        }
                        else {
                            if (((dropOffRule == false) 
                                        && (xSwitch != false))) {
                                rs = dtlArray.get(index).getFlDARateScaleName();
                            }
                            else {
                                if (((dropOffRule 
                                            && (xSwitch == false)) 
                                            == true)) {
                                    rs = dtlArray.get(index).getFlADRateScaleName();
                                }
                                else {
                                    if (((dropOffRule == false) 
                                                && (xSwitch == false))) {
                                        rs = dtlArray.get(index).getFlDDRateScaleName();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // This is for Priority Overnight
                        rs = dtlArray.get(index).getP1RateScaleName();
                        break;
                }
            }
            return rs;
        }
        
        /// <summary>
        /// This function takes the rateScaleName passed in and appends the
        /// internalSvcType to it and possibly other meaningful flavors.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private com.priravik.rate.express.Entities.IntraCountryRateScale loadRateScaleAndValidate(string rateScaleName, IntraCanadaRateWorker icw) {
            // Opens the scale file named by the base name plus a service suffix and checks ship
            // date, account and currency against it. For most services the suffix is the two-digit
            // type written twice (1 gives 0101); for service 70 it is 70 followed by a flavor such
            // as DD.
            int svcType = icw.internalSvcType;
            java.lang.StringBuffer svc = new java.lang.StringBuffer("00");
            string svcTypeText = System.Convert.ToString(svcType);
            RateRequest r = icw.request;
            // One digit is zero-padded into "0d", two digits replace the buffer, and types with
            // three or more digits fail with code 200.
            switch (svcTypeText.Length) {
                case 1:
                    svc.setCharAt(1, svcTypeText[0]);
                    break;
                case 2:
                    svc.replace(0, 2, svcTypeText);
                    break;
                default:
                    throw new RatingException(200, "Invalid service.");
            }
            if ((svcType != 70)) {
                // StringBuffer.append(svc) appends the buffer's own text, doubling it.
                svc.append(svc);
            }
            string strtRTScale = rateScaleName;
            // A base name with service 1 becomes that name followed by 0101.
            rateScaleName = (rateScaleName + svc.ToString());
            // Service 70 is not doubled; appendFlavors adds the two-letter flavor instead.
            if ((svcType == 70)) {
                rateScaleName = this.appendFlavors(rateScaleName, icw);
            }
            com.priravik.rate.express.Entities.IntraCountryRateScale result = null;
            string mNum = this.util.getMeterNumber();
            if (this.isListRate) {
                mNum = (mNum + "_list");
            }
            // Opened with the list-suffixed meter for list rates; the ".tbl" extension is added
            // here.
            result = ((com.priravik.rate.express.Entities.IntraCountryRateScale)(this.util.openTable((rateScaleName + ".tbl"), ((java.lang.Class)(typeof(IntraCountryRateScaleDataComponent)))
                                , true, 502, mNum)));
            rateScaleName = strtRTScale;
            string rtScaleDtStart = result.getStartDate();
            string rtScaleDtEnd = result.getEndDate();
            string sDate = r.getShipDate();
            // A ship date before the scale's start fails with 504 and one after its end with 503;
            // dates compare as ordinal strings.
            if ((string.CompareOrdinal(rtScaleDtStart, sDate) > 0)) {
                throw new RatingException(504, ("Early rate in rate table"
                                + (" Ship Date ["
                                + (sDate + ("] is earlier than ["
                                + (rtScaleDtStart + "]"))))));
            }
            if ((string.CompareOrdinal(rtScaleDtEnd, sDate) < 0)) {
                throw new RatingException(503, ("Rate Expired Date in Rate Table"
                                + ("Detailed Message: Ship Date ["
                                + (sDate + ("] is older than ["
                                + (rtScaleDtEnd + "]"))))));
            }
            // Non-list requests must carry exactly the scale's account number.
            if (((this.isListRate == false) 
                        && (string.Equals(r.getShipperAccountNumber(), result.getAccountNumber()) == false))) {
                throw new RatingException(201, ("Account Number is missing or invalid."
                                + (" Invalid Account number ["
                                + (r.getShipperAccountNumber() + "]"))));
            }
            string currTy = r.getCurrencyCode();
            // The request currency must match the scale's, ignoring case.
            if ((string.Compare(currTy, result.getCurrencyCode(), true) != 0)) {
                throw new RatingException(506, ("Currency Mismatch"
                                + ("Detailed Message: Invalid Currency ["
                                + (currTy + "]"))));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private void validateRequest(IntraCanadaRateWorker icw) {
            // Checks the ship date against the customer's range, the account number and NATB
            // permission, and normalizes the drop-off type for later steps.
            RateRequest r = icw.request;
            // Used only in the error messages below.
            string meterNbrTmp = System.Convert.ToString(com.priravik.rate.util.Text.parseLong(r.getMeterNumber()));
            string sDate = r.getShipDate();
            // A ship date outside the customer's date range fails with 504 (too early) or 503 (too
            // late).
            if ((string.CompareOrdinal(sDate, _cust.getStartDate()) < 0)) {
                throw new RatingException(504, ("Early rate in rate table"
                                + ("MeterNbr:"
                                + (meterNbrTmp + " Error: shipDate is earlier than date in cust Object"))));
            }
            if ((string.CompareOrdinal(sDate, _cust.getEndDate()) > 0)) {
                throw new RatingException(503, ("Rate Expired Date in Rate Table"
                                + ("MeterNbr:"
                                + (meterNbrTmp + " Error: shipDate is later than date in cust Object"))));
            }
            if ((this.isListRate == false)) {
                // The account check is skipped for list rates and when both the account and meter
                // equal the fixed values shown.
                if ((string.Equals(r.getShipperAccountNumber(), "999999999") == false) 
                            || (string.Equals(r.getMeterNumber(), "9999999") == false)) {
                    if ((string.CompareOrdinal(r.getShipperAccountNumber(), _cust.getAccountNumber()) != 0)) {
                        throw new RatingException(201, "Account Number is missing or invalid.");
                    }
                }
            }
            string customerFlags = _cust.getFlags();
            bool isNATB = icw.isNATB;
            // NATB needs a fourth customer flag of 'Y'; a null or too short flag string counts as
            // not allowed.
            if ((isNATB 
                        && (customerFlags == null || customerFlags.Length < 4 || customerFlags[3] != 'Y'))) {
                throw new RatingException(508, ("NATB not Allowed"
                                + ("MeterNbr:"
                                + (meterNbrTmp + " Error: NATB is not enabled for this account"))));
            }
            string ratingCurrency = _cust.getRatingCurrency();
            if ((isNATB == false) 
                        && (string.CompareOrdinal(_cust.getRatingCurrency(), ratingCurrency) != 0)) {
                throw new RatingException(506, "Currency Mismatch");
            }
            // A null drop-off type becomes "N".
            if ((r.getDropOffType() == null)) {
                r.setDropOffType("N");
            }
            // Values other than Y or N, in any case, are parsed as numbers: 4 or more becomes "Y",
            // anything less "N"; a lower-case y or n is left as given.
            if ((string.Compare("Y", r.getDropOffType(), true) != 0) 
                        && (string.Compare("N", r.getDropOffType(), true) != 0)) {
                int dh = com.priravik.rate.util.Text.parseInt(r.getDropOffType());
                if ((dh >= 4)) {
                    r.setDropOffType("Y");
                }
                else {
                    r.setDropOffType("N");
                }
            }
        }
        
        /// <summary>
        /// Returns the destination province's HST percentage from CAPROV when that province is
        /// HST-eligible, otherwise 0; a null province code also gives 0.
        /// </summary>
        private long getHstPct(com.priravik.rate.service.DataAccessHelper dah, IntraCanadaRateWorker icw) {
            string prov = icw.request.getDestination().getStateOrProvinceCode();
            if ((prov == null)) {
                logger.debug("Can't get hst percentage because province code is null");
                return (0);
            }
            string meterNumber = this.util.getMeterNumber();
            if (this.isListRate) {
                meterNumber = (meterNumber + "_list");
            }
            // A failed open is ignored; _prvncTbl then keeps any table stored by an earlier call,
            // possibly null.
            try {
                _prvncTbl = ((ProvinceServiceTable)(this.util.openTable("CAPROV.tbl", ((java.lang.Class)(typeof(ProvinceServiceTableDataComponent))), false, 1006, meterNumber)));
            }
            catch (RatingException) {
            }
            if ((_prvncTbl == null)) {
                return 0;
            }
            ProvinceServiceTable_dtlCollection dtlArray = _prvncTbl.getDetailRecords();
            if (((_prvncTbl != null) 
                        && (dtlArray.size() == 0))) {
                return 0;
            }
            // The first matching province decides; a match without 'Y' ends the search and returns
            // 0.
            for (int i = 0; (i < dtlArray.size()); i++) {
                ProvinceServiceTable_dtl dtl = dtlArray.get(i);
                if (string.Compare(dtl.getProvinceCode(), prov, true) == 0) {
                    if ((dtl.getHstEligibleFlag() == 'Y')) {
                        return dtl.getHstPercentage();
                    }
                    break;
                }
            }
            return (0);
        }
        
        /// <summary>
        /// Result of calcFuelSurcharge; getFuelSurcharge copies its percentage and fixed flag to
        /// the worker and turns the charge into surcharge 24.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32)]
        public class FuelData {
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public Surcharge surFuel;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public long fuelPercentage;
            
            /// <summary>
            /// Amount in the same scale as the rate it was computed from.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public double fuelCharge;
            
            /// <summary>
            /// True when the percentage came from the rate scale rather than the fuel table.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public bool isPctFixed;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private IntraCanadaRater outer;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public FuelData(IntraCanadaRater outer) {
                this.outer = outer;
                this.surFuel = null;
                this.fuelPercentage = 0;
                this.fuelCharge = 0;
                this.isPctFixed = false;
            }
        }
        
        /// <summary>
        /// Result of getRateScale: the base scale name, the lookup level that matched and the
        /// loaded scale. The courier-pak weight fields are set only by getRate before bumpService.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute]
        public class RateScaleAndRatingLevel {
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public string rateScaleName;
            
            /// <summary>
            /// 'P', 'L' and 'C' for meter-level postal, location and province matches, lower case
            /// for the Canada-wide ones, and 'X' before any match.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public char ratingLevel;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public com.priravik.rate.express.Entities.IntraCountryRateScale rateScales;
            
            /// <summary>
            /// Left at its default until getRate sets it to 20 for services 2 and 62.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long cpkWeightAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public int cpkWeightType;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private IntraCanadaRater outer;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public RateScaleAndRatingLevel(IntraCanadaRater outer) {
                this.outer = outer;
            }
        }
        
        /// <summary>
        /// Holds the primary and optional alternate price for one request, plus the two candidate
        /// minimums; getBestRate reads it to pick the winner.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32)]
        public class PrimaryAlternateRate {
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public IntraCanadaRater.RateData primaryRate;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public IntraCanadaRater.RateData altRate;
            
            /// <summary>
            /// Set by getCourierPAKRate and replaced by the zoned minimum when discount tables
            /// apply.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long minimumChargeAmt;
            
            /// <summary>
            /// Earned-discount minimum, used last in getBestRate's precedence.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long edMinimumChargeAmt;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private IntraCanadaRater outer;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public PrimaryAlternateRate(IntraCanadaRater outer) {
                this.outer = outer;
                this.primaryRate = null;
                this.altRate = null;
            }
        }
        
        /// <summary>
        /// One candidate price: base, total discount and rebate, how weight and discount were
        /// derived, the minimum applied, and the individual discounts that make up discountAmt.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32)]
        public class RateData {
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public double baseRateAmt;
            
            /// <summary>
            /// Equals the sum of the discounts added through addDiscount; applyMinimumCharge lowers
            /// both together.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public double discountAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public double rebateAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public int weightMethod;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public int discountMethod;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public double minimumCharge;
            
            /// <summary>
            /// Starts empty; applyMinimumCharge may shrink it again.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public Discount[] discounts;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private IntraCanadaRater outer;
            
            /// <summary>
            /// Appends a discount and adds its amount to discountAmt; the first discount sets
            /// discountAmt outright.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public virtual void addDiscount(double amount, string type, double percent) {
                // The constructor sets discounts to an empty array, so Length can be read without
                // a null check.
                if ((discounts.Length < 1)) {
                    this.discounts = new Discount[1];
                    this.discounts[0] = new Discount(amount, type, percent);
                    this.discountAmt = amount;
                }
                else {
                    Discount[] dNew;
                    dNew = new Discount[(discounts.Length + 1)];
                    java.lang.System.arraycopy(discounts, 0, dNew, 0, discounts.Length);
                    dNew[(dNew.Length - 1)] = new Discount(amount, type, percent);
                    this.discounts = dNew;
                    this.discountAmt = (this.discountAmt + amount);
                }
            }
            
            /// <summary>
            /// A null discount is ignored.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public virtual void addDiscount(Discount d) {
                if ((d != null)) {
                    if ((discounts.Length < 1)) {
                        this.discounts = new Discount[1];
                        this.discounts[0] = d;
                        this.discountAmt = d.getAmount();
                    }
                    else {
                        Discount[] dNew;
                        dNew = new Discount[(discounts.Length + 1)];
                        java.lang.System.arraycopy(discounts, 0, dNew, 0, discounts.Length);
                        dNew[(dNew.Length - 1)] = d;
                        this.discounts = dNew;
                        this.discountAmt = (this.discountAmt + d.getAmount());
                    }
                }
            }
            
            /// <summary>
            /// Every RateData starts with an empty discount list and zero amounts.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public RateData(IntraCanadaRater outer) {
                this.outer = outer;
                this.discounts = new Discount[0];
            }
        }
        
        /// <summary>
        /// Values from one discount-table lookup plus the discount and rebate computed from them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute]
        public class DiscountRebate {
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long dollarDiscountAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long dollarRebateAmt;
            
            /// <summary>
            /// Percent fields are long multipliers used with round's six-decimal rescaling.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long percentDiscountAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long percentRebateAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long discountWeightMinimumAmt;
            
            /// <summary>
            /// Zoned minimum from the discount row; getDiscountAndRebate copies it to the rate's
            /// minimum charge.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public long zonedMinimumAmt;
            
            /// <summary>
            /// Filled by getPercentDiscount or getUnitDiscount and compared with the dollar
            /// discount in getDiscountAndRebate.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public double tmpDiscountAmt;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public double tmpRebateAmt;

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private IntraCanadaRater outer;
            
            [com.ms.vjsharp.cor.JavaFlags(0)]
            public DiscountRebate(IntraCanadaRater outer) {
                this.outer = outer;
            }
        }
    }
}
