/*
 * Applies SmartPost freight discounts and the minimum charge to a package rate. applyDiscounts
 * maps the rated service and zone to a discount product code, then looks up base, matrix and,
 * behind the smartpost.ed switch, earned or grace discounts, and stores them with the net freight.
 * applyMinimumCharge must run afterwards: it reuses that product code and discount array, and when
 * net freight is below the account minimum it raises it and takes the difference back out of the
 * discounts. Percentages are scaled so 10000 means 100 percent, and amounts are rounded half up.
 */
namespace com.priravik.rate.smartpost {
    using System;
    using com.priravik.rate.service;
    using com.priravik.rate.service.@internal;
    using com.priravik.rate.smartpost.dao;
    using com.priravik.rate.smartpost.Entities;
    using Discount = com.priravik.rate.service.@internal.Discount;

    /// <summary>
    /// Holds the rater, for its request fields, and the SmartpostRate result that receives the
    /// product code and minimum-charge flag.
    /// </summary>
    public class SmartpostDiscounter {
        private com.priravik.rate.ground.dao.DataAccessHelper dah;
        private SmartpostRater rater;
        private SmartpostRate rs;

        public SmartpostDiscounter(SmartpostRater rater, com.priravik.rate.express.Util util, SmartpostRate rs) {
            this.dah = null;
            this.rater = null;
            this.rs = null;
            this.rater = rater;
            this.rs = rs;
            // The helper from the express Util is cast through object to the ground helper type,
            // and this throws if the runtime type differs.
            dah = (com.priravik.rate.ground.dao.DataAccessHelper) (object) util.dah;
        }

        /// <exception cref="com.priravik.rate.RatingException"></exception>
        public virtual void applyDiscounts(com.priravik.rate.express.rewrite.InternalPackageRate pr, SmartpostRater.RatedBaseRate baseRate) {
            // Collects the discounts found, in the order base, matrix, earned or grace; that order
            // becomes the order of pr.discounts.
            java.util.ArrayList temporaryArrayList = new java.util.ArrayList();
            int discountTotal = 0;
            // Each service has a zone cut-off: for service 2, zone 508 gives product "002" and
            // zone 509 gives "003". Any other service code leaves rs.discountProductCode as it
            // was.
            switch (baseRate.ratedServiceCode) {
                case 1: {
                    if (baseRate.ratedZone < 409) {
                        rs.discountProductCode = "009";
                    } else {
                        rs.discountProductCode = "010";
                    }
                    break;
                }

                case 2: {
                    if (baseRate.ratedZone < 509) {
                        rs.discountProductCode = "002";
                    } else {
                        rs.discountProductCode = "003";
                    }
                    break;
                }

                case 3: {
                    if (baseRate.ratedZone < 9) {
                        rs.discountProductCode = "006";
                    } else {
                        rs.discountProductCode = "007";
                    }
                    break;
                }

                case 4: {
                    if (baseRate.ratedZone < 309) {
                        rs.discountProductCode = "019";
                    } else {
                        rs.discountProductCode = "020";
                    }
                    break;
                }
            }
            // A RatingException from the base lookup means no base discount is added; rating
            // continues with the matrix lookup.
            try {
                BaseDiscountDataComponent bddc = BaseDiscountDataComponent.getInstance(dah);
                BaseDiscountCollection bdc = bddc.loadByAccountNumberAndProductCodeAndOriginCountryCode(rater.request.shipperAccountNumber, rs.discountProductCode, rater.request.origin.countryCode);
                BaseDiscount bd = bdc.findByShipDateAndZoneNum(rater.request.shipDate, baseRate.ratedZone);
                if (bd != null) {
                    Discount discount = new Discount();
                    // Rounds half up: 1250 (12.5%) of a base rate of 2000 gives (2,500,000 + 5000)
                    // / 10000 = 250.
                    discount.amount = (bd.getDiscountPct() * baseRate.getBaseRate() + 5000) / 10000;
                    discount.currencyCode = "USD";
                    discount.percent = bd.getDiscountPct();
                    discount.type = "BASE";
                    temporaryArrayList.add(discount);
                    discountTotal += (int) discount.amount;
                }
            }
            catch (RatingException) {
            }
            try {
                MatrixDiscountDataComponent mddc = MatrixDiscountDataComponent.getInstance(dah);
                MatrixDiscountCollection mdc = mddc.loadByAccountNumberAndProductCodeAndOriginCountryCode(rater.request.shipperAccountNumber, rs.discountProductCode, rater.request.origin.countryCode);
                // Unlike the base discount, the matrix discount is also selected by package
                // weight.
                MatrixDiscount md = mdc.findByShipDateAndZoneNumAndWeight(rater.request.shipDate, baseRate.ratedZone, baseRate.getWeight());
                if (md != null) {
                    Discount discount = new Discount();
                    discount.amount = (md.getDiscountPct() * baseRate.getBaseRate() + 5000) / 10000;
                    discount.currencyCode = "USD";
                    discount.percent = md.getDiscountPct();
                    discount.type = "MATRIX";
                    temporaryArrayList.add(discount);
                    discountTotal += (int) discount.amount;
                }
            }
            catch (RatingException) {
            }
            // Earned and grace discounts are looked at only while the smartpost.ed switch is on.
            if (VersionController.isEnabled("smartpost.ed")) {
                Discount edDiscount = calculateEarnedDiscount(rater.request.shipperAccountNumber, rs.discountProductCode, baseRate.getBaseRate());
                if (edDiscount != null) {
                    temporaryArrayList.add(edDiscount);
                    discountTotal += (int) edDiscount.amount;
                }
            }
            // pr.discounts is always set, possibly empty, and applyMinimumCharge relies on that
            // array.
            pr.discounts = (Discount[]) temporaryArrayList.toArray(new Discount[0]);
            // Net freight is the base charge less the sum of the discount amounts found above.
            pr.netFreight = pr.baseCharge - discountTotal;
            pr.totalFreightDiscount = discountTotal;
        }

        /// <exception cref="com.priravik.rate.RatingException"></exception>
        public virtual void applyMinimumCharge(com.priravik.rate.express.rewrite.InternalPackageRate pr, SmartpostRater.RatedBaseRate baseRate) {
            try {
                MinimumChargeDataComponent mcdc = MinimumChargeDataComponent.getInstance(dah);
                MinimumChargeCollection mcc = mcdc.loadByAccountNumberAndProductCodeAndOriginCountryCode(rater.request.shipperAccountNumber, rs.discountProductCode, rater.request.origin.countryCode);
                MinimumCharge mc = mcc.findByShipDateAndZoneNum(rater.request.shipDate, baseRate.ratedZone);
                // The minimum applies only when it is above the discounted net freight; otherwise
                // the package rate is left unchanged.
                if (mc != null && pr.netFreight < mc.getMinimumRate()) {
                    pr.netFreight = mc.getMinimumRate();
                    // netFreight must already hold the minimum here, because adjustDiscounts takes
                    // the gap as the new net freight minus the old one (base charge less total
                    // discount).
                    adjustDiscounts(pr);
                    pr.minChargeCode = "C";
                    pr.minimumCharge = mc.getMinimumRate();
                    rs.minimumChargeApplied = true;
                }
            }
            catch (RatingException) {
            }
        }

        /// <summary>
        /// Returns the best GRACE discount covering the ship date, or failing that the latest
        /// EARNED discount started by then; it returns null when neither is found or a lookup
        /// fails.
        /// </summary>
        private Discount calculateEarnedDiscount(string accountNumber, string productCd, long baseRate) {
            Discount d = null;
            string discountCode = "";
            long discountPct = 0;
            string shipDate = rater.request.shipDate;
            if (shipDate == null || shipDate.Equals("")) {
                // With no ship date, today is used in yyyyMMdd form, so plain ordinal string
                // comparisons below order the dates correctly.
                shipDate = new java.text.SimpleDateFormat("yyyyMMdd").format(java.util.Calendar.getInstance().getTime());
            }
            long discountAmount = 0L;
            try {
                EarnedDiscount earnedDiscount = null;
                EarnedDiscountDataComponent dc = new EarnedDiscountDataComponent(dah);
                EarnedDiscountCollection dlc = dc.loadByAccountNumberAndProductCodeAndDiscountCode(accountNumber, productCd, "GRACE");
                int index = -1;
                // Starting at "00000000" lets any real start date win the first comparison; later
                // matches replace the choice only with a strictly later start date.
                string selectedStartDate = "00000000";
                if (dlc.size() > 0) {
                    if (dlc.size() > 1) {
                        // After sorting, among entries with equal start dates the first in sorted
                        // order stays chosen.
                        java.util.Collections.sort((java.util.List) dlc.getEarnedDiscountList());
                    }
                    for (int x = 0; x < dlc.size(); ++x) {
                        earnedDiscount = dlc.get(x);
                        // A GRACE entry counts only if the ship date falls between its start and
                        // end dates inclusive and its product code matches without regard to case.
                        if ((string.CompareOrdinal(earnedDiscount.getStartDate(), shipDate) <= 0) && 
                            (string.CompareOrdinal(earnedDiscount.getEndDate(), shipDate) >= 0) && 
                            (string.CompareOrdinal(earnedDiscount.getStartDate(), selectedStartDate) > 0) && 
                            (earnedDiscount.getProductCode().Equals(productCd, StringComparison.OrdinalIgnoreCase))) 
                        {
                            index = x;
                            selectedStartDate = earnedDiscount.getStartDate();
                        }
                    }
                }
                // The EARNED list is searched only when no GRACE entry was chosen; dlc is
                // replaced, so index afterwards refers to whichever list it was found in.
                if ((earnedDiscount == null) || (index == -1)) {
                    dlc = dc.loadByAccountNumberAndProductCodeAndDiscountCode(accountNumber, productCd, "EARNED");
                    if (dlc.size() > 0) {
                        if (dlc.size() > 1) {
                            java.util.Collections.sort((java.util.List) dlc.getEarnedDiscountList());
                        }
                        for (int x = 0; x < dlc.size(); ++x) {
                            earnedDiscount = dlc.get(x);
                            // EARNED entries are not checked against an end date, only that they
                            // started on or before the ship date.
                            if ((string.CompareOrdinal(earnedDiscount.getStartDate(), shipDate) <= 0) && 
                                (string.CompareOrdinal(earnedDiscount.getStartDate(), selectedStartDate) > 0) && 
                                (earnedDiscount.getProductCode().Equals(productCd, StringComparison.OrdinalIgnoreCase))) 
                            {
                                index = x;
                                selectedStartDate = earnedDiscount.getStartDate();
                            }
                        }
                    }
                }
                if (index >= 0) {
                    earnedDiscount = dlc.get(index);
                    discountCode = earnedDiscount.getDiscountCode().Trim();
                    discountPct = earnedDiscount.getDiscountPct();
                    discountAmount = earnedDiscount.getDiscountAmt();
                }
            }
            catch (RatingException) {
            }
            long edApplied = 0L;
            // GRACE always uses the percentage; EARNED uses its percentage when positive,
            // otherwise its flat amount, for example percentage 0 and amount 150 give 150.
            if (discountCode.Equals("GRACE")) {
                edApplied = (discountPct * baseRate + 5000L) / 10000L;
            }
            else
                if (discountCode.Equals("EARNED")) {
                    if (discountPct > 0L) {
                        edApplied = (discountPct * baseRate + 5000L) / 10000L;
                    }
                    else
                        if (discountAmount > 0L) {
                            edApplied = discountAmount;
                        }
                }
            // A Discount is returned whenever a code was found, even if its amount works out to 0.
            if (!discountCode.Equals("")) {
                d = new Discount();
                d.amount = edApplied;
                d.type = discountCode;
                d.percent = discountPct;
            }
            return d;
        }

        /// <summary>
        /// Takes the gap between the new net freight and the old discounted charge back out of the
        /// discounts. It reduces the first EARNED or GRACE discount (only while smartpost.ed is
        /// on), then the first MATRIX discount, then the first BASE discount.
        /// </summary>
        private void adjustDiscounts(com.priravik.rate.express.rewrite.InternalPackageRate pr) {
            // Example: base 1000, total discount 300, new net 800 gives 800 - (1000 - 300) = 100
            // to take back.
            long amountToDivvy = pr.netFreight - (pr.baseCharge - pr.totalFreightDiscount);
            // Apply an EARNED or GRACE Discount first:
            if (VersionController.isEnabled("smartpost.ed") && (amountToDivvy > 0L)) {
                for (int x = 0; x < pr.discounts.Length; ++x) {
                    Discount d = pr.discounts[x];
                    if (d.type.ToLower().Equals("EARNED".ToLower()) || 
                        d.type.ToLower().Equals("GRACE".ToLower())) 
                    {
                        if (amountToDivvy <= d.amount) {
                            if (d.percent > 0L) {
                                // The percentage shrinks in proportion to the amount: an amount of
                                // 200 at percentage 1000 cut by 50 leaves 150 at (150 * 1000) /
                                // 200 = 750.
                                d.percent = (d.amount - amountToDivvy) * d.percent / d.amount;
                            }
                            d.amount -= amountToDivvy;
                            amountToDivvy = 0L;
                        }
                        else {
                            // A discount smaller than the remaining gap is wiped out, and the rest
                            // of the gap moves on to the next discount type.
                            amountToDivvy -= d.amount;
                            d.percent = 0L;
                            d.amount = 0L;
                        }
                        // Only the first discount of this type is touched.
                        break;
                    }
                }
            }
            if (amountToDivvy > 0L) {
                for (int x = 0; x < pr.discounts.Length; ++x) {
                    Discount d = pr.discounts[x];
                    if (d.type.ToLower().Equals("MATRIX".ToLower())) {
                        if (amountToDivvy <= d.amount) {
                            if (d.percent > 0L) {
                                d.percent = (d.amount - amountToDivvy) * d.percent / d.amount;
                            }
                            d.amount -= amountToDivvy;
                            amountToDivvy = 0L;
                        }
                        else {
                            amountToDivvy -= d.amount;
                            d.percent = 0L;
                            d.amount = 0L;
                        }
                        break;
                    }
                }
            }
            if (amountToDivvy > 0L) {
                for (int x = 0; x < pr.discounts.Length; ++x) {
                    Discount d = pr.discounts[x];
                    if (d.type.ToLower().Equals("BASE".ToLower())) {
                        if (amountToDivvy <= d.amount) {
                            if (d.percent > 0L) {
                                d.percent = (d.amount - amountToDivvy) * d.percent / d.amount;
                            }
                            d.amount -= amountToDivvy;
                            amountToDivvy = 0L;
                        }
                        else {
                            amountToDivvy -= d.amount;
                            d.percent = 0L;
                            d.amount = 0L;
                        }
                        break;
                    }
                }
            }
            if (amountToDivvy > 0L) {
                // When every discount is used up and a gap remains, the base charge itself is
                // raised to the net freight and the total discount becomes zero.
                pr.baseCharge = pr.netFreight;
                pr.totalFreightDiscount = 0L;
            }
            else {
                // Otherwise the total discount is recomputed from the new net freight, which gives
                // 200 in the example above.
                pr.totalFreightDiscount = pr.baseCharge - pr.netFreight;
            }
        }
    }
}
