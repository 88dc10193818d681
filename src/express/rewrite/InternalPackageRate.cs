/*
 * Holds one package's rating state on top of the shared package-rate fields and works out the
 * weight it is billed on. calcBillingWeight is the entry point. It seeds the billing weight from
 * the user package and may raise it to a customer minimum for box or tube packaging. It then
 * dispatches on the rate's transType to the domestic, intra-country, international or Smartpost
 * rounding, and finally picks the largest of actual, dimensional and oversize weight and records
 * weightMethod. The private converters write into the shared user package (its dimensions, weight
 * and overSize flag), so a package rated twice sees the changes from the first pass.
 * calcNetFreight totals the discounts, the copy constructor copies a rate's charges, and compareTo
 * orders rates by their special services.
 */
namespace com.priravik.rate.express.rewrite {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfacesAttribute("1;java/lang/Comparable;")]
    public class InternalPackageRate : com.priravik.rate.service.@internal.PackageRate, java.lang.Comparable {
        
        private const long serialVersionUID = 1L;
        
        /// <summary>
        /// The user package being rated; the rate reads its weight, dimensions, special services
        /// and package count, and several steps write back into it.
        /// </summary>
        public com.priravik.rate.service.@internal.UserPackage up;
        
        /// <summary>
        /// Copy of the billing weight taken after the final pick in calcBillingWeight, so later
        /// in-place changes to billingWeight do not reach it.
        /// </summary>
        public com.priravik.rate.service.@internal.Weight ratedWeight;
        
        /// <summary>
        /// Copy of the billing weight taken after MBW and the transType rounding but before the
        /// dimensional and oversize comparison.
        /// </summary>
        public com.priravik.rate.service.@internal.Weight userWeight;
        
        /// <summary>
        /// Converted weight as it stood before weight-break rounding. Only the intra-Canada and
        /// international paths set it, and each call overwrites it, so when a dimensional weight is
        /// also rounded it ends up holding the converted dimensional weight.
        /// </summary>
        private com.priravik.rate.service.@internal.Weight unRoundedRatedWeight;
        
        /// <summary>
        /// internalId and bundleNumber are carried over by the copy constructor; bundleNumber also
        /// appears in the ToString output.
        /// </summary>
        public int internalId;
        
        public int bundleNumber;
        
        // The code names no code to ignore.
        private static readonly int[] codesToIgnoreForMulitplier = new int[0];
        
        /// <summary>
        /// Stays the empty Weight set by init unless a rate with transType 'M', 'C' or 'I' has run
        /// calcBillingWeight.
        /// </summary>
        public virtual com.priravik.rate.service.@internal.Weight getUnRoundedRatedWeight() {
            return unRoundedRatedWeight;
        }
        
        /// <summary>
        /// Gives every inherited and local field an empty default so none is left null: zero
        /// charges, empty discount and surcharge arrays, pound weights and inch dimensions of zero.
        /// It also replaces up with a fresh package, which is why the constructors assign their own
        /// package only after calling it.
        /// </summary>
        private void init() {
            this.baseCharge = 0L;
            this.billingWeight = new com.priravik.rate.service.@internal.Weight();
            this.billingWeight.unitOfMeasure = "LBS";
            this.dimWeight = new com.priravik.rate.service.@internal.Weight();
            this.dimWeight.unitOfMeasure = "LBS";
            this.discounts = new com.priravik.rate.service.@internal.Discount[0];
            this.id = "";
            this.minChargeCode = "";
            this.overSizeWeight = new com.priravik.rate.service.@internal.Weight();
            this.overSizeWeight.unitOfMeasure = "LBS";
            this.rebate = 0L;
            this.surcharges = new com.priravik.rate.service.@internal.Surcharge[0];
            this.weightMethod = "";
            this.ratedWeight = new com.priravik.rate.service.@internal.Weight();
            this.userWeight = new com.priravik.rate.service.@internal.Weight();
            this.up = new com.priravik.rate.service.@internal.UserPackage();
            this.up.weight = new com.priravik.rate.service.@internal.Weight();
            this.up.weight.amount = 0L;
            this.up.weight.unitOfMeasure = "LBS";
            this.up.dimension = new com.priravik.rate.service.@internal.Dimension();
            this.up.dimension.unitOfMeasure = "IN";
            this.up.dimension.height = 0;
            this.up.dimension.width = 0;
            this.up.dimension.length = 0;
            this.internalId = 0;
            this.rateMethod = "";
            this.unRoundedRatedWeight = new com.priravik.rate.service.@internal.Weight();
        }
        
        /// <summary>
        /// Takes the package by reference and reuses its id as the rate id.
        /// </summary>
        public InternalPackageRate(com.priravik.rate.service.@internal.UserPackage userPackage) {
            this.up = null;
            this.ratedWeight = null;
            this.userWeight = null;
            this.unRoundedRatedWeight = null;
            this.internalId = 0;
            this.bundleNumber = 0;
            this.init();
            this.up = userPackage;
            this.id = this.up.id;
        }
        
        public InternalPackageRate() {
            this.up = null;
            this.ratedWeight = null;
            this.userWeight = null;
            this.unRoundedRatedWeight = null;
            this.internalId = 0;
            this.bundleNumber = 0;
            this.init();
        }
        
        /// <summary>
        /// Copies another rate. The user package is shared by reference, while weights, discounts
        /// and surcharges get new objects, so changing the copy's charges leaves the source alone.
        /// A null discount or surcharge array in the source leaves the empty array set by init.
        /// </summary>
        public InternalPackageRate(com.priravik.rate.express.rewrite.InternalPackageRate pr) {
            this.up = null;
            this.ratedWeight = null;
            this.userWeight = null;
            this.unRoundedRatedWeight = null;
            this.internalId = 0;
            this.bundleNumber = 0;
            this.init();
            this.up = pr.up;
            this.baseCharge = pr.baseCharge;
            this.billingWeight = new com.priravik.rate.service.@internal.Weight(pr.billingWeight);
            this.ratedWeight = new com.priravik.rate.service.@internal.Weight(pr.ratedWeight);
            this.userWeight = new com.priravik.rate.service.@internal.Weight(pr.userWeight);
            this.dimWeight = new com.priravik.rate.service.@internal.Weight(pr.dimWeight);
            int i;
            int j;
            object sourceSurcharge;
            com.priravik.rate.service.@internal.DasSurcharge dasCopy;
            if ((pr.discounts != null)) {
                this.discounts = new com.priravik.rate.service.@internal.Discount[pr.discounts.Length];
                for (i = 0; (i < pr.discounts.Length); i = (i + 1)) {
                    this.discounts[i] = new com.priravik.rate.service.@internal.Discount();
                    this.discounts[i].amount = pr.discounts[i].amount;
                    this.discounts[i].currencyCode = pr.discounts[i].currencyCode;
                    this.discounts[i].percent = pr.discounts[i].percent;
                    this.discounts[i].type = pr.discounts[i].type;
                }
            }
            this.id = pr.id;
            this.minChargeCode = pr.minChargeCode;
            this.minimumCharge = pr.minimumCharge;
            this.netCharge = pr.netCharge;
            this.netFreight = pr.netFreight;
            this.overSizeWeight = new com.priravik.rate.service.@internal.Weight(pr.overSizeWeight);
            this.rebate = pr.rebate;
            // A DasSurcharge keeps its type along with its tier and residential values; any other
            // surcharge is rebuilt as a plain Surcharge with only the four common fields copied.
            if ((pr.surcharges != null)) {
                this.surcharges = new com.priravik.rate.service.@internal.Surcharge[pr.surcharges.Length];
                for (j = 0; (j < pr.surcharges.Length); j = (j + 1)) {
                    sourceSurcharge = pr.surcharges[j];
                    if (java.lang.Class.FromType(typeof(com.priravik.rate.service.@internal.DasSurcharge)).isInstance(sourceSurcharge)) {
                        dasCopy = new com.priravik.rate.service.@internal.DasSurcharge();
                        dasCopy.tier = ((com.priravik.rate.service.@internal.DasSurcharge)(sourceSurcharge)).tier;
                        dasCopy.residential = ((com.priravik.rate.service.@internal.DasSurcharge)(sourceSurcharge)).residential;
                        this.surcharges[j] = dasCopy;
                    }
                    else {
                        this.surcharges[j] = new com.priravik.rate.service.@internal.Surcharge();
                    }
                    this.surcharges[j].amount = pr.surcharges[j].amount;
                    this.surcharges[j].code = pr.surcharges[j].code;
                    this.surcharges[j].description = pr.surcharges[j].description;
                    this.surcharges[j].capped = pr.surcharges[j].capped;
                }
            }
            this.totalFreightDiscount = pr.totalFreightDiscount;
            this.weightMethod = pr.weightMethod;
            this.bundleNumber = pr.bundleNumber;
            this.internalId = pr.internalId;
            this.rateMethod = pr.rateMethod;
            this.unRoundedRatedWeight = new com.priravik.rate.service.@internal.Weight(pr.unRoundedRatedWeight);
        }
        
        /// <summary>
        /// The code array is empty, so the loop never runs and every code returns false, which
        /// makes compareTo count every special service. Each int entry is turned into its decimal
        /// text before the compare, so an entry 4 would match the code "4".
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlagsAttribute(26)]
        private static bool ignoreForMultiplier(System.String code) {
            for (int i = 0; (i < codesToIgnoreForMulitplier.Length); i = (i + 1)) {
                if (com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.valueOf(codesToIgnoreForMulitplier[i]), code)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Orders two rates by their user packages' special services. A package listing code "14"
        /// or "4" sorts after one that lists neither. When both or neither do, each side's services
        /// are joined into one string in list order and compared as text. Example: ["2","4"]
        /// against ["3"] returns 1, and ["2"] against ["3"] is negative. Because the join has no
        /// separator, ["1","23"] and ["12","3"] compare equal. The cast throws if arg1 is not an
        /// InternalPackageRate.
        /// </summary>
        public virtual int compareTo(object arg1) {
            com.priravik.rate.express.rewrite.InternalPackageRate otherRate = ((com.priravik.rate.express.rewrite.InternalPackageRate)(arg1));
            bool s1netSaturday = false;
            bool s2netSaturday = false;
            string s1Services = "";
            string s2Services = "";
            for (int i = 0; (i < this.up.specialServices.Length); i = (i + 1)) {
                if (!(com.priravik.rate.express.rewrite.InternalPackageRate.ignoreForMultiplier(this.up.specialServices[i]) == true)) {
                    s1Services = (new java.lang.StringBuffer(s1Services)).append(this.up.specialServices[i]).ToString();
                }
                // The buffers turn 14 and 4 into the strings "14" and "4".
                if ((com.ms.vjsharp.lang.StringImpl.equals(this.up.specialServices[i], new java.lang.StringBuffer("").append(14).ToString()) || com.ms.vjsharp.lang.StringImpl.equals(this.up.specialServices[i], new java.lang.StringBuffer("").append(4).ToString()))) {
                    s1netSaturday = true;
                }
            }
            for (int i = 0; (i < otherRate.up.specialServices.Length); i = (i + 1)) {
                if (!(com.priravik.rate.express.rewrite.InternalPackageRate.ignoreForMultiplier(otherRate.up.specialServices[i]) == true)) {
                    s2Services = (new java.lang.StringBuffer(s2Services)).append(otherRate.up.specialServices[i]).ToString();
                }
                if ((com.ms.vjsharp.lang.StringImpl.equals(otherRate.up.specialServices[i], new java.lang.StringBuffer("").append(14).ToString()) || com.ms.vjsharp.lang.StringImpl.equals(otherRate.up.specialServices[i], new java.lang.StringBuffer("").append(4).ToString()))) {
                    s2netSaturday = true;
                }
            }
            if ((s1netSaturday && !s2netSaturday)) {
                return 1;
            }
            else {
                if ((s1netSaturday == false)) {
                    if ((s2netSaturday == true)) {
                        return - 1;
                    }
                }
            }
            // Reached when both packages carry one of those codes or neither does.
            return com.ms.vjsharp.lang.StringImpl.compareTo(s1Services, s2Services);
        }
        
        /// <summary>
        /// Converts the weight to the rate's unit and keeps that value as the unrounded weight. The
        /// eight listed service codes return the converted weight as it is. Every other code casts
        /// the rate to IntraCountryRate and rounds up to the matching weight break, so the cast
        /// throws if such a rate is of another type.
        /// </summary>
        private com.priravik.rate.service.@internal.Weight calcIntraCanadaBillingWeight(com.priravik.rate.service.@internal.Weight inputWeight, com.priravik.rate.express.rewrite.ExpressRate rateScale) {
            com.priravik.rate.service.@internal.Weight result = this.convWeight(inputWeight, rateScale);
            this.unRoundedRatedWeight = new com.priravik.rate.service.@internal.Weight(result);
            if (rateScale.internalServiceCode == 2 || rateScale.internalServiceCode == 6 || rateScale.internalServiceCode == 62 || rateScale.internalServiceCode == 66 || rateScale.internalServiceCode == 52 || rateScale.internalServiceCode == 56 || rateScale.internalServiceCode == 32 || rateScale.internalServiceCode == 36) {
                return result;
            }
            else {
                com.priravik.rate.express.rewrite.foreign.IntraCountryRate intraCanadaRate = ((com.priravik.rate.express.rewrite.foreign.IntraCountryRate)(rateScale));
                com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak wb = intraCanadaRate.rateTable.getWeightBreak(result.amount);
                result.amount = this.calcBillingWeightFromWeightBreak(wb.getWgtBreak(), wb.getIncrUnit(), result.amount);
                return result;
            }
        }
        
        /// <summary>
        /// Follows the intra-Canada path but with no service-code exception: the rate must be an
        /// InternationalRate, and the weight break is looked up in its rate table by the converted
        /// amount.
        /// </summary>
        private com.priravik.rate.service.@internal.Weight calcInternationalBillingWeight(com.priravik.rate.service.@internal.Weight inputWeight, com.priravik.rate.express.rewrite.ExpressRate rateScale) {
            com.priravik.rate.service.@internal.Weight result = this.convWeight(inputWeight, rateScale);
            this.unRoundedRatedWeight = new com.priravik.rate.service.@internal.Weight(result);
            com.priravik.rate.express.rewrite.foreign.InternationalRate intlRate = ((com.priravik.rate.express.rewrite.foreign.InternationalRate)(rateScale));
            com.priravik.rate.express.Entities.IntlRateTable rt = intlRate.getRateTable();
            com.priravik.rate.express.Entities.IntlRateTable_weightBreakCollection dummyCollection = rt.getWeightBreaks();
            com.priravik.rate.express.Entities.IntlRateTable_weightBreak wb = dummyCollection.getWeightBreak(result.amount);
            result.amount = this.calcBillingWeightFromWeightBreak(wb.getWgtBreak(), wb.getIncrUnit(), result.amount);
            return result;
        }
        
        /// <summary>
        /// Divides the entered weight by 10, rounding a remainder of 5 or more up. It then returns
        /// the smallest value of weightBreakMin plus whole increments that is not below that
        /// weight, multiplied back by 10. A minimum of 0 returns 0 at once. Example: entered 1234,
        /// minimum 50, increment 5. 1234 becomes 123 (remainder 4 rounds down), the loop climbs 50,
        /// 55 and on to 125, and the result is 1250. A weight at or below the minimum returns the
        /// minimum times 10.
        /// </summary>
        private long calcBillingWeightFromWeightBreak(long weightBreakMin, long weightBreakIncrement, long enteredWeight) {
            long result = 0;
            if ((weightBreakMin == 0)) {
                return 0;
            }
            long mod = (enteredWeight % 10);
            enteredWeight = (enteredWeight / 10);
            if ((mod > 4)) {
                enteredWeight++;
            }
            result = weightBreakMin;
            for (; (enteredWeight > result); result = (result + weightBreakIncrement)) {
            }
            result = (result * 10);
            return result;
        }
        
        /// <summary>
        /// Rounds the billing weight for 'D' and 'P' rates and flags oversize packages. A kilogram
        /// package is first turned into whole pounds, rounded up: 1000 becomes 1000 × 22046 /
        /// 100000 = 220, then (220 + 9) / 10 × 100 = 2200. The unit test reads the package's unit,
        /// which matches billingWeight's because calcBillingWeight seeds it from the package.
        /// </summary>
        private void calcDomesticBillingWeight(com.priravik.rate.express.rewrite.ExpressRate rateScale) {
            if (com.ms.vjsharp.lang.StringImpl.equals(this.up.weight.unitOfMeasure, "KGS")) {
                this.billingWeight.amount = (this.billingWeight.amount * 22046);
                this.billingWeight.amount = (this.billingWeight.amount / 100000);
                this.billingWeight.amount = (this.billingWeight.amount + 9);
                this.billingWeight.amount = (this.billingWeight.amount / 10);
                this.billingWeight.amount = (this.billingWeight.amount * 100);
                this.billingWeight.unitOfMeasure = "LBS";
            }
            // Rounds to a multiple of 100, going up only when the part past the hundreds is 10 or
            // more: 2215 gives 2300, while 2205 gives 2200.
            this.billingWeight.amount = (this.billingWeight.amount + 90);
            this.billingWeight.amount = (this.billingWeight.amount / 100);
            this.billingWeight.amount = (this.billingWeight.amount * 100);
            // Sorting puts the shortest side first and the longest last. The test then compares
            // the longest side with 108, and the longest plus twice each of the other two with
            // 130, in whatever unit convertDimensions left them. A package already marked "EO"
            // counts as oversize whatever its size.
            int[] sortedDimension = new int[3];
            sortedDimension[0] = this.up.dimension.height;
            sortedDimension[1] = this.up.dimension.width;
            sortedDimension[2] = this.up.dimension.length;
            System.Array.Sort(((System.Array)(sortedDimension)));
            int confirmedOverSize;
            if (((sortedDimension[2] <= 108) && ((sortedDimension[2] + ((sortedDimension[0] * 2) + (sortedDimension[1] * 2))) <= 130) && ((this.up.overSize == null) || !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(this.up.overSize, "EO")))) {
                confirmedOverSize = 0;
            }
            else {
                confirmedOverSize = 1;
            }
            // An oversize package gets the rate's oversize minimum as its oversize weight and is
            // marked "EO" on the shared package. calcBillingWeight then reports "EO" unless the
            // dimensional weight ends up as the billing weight.
            if ((confirmedOverSize != 0)) {
                this.overSizeWeight.amount = rateScale.overSizeMinimumWeight.amount;
                this.up.overSize = "EO";
            }
        }
        
        /// <summary>
        /// Converts centimetres to inches, rounding any tenth up: 30 cm gives 30000 / 254 = 118,
        /// then (118 + 9) / 10 = 12; 254 cm gives exactly 100.
        /// </summary>
        private int cmToIn(int n) {
            n = (n * 1000);
            n = (n / 254);
            n = (n + 9);
            n = (n / 10);
            return n;
        }
        
        /// <summary>
        /// Converts inches to centimetres with truncation: 10 in gives 2540 / 100 = 25.
        /// </summary>
        private int inToCm(int n) {
            n = (n * 254);
            n = (n / 100);
            return n;
        }
        
        /// <summary>
        /// Sets billingWeight, dimWeight, overSizeWeight, userWeight, ratedWeight and weightMethod
        /// for one rate scale. billingWeight and overSizeWeight are rebuilt on each call, so
        /// earlier results do not carry over, but changes written into the user package do.
        /// </summary>
        public virtual void calcBillingWeight(com.priravik.rate.express.rewrite.ExpressRate rateScale, com.priravik.rate.express.rewrite.DimWeight dimWeigher, com.priravik.rate.express.Entities.Customer customer) {
            this.billingWeight = new com.priravik.rate.service.@internal.Weight();
            this.billingWeight.amount = this.up.weight.amount;
            this.billingWeight.unitOfMeasure = this.up.weight.unitOfMeasure;
            this.overSizeWeight = new com.priravik.rate.service.@internal.Weight();
            this.overSizeWeight.amount = 0;
            this.overSizeWeight.unitOfMeasure = "LBS";
            com.priravik.rate.service.@internal.Weight mbwWeight = new com.priravik.rate.service.@internal.Weight();
            mbwWeight.amount = 0;
            mbwWeight.unitOfMeasure = "LBS";
            bool isMbwApplied = false;
            // The minimum billable weight step runs only while this flag is enabled; otherwise
            // isMbwApplied stays false and the entered weight goes on unchanged.
            if (com.priravik.rate.service.VersionController.isEnabled("express.offline.box.tube.mbw")) {
                bool isMbwEligible = false;
                System.String packagingType = "";
                System.String serviceType = "";
                // An explicit packaging type takes precedence, with the service taken from
                // baseServiceCd. Otherwise both come from the mapping of the request's service
                // code, with index 0 as the service and index 1 as the packaging. Either can stay
                // empty, which makes the package ineligible below.
                if (((rateScale.request.packagingType != null) && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("", rateScale.request.packagingType))) {
                    packagingType = rateScale.request.packagingType;
                    if (((rateScale.request.baseServiceCd != null) && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("", rateScale.request.baseServiceCd))) {
                        serviceType = rateScale.request.baseServiceCd;
                    }
                }
                else {
                    System.String[] mapping = com.priravik.rate.service.TwoByTwoUtil.get2X2(rateScale.request.service);
                    if ((((mapping != null) && (mapping.Length > 1)) && mapping[0] != null)) {
                        serviceType = mapping[0];
                        if (mapping[1] != null) {
                            packagingType = mapping[1];
                        }
                    }
                }
                // Only packaging "03" and "04" qualify, and each transType accepts its own service
                // list. 'I' also needs a US origin outside the state code "PR". Any other
                // transType is never eligible.
                if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("03", packagingType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("04", packagingType))) {
                    if ((rateScale.transType == 'D')) {
                        if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("06", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("01", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("05", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("03", serviceType))) {
                            isMbwEligible = true;
                        }
                    }
                    else {
                        if ((rateScale.transType == 'P')) {
                            if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("06", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("01", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("03", serviceType))) {
                                isMbwEligible = true;
                            }
                        }
                        else {
                            if ((rateScale.transType == 'I')) {
                                if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("06", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("01", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("04", serviceType) || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("03", serviceType))) {
                                    if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("US", rateScale.request.origin.countryCode) && !com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("PR", rateScale.request.origin.stateOrProvinceCode))) {
                                        isMbwEligible = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // Customer minimums are whole numbers scaled by 100 to match weight amounts. For
                // 'D' a box minimum of 5 gives 500, which replaces a billing weight of 320. For
                // 'I' the minimum counts per package, so 5 over 3 packages gives 1500, and a
                // package count of 0 is treated as 1.
                if (isMbwEligible) {
                    if ((((rateScale.transType == 'D') || (rateScale.transType == 'P')))) {
                        if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("03", packagingType)) {
                            mbwWeight.amount = (customer.getDomesticBoxMBW() * 100);
                        }
                        else {
                            if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("04", packagingType)) {
                                mbwWeight.amount = (customer.getDomesticTubeMBW() * 100);
                            }
                        }
                    }
                    else {
                        if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("03", packagingType)) {
                            mbwWeight.amount = ((customer.getIntlBoxMBW() * 100) * (this.up.packageCount != 0 ? this.up.packageCount : 1));
                        }
                        else {
                            if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("04", packagingType)) {
                                mbwWeight.amount = ((customer.getIntlTubeMBW() * 100) * (this.up.packageCount != 0 ? this.up.packageCount : 1));
                            }
                        }
                    }
                    // For a billing weight not in pounds, the minimum is converted to kilograms,
                    // passed through kgRounding as the amount over 100, and relabelled with the
                    // billing unit.
                    if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("LBS", this.billingWeight.unitOfMeasure) == false)) {
                        mbwWeight = new com.priravik.rate.service.@internal.Weight(mbwWeight.toExternal().toKG('e'));
                        mbwWeight = new com.priravik.rate.service.@internal.Weight(ExpressRounding.kgRounding((mbwWeight.amount / 100d)));
                        mbwWeight.unitOfMeasure = this.billingWeight.unitOfMeasure;
                    }
                    // The minimum applies only when strictly larger, so an equal weight leaves
                    // isMbwApplied false.
                    if ((mbwWeight.amount > this.billingWeight.amount)) {
                        this.billingWeight = new com.priravik.rate.service.@internal.Weight(mbwWeight);
                        isMbwApplied = true;
                    }
                }
            }
            // Each branch leaves billingWeight in the rate's unit, rounded for that kind of rate.
            // The 'M', 'C' and 'I' branches round the dimensional weight through the same path
            // only when it is positive. 'S' computes no dimensional weight, so dimWeight keeps its
            // previous value, and a transType outside these cases changes neither weight.
            switch (rateScale.transType) {
                case 'P':
                case 'D':
                    // Dimensions are converted first because the domestic step's oversize test
                    // reads them, and calcDimWeight then gets the converted package.
                    this.convertDimensions(rateScale);
                    this.calcDomesticBillingWeight(rateScale);
                    dimWeigher.calcDimWeight(this.up, rateScale.internalServiceCode, false);
                    this.dimWeight = dimWeigher.getDimWeight();
                    break;
                case 'M':
                case 'C':
                    this.billingWeight = this.calcIntraCanadaBillingWeight(this.billingWeight, rateScale);
                    dimWeigher.calcDimWeight(this.up, rateScale.internalServiceCode, false);
                    this.dimWeight = dimWeigher.getDimWeight();
                    if ((this.dimWeight.amount > 0)) {
                        this.dimWeight = this.calcIntraCanadaBillingWeight(dimWeigher.getDimWeight(), rateScale);
                    }
                    break;
                case 'I':
                    this.billingWeight = this.calcInternationalBillingWeight(this.billingWeight, rateScale);
                    dimWeigher.calcDimWeight(this.up, rateScale.internalServiceCode, false);
                    this.dimWeight = dimWeigher.getDimWeight();
                    if ((this.dimWeight.amount > 0)) {
                        this.dimWeight = this.calcInternationalBillingWeight(dimWeigher.getDimWeight(), rateScale);
                    }
                    break;
                case 'S':
                    this.calcSmartpostBillingWeight(rateScale);
                    break;
            }
            // userWeight captures the weight after MBW and rounding, before a dimensional or
            // oversize weight can replace it.
            this.userWeight = new com.priravik.rate.service.@internal.Weight(this.billingWeight);
            this.weightMethod = "";
            // The final weight is the largest of actual, dimensional and oversize weight, compared
            // in that order; on a tie the earlier one stays. A package flagged "EO" reports "EO"
            // even when its actual weight wins. billingWeight then points to the dimWeight or
            // overSizeWeight object itself rather than a copy.
            if (((this.up.overSize != null) && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(this.up.overSize, "EO"))) {
                this.weightMethod = "EO";
            }
            if ((this.billingWeight.amount < this.dimWeight.amount)) {
                this.billingWeight = this.dimWeight;
                this.weightMethod = "ED";
            }
            if ((this.billingWeight.amount < this.overSizeWeight.amount)) {
                this.billingWeight = this.overSizeWeight;
                this.weightMethod = "EO";
            }
            // "MBW" is reported only when no other method was chosen.
            if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase("", this.weightMethod)) {
                if ((isMbwApplied == true)) {
                    this.weightMethod = "MBW";
                }
            }
            // Copied, so ratedWeight stays fixed if billingWeight is later changed in place.
            this.ratedWeight = new com.priravik.rate.service.@internal.Weight(this.billingWeight);
        }
        
        /// <summary>
        /// Converts the package dimensions in place, to inches for a pound rate and to centimetres
        /// otherwise. Only a CM-to-IN or IN-to-CM pair changes the numbers. A missing, empty,
        /// matching or other unit keeps them and only gets the new label.
        /// </summary>
        private void convertDimensions(com.priravik.rate.express.rewrite.ExpressRate rate) {
            com.priravik.rate.service.@internal.Dimension d = this.up.dimension;
            if (com.ms.vjsharp.lang.StringImpl.equals(rate.weightCode, "LBS")) {
                if (((d.unitOfMeasure == null) || com.ms.vjsharp.lang.StringImpl.equals(d.unitOfMeasure, ""))) {
                }
                else {
                    if (com.ms.vjsharp.lang.StringImpl.equals(d.unitOfMeasure, "CM")) {
                        d.height = this.cmToIn(d.height);
                        d.width = this.cmToIn(d.width);
                        d.length = this.cmToIn(d.length);
                    }
                }
                d.unitOfMeasure = "IN";
            }
            else {
                if (((d.unitOfMeasure == null) || com.ms.vjsharp.lang.StringImpl.equals(d.unitOfMeasure, ""))) {
                }
                else {
                    if (com.ms.vjsharp.lang.StringImpl.equals(d.unitOfMeasure, "IN")) {
                        d.height = this.inToCm(d.height);
                        d.width = this.inToCm(d.width);
                        d.length = this.inToCm(d.length);
                    }
                }
                d.unitOfMeasure = "CM";
            }
        }
        
        /// <summary>
        /// Takes over another rate's results by reference, sharing its weights, arrays and user
        /// package, so a later in-place change on either rate shows on both. bundleNumber,
        /// internalId, rateMethod, weightMethod and the unrounded weight are not taken over.
        /// </summary>
        public virtual void updateFromAnotherPackageRate(com.priravik.rate.express.rewrite.InternalPackageRate o) {
            this.baseCharge = o.baseCharge;
            this.billingWeight = o.billingWeight;
            this.dimWeight = o.dimWeight;
            this.discounts = o.discounts;
            this.id = o.id;
            this.minChargeCode = o.minChargeCode;
            this.minimumCharge = o.minimumCharge;
            this.netCharge = o.netCharge;
            this.netFreight = o.netFreight;
            this.overSizeWeight = o.overSizeWeight;
            this.ratedWeight = o.ratedWeight;
            this.userWeight = o.userWeight;
            this.rebate = o.rebate;
            this.surcharges = o.surcharges;
            this.totalFreightDiscount = o.totalFreightDiscount;
            this.up = o.up;
        }
        
        /// <summary>
        /// Net freight is the base charge less the sum of all discount amounts: base 1000 with
        /// discounts of 150 and 50 gives a total of 200 and a net of 800. netCharge gets the same
        /// value, so surcharges are not added here. An empty discount array gives a net equal to
        /// the base charge.
        /// </summary>
        public virtual void calcNetFreight() {
            this.totalFreightDiscount = 0;
            for (int i = 0; (i < this.discounts.Length); i++) {
                this.totalFreightDiscount = (this.totalFreightDiscount + this.discounts[i].amount);
            }
            this.netFreight = (this.baseCharge - this.totalFreightDiscount);
            this.netCharge = this.netFreight;
        }
        
        /// <summary>
        /// Converts a weight to the unit in the rate's weightCode. For a shipment within Canada
        /// entered in pounds, a weight under 120 is raised to 100 and one under 230 to 200, and
        /// that amount is written to both the passed weight and the package's entered weight: 115
        /// gives 100, 225 gives 200, 230 is kept.
        /// </summary>
        private com.priravik.rate.service.@internal.Weight convWeight(com.priravik.rate.service.@internal.Weight w, com.priravik.rate.express.rewrite.ExpressRate rate) {
            if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(rate.request.origin.countryCode, rate.request.destination.countryCode) && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(rate.request.origin.countryCode, "CA") && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(w.unitOfMeasure, "LBS"))) {
                if ((w.amount < 120)) {
                    w.amount = 100;
                    this.up.weight.amount = 100;
                }
                else {
                    if ((w.amount < 230)) {
                        w.amount = 200;
                        this.up.weight.amount = 200;
                    }
                }
            }
            // Taken after the Canada floor, so the conversions below start from the floored
            // amount.
            Weight exWeight = w.toExternal();
            com.priravik.rate.service.@internal.Weight result = new com.priravik.rate.service.@internal.Weight(w);
            if (com.ms.vjsharp.lang.StringImpl.equals(rate.weightCode, "LBS")) {
                if ((com.ms.vjsharp.lang.StringImpl.equals(w.unitOfMeasure, rate.weightCode) == false)) {
                    // A non-pound weight under 110 becomes a fixed 100 or 200 pounds when the
                    // shipment stays in one country or the service code is 2 or 6: 50 gives 100
                    // and 80 gives 200. Any other non-pound weight goes through toLB.
                    if (((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(rate.request.origin.countryCode, rate.request.destination.countryCode) || (rate.internalServiceCode == 2) || (rate.internalServiceCode == 6)) && (w.amount < 110))) {
                        result.unitOfMeasure = "LBS";
                        if ((w.amount < 60)) {
                            result.amount = 100;
                        }
                        else {
                            result.amount = 200;
                        }
                    }
                    else {
                        result = new com.priravik.rate.service.@internal.Weight(exWeight.toLB('e'));
                    }
                }
            }
            else {
                // For a non-pound rate, any other unit goes through toKG. A weight already in the
                // rate's unit is returned as a copy.
                if ((com.ms.vjsharp.lang.StringImpl.equals(w.unitOfMeasure, rate.weightCode) == false)) {
                    exWeight = exWeight.toKG('e');
                    result = new com.priravik.rate.service.@internal.Weight(exWeight);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a line such as id: 'A', wt: 1200 LBS, ss:['2', '4'], surcharges:
        /// [(X,100),(Y,50)], bn: 3. The ss part appears only when the package has special services.
        /// </summary>
        public override System.String ToString() {
            System.String s = "";
            s = (new java.lang.StringBuffer(s)).append("id: \'").append(this.id).append("\', ").append("wt: ").append(this.billingWeight.amount).append(" ").append(this.billingWeight.unitOfMeasure).ToString();
            for (int i = 0; (i < this.up.specialServices.Length); i++) {
                if ((i == 0)) {
                    s = (new java.lang.StringBuffer(s)).append(", ss:[").ToString();
                }
                else {
                    s = (new java.lang.StringBuffer(s)).append(", ").ToString();
                }
                s = (new java.lang.StringBuffer(s)).append("\'").append(this.up.specialServices[i]).append("\'").ToString();
            }
            if ((this.up.specialServices.Length > 0)) {
                s = (new java.lang.StringBuffer(s)).append("]").ToString();
            }
            s = (new java.lang.StringBuffer(s)).append(", surcharges: [").ToString();
            if (((this.surcharges != null) && (this.surcharges.Length > 0))) {
                for (int i = 0; (i < this.surcharges.Length); i++) {
                    if ((i != 0)) {
                        s = (new java.lang.StringBuffer(s)).append(",").ToString();
                    }
                    s = (new java.lang.StringBuffer(s)).append("(").append(this.surcharges[i].code).append(",").append(this.surcharges[i].amount).append(")").ToString();
                }
            }
            s = (new java.lang.StringBuffer(s)).append("], bn: ").append(this.bundleNumber).ToString();
            return s;
        }
        
        /// <summary>
        /// Rounds the entered weight for 'S' rates by internalServiceCode, first turning kilograms
        /// into pounds with × 22046 / 10000, so 1000 becomes 2204. Codes other than 1 to 4 keep the
        /// converted weight. The result is written into billingWeight in place, in pounds whenever
        /// the input was in kilograms.
        /// </summary>
        private void calcSmartpostBillingWeight(com.priravik.rate.express.rewrite.ExpressRate rateScale) {
            long weight = this.up.weight.amount;
            System.String unit = this.up.weight.unitOfMeasure;
            if (com.ms.vjsharp.lang.StringImpl.equals(unit, "KGS")) {
                weight = ((weight * 22046) / 10000);
                unit = "LBS";
            }
            long lastDigits;
            switch (rateScale.internalServiceCode) {
                case 1:
                    // Code 1 rounds the part below 100 up to the next of a fixed set of steps,
                    // each 6 or 7 apart, and anything past 94 up to the next whole 100; a
                    // remainder of 0 stays. Example: 1230 has 30, which becomes 32, giving 1232,
                    // and 1296 becomes 1300. Any result under 100 is raised to 100, so 5 gives
                    // 100.
                    lastDigits = (weight % 100);
                    if (((lastDigits > 0) 
                                && (lastDigits <= 7))) {
                        lastDigits = 7;
                    }
                    else {
                        if (((lastDigits > 7) 
                                    && (lastDigits <= 13))) {
                            lastDigits = 13;
                        }
                        else {
                            if (((lastDigits > 13) 
                                        && (lastDigits <= 19))) {
                                lastDigits = 19;
                            }
                            else {
                                if (((lastDigits > 19) 
                                            && (lastDigits <= 25))) {
                                    lastDigits = 25;
                                }
                                else {
                                    if (((lastDigits > 25) 
                                                && (lastDigits <= 32))) {
                                        lastDigits = 32;
                                    }
                                    else {
                                        if (((lastDigits > 32) 
                                                    && (lastDigits <= 38))) {
                                            lastDigits = 38;
                                        }
                                        else {
                                            if (((lastDigits > 38) 
                                                        && (lastDigits <= 44))) {
                                                lastDigits = 44;
                                            }
                                            else {
                                                if (((lastDigits > 44) 
                                                            && (lastDigits <= 50))) {
                                                    lastDigits = 50;
                                                }
                                                else {
                                                    if (((lastDigits > 50) 
                                                                && (lastDigits <= 57))) {
                                                        lastDigits = 57;
                                                    }
                                                    else {
                                                        if (((lastDigits > 57) 
                                                                    && (lastDigits <= 63))) {
                                                            lastDigits = 63;
                                                        }
                                                        else {
                                                            if (((lastDigits > 63) 
                                                                        && (lastDigits <= 69))) {
                                                                lastDigits = 69;
                                                            }
                                                            else {
                                                                if (((lastDigits > 69) 
                                                                            && (lastDigits <= 75))) {
                                                                    lastDigits = 75;
                                                                }
                                                                else {
                                                                    if (((lastDigits > 75) 
                                                                                && (lastDigits <= 82))) {
                                                                        lastDigits = 82;
                                                                    }
                                                                    else {
                                                                        if (((lastDigits > 82) 
                                                                                    && (lastDigits <= 88))) {
                                                                            lastDigits = 88;
                                                                        }
                                                                        else {
                                                                            if (((lastDigits > 88) 
                                                                                        && (lastDigits <= 94))) {
                                                                                lastDigits = 94;
                                                                            }
                                                                            else {
                                                                                if ((lastDigits > 94)) {
                                                                                    lastDigits = 0;
                                                                                    weight = (weight + 100);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    weight = ((weight - (weight % 100)) + lastDigits);
                    if ((weight < 100)) {
                        weight = 100;
                    }
                    break;
                case 2:
                    // Codes 2 and 3 round up to the next multiple of 100: 1230 gives 1300, and
                    // 1200 stays.
                    lastDigits = (weight % 100);
                    if ((lastDigits > 0)) {
                        weight = (weight + 100);
                        weight = (weight - lastDigits);
                    }
                    break;
                case 3:
                    lastDigits = (weight % 100);
                    if ((lastDigits > 0)) {
                        weight = (weight + 100);
                        weight = (weight - lastDigits);
                    }
                    break;
                case 4:
                    // Code 4 compares the whole weight, not its remainder. Weights under 7 go to
                    // 6, weights above 94 go to 99, and the rest move up to the next step, so no
                    // result exceeds 99. The comparisons are strict, so a weight equal to a step,
                    // such as 7, 13 or 31, is kept, while 10 gives 13 and 30 gives 31. These steps
                    // differ from code 1's at 31, 56 and 81.
                    if ((weight < 7)) {
                        weight = 6;
                    }
                    else {
                        if (((weight > 7) 
                                    && (weight < 13))) {
                            weight = 13;
                        }
                        else {
                            if (((weight > 13) 
                                        && (weight < 19))) {
                                weight = 19;
                            }
                            else {
                                if (((weight > 19) 
                                            && (weight < 25))) {
                                    weight = 25;
                                }
                                else {
                                    if (((weight > 25) 
                                                && (weight < 31))) {
                                        weight = 31;
                                    }
                                    else {
                                        if (((weight > 31) 
                                                    && (weight < 38))) {
                                            weight = 38;
                                        }
                                        else {
                                            if (((weight > 38) 
                                                        && (weight < 44))) {
                                                weight = 44;
                                            }
                                            else {
                                                if (((weight > 44) 
                                                            && (weight < 50))) {
                                                    weight = 50;
                                                }
                                                else {
                                                    if (((weight > 50) 
                                                                && (weight < 56))) {
                                                        weight = 56;
                                                    }
                                                    else {
                                                        if (((weight > 56) 
                                                                    && (weight < 63))) {
                                                            weight = 63;
                                                        }
                                                        else {
                                                            if (((weight > 63) 
                                                                        && (weight < 69))) {
                                                                weight = 69;
                                                            }
                                                            else {
                                                                if (((weight > 69) 
                                                                            && (weight < 75))) {
                                                                    weight = 75;
                                                                }
                                                                else {
                                                                    if (((weight > 75) 
                                                                                && (weight < 81))) {
                                                                        weight = 81;
                                                                    }
                                                                    else {
                                                                        if (((weight > 81) 
                                                                                    && (weight < 88))) {
                                                                            weight = 88;
                                                                        }
                                                                        else {
                                                                            if (((weight > 88) 
                                                                                        && (weight < 94))) {
                                                                                weight = 94;
                                                                            }
                                                                            else {
                                                                                if ((weight > 94)) {
                                                                                    weight = 99;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            this.billingWeight.amount = weight;
            this.billingWeight.unitOfMeasure = unit;
        }
    }
}
