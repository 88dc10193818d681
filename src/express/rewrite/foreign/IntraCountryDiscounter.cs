/*
 * Discounts intra-country foreign rates. Hub discount and rebate and the per-piece minimum are
 * left out, and the minimum charge comes from the rate scale. applyDiscounts uses the scale's
 * discount break and getFlatDiscount's cap, then the earned discount, and finally writes the
 * collected discounts and rebates to the package rate.
 */
namespace com.priravik.rate.express.rewrite.foreign {
    public class IntraCountryDiscounter : ForeignDiscounter  {


        /// <summary>
        /// The base class's rate, seen as an IntraCountryRate so the rate table, the flags and the
        /// earned-discount table can be reached.
        /// </summary>
        public IntraCountryRate intraCaRate;

        public IntraCountryDiscounter(ForeignRate rate, InternalPackageRate pkgRate) : base(rate, pkgRate) {
            {
                intraCaRate = null;
            }
            // A rate that is not an IntraCountryRate makes this cast throw, so the discounter
            // cannot be built for any other foreign rate.
            intraCaRate = (com.priravik.rate.express.rewrite.foreign.IntraCountryRate)(com.priravik.rate.express.rewrite.foreign.ForeignRate)(this.rate);
        }


        /// <summary>
        /// The intra-country path applies no hub discount or rebate.
        /// </summary>
        public override void applyHubDiscountAndRebate() { }


        /// <summary>
        /// The intra-country path applies no per-piece minimum.
        /// </summary>
        public override void applyPerPieceMin() { }


        /// <exception cref="com.priravik.rate.RatingException"></exception>
        private long getFlatDiscount(com.priravik.rate.Weight billedWeight, long dollarDiscAmt) {
            com.priravik.rate.express.Entities.IntraCountryRateScale table = intraCaRate.rateTable;
            char discountFlag = table.getDiscountFlag();
            com.priravik.rate.express.Entities.Customer customerTable = null;
            if (intraCaRate.isList) customerTable = (com.priravik.rate.express.Entities.Customer)intraCaRate.util.openTable("CUST", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.CustomerDataComponent)), true, 999, "9999999"); else customerTable = (com.priravik.rate.express.Entities.Customer)intraCaRate.util.openTable("CUST", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.CustomerDataComponent)), true, 999);
            switch (discountFlag) {
                case 'F':
                case 'N':
                case 'Y':
                case 'B':
                    {
                        break;
                    }

                default:
                    {
                        discountFlag = customerTable.getMaximumIntlDiscFlag();
                        break;
                    }
            }
            long maximumDiscount = table.getMaximumDiscount();
            if (intraCaRate.internalServiceCode != 6 && discountFlag != 'B' && discountFlag != 'F' && maximumDiscount != 0L && dollarDiscAmt > maximumDiscount) dollarDiscAmt = maximumDiscount;
            return dollarDiscAmt;
        }


        /// <summary>
        /// Uses the rate scale's minimum charge as the floor.
        /// </summary>
        public override void applyMinimumCharge() { applyMinimumCharge(intraCaRate.rateTable.getMinimumCharge()); }


        /// <summary>
        /// The scale's discount break for the billing weight applies, with the flat discount held
        /// to the table's maximum: on the base charge for bracket, letter and pak rates, per unit
        /// of weight for heavyweight rates. The earned discount comes last. The collected
        /// discounts and rebates are then written to the package rate.
        /// </summary>
        /// <exception cref="com.priravik.rate.RatingException"></exception>
        public override void applyDiscounts() {
            com.priravik.rate.express.Entities.IntraCountryRateScale table = intraCaRate.rateTable;
            com.priravik.rate.express.Entities.IntraCountryRateScale_discountBreak discountBreak = table.getDiscountBreak(pkgRate.billingWeight.amount);
            // With no break for the weight, or a zero base charge, only the earned discount is
            // applied.
            if (discountBreak != null && pkgRate.baseCharge > 0) {
                com.priravik.rate.express.Entities.DiscountBreak db = new com.priravik.rate.express.Entities.DiscountBreak(discountBreak, pkgRate.billingWeight.amount);
                db.dollarDiscount = getFlatDiscount(pkgRate.billingWeight.toExternal(), db.dollarDiscount);
                string rateMethod = pkgRate.rateMethod;
                // The rate method is held as a string, so each RateDefs constant is turned into a
                // string before it is compared.
                if (rateMethod.Equals("" + com.priravik.rate.RateDefs.HW_BASE_WEIGHT_METHOD) || rateMethod.Equals("" + com.priravik.rate.RateDefs.HW_NEXTSTEP_WEIGHT_METHOD) || rateMethod.Equals("" + com.priravik.rate.RateDefs.UNIT_WEIGHT_METHOD)) {
                    discountMethod = com.priravik.rate.RateDefs.UNIT_DISCOUNT_METHOD;
                    com.priravik.rate.express.Entities.IntraCountryRateScale_weightBreak weightBreak = table.getWeightBreak(pkgRate.billingWeight.amount, rateMethod.Equals("" + com.priravik.rate.RateDefs.HW_NEXTSTEP_WEIGHT_METHOD));
                    // If no weight break matches, no unit discount is applied, but the discount
                    // method has already been set to the unit method.
                    if (weightBreak != null) applyUnitDiscount(db, weightBreak.getIncrement(), intraCaRate.currencyCode);
                }
                else {
                    discountMethod = com.priravik.rate.RateDefs.IPERCENT_DISCOUNT_METHOD;
                    applyBracketDiscount(db, intraCaRate.currencyCode);
                }
            }
            applyEarnedDiscount(intraCaRate.edTable, intraCaRate.currencyCode);
            // These arrays replace whatever the package rate held before. The rebate total is then
            // summed again from zero.
            pkgRate.discounts = (com.priravik.rate.service.@internal.Discount[])discounts.toArray(new com.priravik.rate.service.@internal.Discount[0]);
            pkgRate.rebates = (com.priravik.rate.service.@internal.Discount[])rebates.toArray(new com.priravik.rate.service.@internal.Discount[0]);
            pkgRate.rebate = 0;
            for (int i = 0; i < pkgRate.rebates.Length; i++) pkgRate.rebate += pkgRate.rebates[i].amount;
        }
    }
}
