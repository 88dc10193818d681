/*
 * Works out the freight discounts, rebate and minimum-charge adjustment for one domestic package
 * rate, and writes them into the InternalPackageRate given to the constructor. applyDiscounts
 * checks the primary and alternate discount methods of the base-charge weight break against the
 * rate table's zone discount lines. It keeps the larger discount and the larger rebate, adds an
 * earned or grace discount from the EarnedDiscount record, and sets the totals and net charges.
 * applyMinimumCharge then compares base charge less discounts and rebate with a minimum, and
 * closes any gap from the earned discount, then the rebate, then the cash discount, and finally by
 * raising the base charge. It reads pr.discounts, pr.rebate and earnedDiscountMinimumCharge as
 * applyDiscounts leaves them, so it must run after that method.
 */
using System;

namespace com.priravik.rate.express.rewrite.domestic
{
    using com.priravik.rate.express.Entities;
    using com.priravik.rate.service.@internal;
    using java.util;
    using com.priravik.rate.service;
    using com.priravik.rate.util;

    public class DomesticDiscounter
    {
        /// <summary>
        /// The rate being priced: both public methods read its baseCharge and billingWeight and
        /// write its discounts, rebate, totals and net charges.
        /// </summary>
        private InternalPackageRate pr = null;
        private bool holdAtLocation = false;
        /// <summary>
        /// Gives the primary and alternate discount methods, and the rating type and increment used
        /// to scale methods '2' and '3'.
        /// </summary>
        private DomesticRateTable_weightBreak baseChargeWeightBreak = null;
        private DomesticRate rs = null;
        private EarnedDiscount ed = null;
        private String shipDate = null;
        private DomesticRateTable rateTable = null;
        /// <summary>
        /// The per-package minimum taken from the matched earned-discount record, which
        /// applyMinimumCharge multiplies by the package count when no table minimum is positive. It
        /// stays 0 until a record matches.
        /// </summary>
        public long earnedDiscountMinimumCharge = 0L;
        public DomesticDiscounter(InternalPackageRate pr, bool holdAtLocation, DomesticRateTable_weightBreak baseChargeWeightBreak, DomesticRate rs, DomesticRateTable rateTable, EarnedDiscount ed, String shipDate)
        {
            this.pr = pr;
            this.holdAtLocation = holdAtLocation;
            this.baseChargeWeightBreak = baseChargeWeightBreak;
            this.rs = rs;
            this.rateTable = rateTable;
            this.ed = ed;
            this.shipDate = shipDate;
        }
        /// <summary>
        /// Builds the discount and rebate for one discount method. Both amounts come from the zone
        /// line for rs.discZone with discount type "01", or "02" for service code 2 at a billing
        /// weight of 200 or less. Method '1' keeps the table amounts as they are, while '2' and '3'
        /// treat them as rates and scale them by the weight break's rating type. A hold-at-location
        /// discount may then replace the discount.
        /// </summary>
        private DiscountInfo getDiscountInfo(char discMethod)
        {
            int discountZone = this.rs.discZone;
            short discountWeightBreakOffset = this.getDiscountWeightBreakOffset(this.pr.billingWeight.amount);
            String discType = "01";
            if (this.rs.internalServiceCode == 2 && this.pr.billingWeight.amount <= 200L)
                discType = "02";
            long discountAmount = this.getDiscountOrRebateAmt(discMethod, "DISC", discType, discountWeightBreakOffset, discountZone, this.rateTable);
            long rebateAmount = this.getDiscountOrRebateAmt(discMethod, "REBATE", discType, discountWeightBreakOffset, discountZone, this.rateTable);
            if (discMethod == '2' || discMethod == '3')
            {
                char ratingType = this.baseChargeWeightBreak.getRatingType();
                long scaledAmount = 0;
                // 'L' rounds increment × rate to whole units of 10000, then multiplies by billing
                // weight divided by 100, with the division truncated. Example: increment 50 and
                // rate 1000 give (50000 + 5000) / 10000 = 5, and weight 1550 gives 15 × 5 = 75.
                if (ratingType == 'L')
                {
                    long lbsIncrement = this.baseChargeWeightBreak.getIncrement();
                    long lbsDiscount = lbsIncrement * discountAmount;
                    long lbsRebate = lbsIncrement * rebateAmount;
                    lbsDiscount = (lbsDiscount + 5000L) / 10000L;
                    lbsRebate = (lbsRebate + 5000L) / 10000L;
                    discountAmount = (this.pr.billingWeight.amount / 100L) * lbsDiscount;
                    rebateAmount = (this.pr.billingWeight.amount / 100L) * lbsRebate;
                }
                else if (ratingType == 'T')
                {
                    // 'T' multiplies the increment, the rate and the billing weight divided by
                    // 100, then rounds once by 1000000. Example: increment 200, rate 2500 and
                    // weight 2000 give 200 × 2500 × 20 = 10000000, and (10000000 + 500000) /
                    // 1000000 = 10.
                    long tonIncrement = this.baseChargeWeightBreak.getIncrement();
                    long tonDiscount = tonIncrement * discountAmount;
                    long tonRebate = tonIncrement * rebateAmount;
                    tonDiscount = tonDiscount * (this.pr.billingWeight.amount / 100L);
                    tonRebate = tonRebate * (this.pr.billingWeight.amount / 100L);
                    tonDiscount = (tonDiscount + 500000L) / 1000000L;
                    tonRebate = (tonRebate + 500000L) / 1000000L;
                    discountAmount = tonDiscount;
                    rebateAmount = tonRebate;
                }
                else
                {
                    // Any other rating type treats the rate as a percentage of the base charge
                    // with two decimals, rounded half up: a base of 12000 at 1500 gives (18000000
                    // + 5000) / 10000 = 1800.
                    scaledAmount = this.pr.baseCharge * discountAmount;
                    discountAmount = (scaledAmount + 5000L) / 10000L;
                    scaledAmount = this.pr.baseCharge * rebateAmount;
                    rebateAmount = (scaledAmount + 5000L) / 10000L;
                }
            }
            DiscountInfo result = new DiscountInfo(this);
            // Hold at location applies only at a billing weight of 15100 or more and outside
            // service codes 11, 12 and 17. With discount type "04", method '1' gives a flat floor
            // and method '2' a percentage of the base charge that is truncated, not rounded. The
            // larger of the two replaces the regular discount only if it is strictly larger.
            // Example: a base of 20000 at 500 gives 1000000 / 10000 = 100; a floor of 150 lifts it
            // to 150, which beats a regular discount of 120.
            if (this.holdAtLocation && this.pr.billingWeight.amount >= 15100L && this.rs.internalServiceCode != 17 && this.rs.internalServiceCode != 11 && this.rs.internalServiceCode != 12)
            {
                long cashDiscountAmount = this.getDiscountOrRebateAmt('1', "DISC", "04", discountWeightBreakOffset, discountZone, this.rateTable);
                long percentDiscount = this.getDiscountOrRebateAmt('2', "DISC", "04", discountWeightBreakOffset, discountZone, this.rateTable);
                long holdAtLocationDiscount = this.pr.baseCharge * percentDiscount;
                holdAtLocationDiscount /= 10000;
                if (holdAtLocationDiscount < cashDiscountAmount)
                    holdAtLocationDiscount = cashDiscountAmount;
                if (holdAtLocationDiscount > discountAmount)
                {
                    discountAmount = holdAtLocationDiscount;
                    result.holdAtLocationDiscountApplied = true;
                }
            }
            result.discMethod = discMethod;
            result.discountAmount = discountAmount;
            result.rebateAmount = rebateAmount;
            return result;
        }
        /// <summary>
        /// Returns the 1-based position of the weight break that holds the weight, or 0 when there
        /// is none, which getDiscountOrRebateAmt reads as "use the default discount". The break
        /// list comes from the discount with id "PR" for rs.PR rates and "00" otherwise. If several
        /// discounts share that id, the last one wins.
        /// </summary>
        private short getDiscountWeightBreakOffset(long weight)
        {
            short wbo = 0;
            DomesticRateTable_weightBreakDiscountCollection disc = this.rateTable.getDiscounts();
            int discCount = disc.size();
            DomesticRateTable_weightBreakDiscount wbd = null;
            if (discCount < 1)
            {
                wbo = 0;
                return 0;
            }
            if (this.rs.PR == true)
            {
                Iterator iter = disc.iterator();
                while (iter.hasNext() == true)
                {
                    DomesticRateTable_weightBreakDiscount weightBreakDiscount = (DomesticRateTable_weightBreakDiscount)iter.next();
                    if (weightBreakDiscount.getDiscountId().Equals("PR"))
                        wbd = weightBreakDiscount;
                }
            }
            else
            {
                Iterator iter = disc.iterator();
                while (iter.hasNext() == true)
                {
                    DomesticRateTable_weightBreakDiscount weightBreakDiscount = (DomesticRateTable_weightBreakDiscount)iter.next();
                    if (weightBreakDiscount.getDiscountId().Equals("00"))
                        wbd = weightBreakDiscount;
                }
            }
            if (wbd == null)
            {
                wbo = 0;
                return 0;
            }
            long[] weightBreakMax = wbd.getWeightBreakMax();
            long[] weightBreakMin = wbd.getWeightBreakMin();
            if (weightBreakMax == null || weightBreakMin == null || weightBreakMax.Length == 0 || weightBreakMin.Length == 0)
            {
                wbo = 0;
                return 0;
            }
            bool wbFound = false;
            int i = 0;
            for (i = 0; i < weightBreakMax.Length; i++)
            {
                // Table breaks are multiplied by 100 to match the weight's units. Both bounds are
                // inclusive, and the first matching break wins. weightBreakMin must be at least as
                // long as weightBreakMax.
                long min = weightBreakMin[i] * 100;
                long max = weightBreakMax[i] * 100;
                if (weight >= min && weight <= max)
                {
                    wbFound = true;
                    // Moves to the 1-based position. Example: mins {0, 11, 51}, maxes {10, 50,
                    // 100} and weight 2500 match the second break (1100 to 5000), so 2 is
                    // returned.
                    i++;
                    break;
                }
            }
            if (wbFound)
                wbo = (short)i;
            else
                wbo = 0;
            return wbo;
        }
        /// <summary>
        /// Finds the first zone line for the zone, then its first weight break with the same method
        /// and type, and returns 0 if either is missing. "REBATE" returns the break's rebate amount
        /// whatever the offset. "DISC" returns the default discount for offset 0, and otherwise the
        /// offset-th discount amount. Any other text returns 0.
        /// </summary>
        private long getDiscountOrRebateAmt(char discountMethod, String discOrReb, String discType, short discountWeightBreakOffset, int discountZone, DomesticRateTable drt)
        {
            long amount = 0;
            DomesticRateTable_zoneDiscountInfoCollection zoneLines = drt.getDiscZoneLines();
            int zIndex = 0;
            bool found = false;
            for (zIndex = 0; zIndex < zoneLines.size(); zIndex++)
                if (zoneLines.get(zIndex).getZoneNumber() == discountZone)
                {
                    found = true;
                    break;
                }
            if (!found)
                return amount = 0;
            DomesticRateTable_zoneDiscountWeightBreak wbd = null;
            DomesticRateTable_zoneDiscountWeightBreakCollection zwb = zoneLines.get(zIndex).getWeightBreaks();
            Iterator iter = zwb.iterator();
            while (iter.hasNext() == true)
            {
                DomesticRateTable_zoneDiscountWeightBreak zoneWeightBreak = (DomesticRateTable_zoneDiscountWeightBreak)iter.next();
                if (zoneWeightBreak.getDiscountMethod() == discountMethod && zoneWeightBreak.getDiscountType().Equals(discType))
                {
                    wbd = zoneWeightBreak;
                    break;
                }
            }
            if (wbd == null)
                return amount = 0;
            if (discOrReb.Equals("REBATE"))
                amount = wbd.getRebateAmount();
            else if (discOrReb.Equals("DISC"))
                if (discountWeightBreakOffset == 0)
                    amount = wbd.getDefaultDiscount();
                else
                {
                    // The offset must not be larger than the array length. A zero entry, or a null
                    // or empty array, falls back to the default discount.
                    long[] dWb = wbd.getDiscountAmounts();
                    if (dWb != null && dWb.Length != 0)
                        amount = dWb[discountWeightBreakOffset - 1];
                    if (amount == 0)
                        amount = wbd.getDefaultDiscount();
                }
            return amount;
        }
        /// <summary>
        /// The steps run in order: both discount infos are built, the cash discount and rebate are
        /// chosen, the earned discount is appended, and the totals are then taken from the final
        /// list.
        /// </summary>
        public virtual void applyDiscounts()
        {
            char primaryDiscMethod = this.baseChargeWeightBreak.getPrimaryDiscMethod();
            char alternateDiscMethod = this.baseChargeWeightBreak.getAlternateDiscMethod();
            DiscountInfo primaryDiscInfo = this.getDiscountInfo(primaryDiscMethod);
            DiscountInfo secondaryDiscInfo = null;
            // An alternate method outside '1' to '3' gives an info with every amount zero, so the
            // primary values always win against it.
            switch (alternateDiscMethod)
            {
                case '1':
                case '2':
                case '3':
                    secondaryDiscInfo = this.getDiscountInfo(alternateDiscMethod);
                    break;
                default:
                    secondaryDiscInfo = new DiscountInfo(this);
                    break;
            }
            ArrayList discountList = new ArrayList();
            // At most one cash discount, with an empty type, is kept. It is the larger of the two,
            // with the primary winning ties, and there is none when neither is above zero.
            if (primaryDiscInfo.discountAmount > 0 || secondaryDiscInfo.discountAmount > 0)
                if (primaryDiscInfo.discountAmount >= secondaryDiscInfo.discountAmount)
                {
                    Discount discount = new Discount();
                    discount.amount = primaryDiscInfo.discountAmount;
                    discount.type = "";
                    discountList.add(discount);
                }
                else
                {
                    Discount discount = new Discount();
                    discount.amount = secondaryDiscInfo.discountAmount;
                    discount.type = "";
                    discountList.add(discount);
                }
            // The rebate is chosen apart from the discount, so it may come from the other method
            // than the kept discount.
            if (primaryDiscInfo.rebateAmount >= secondaryDiscInfo.rebateAmount)
                this.pr.rebate = primaryDiscInfo.rebateAmount;
            else
                this.pr.rebate = secondaryDiscInfo.rebateAmount;
            Discount earnedDiscount = this.calculateEarnedDiscount();
            if (earnedDiscount != null)
                discountList.add(earnedDiscount);
            // The list now holds zero, one or two entries, and the cash entry, when there is one,
            // comes first.
            this.pr.discounts = (Discount[])discountList.toArray(new Discount[0]);
            this.pr.totalFreightDiscount = 0L;
            for (int i = 0; i < this.pr.discounts.Length; i++)
                this.pr.totalFreightDiscount += this.pr.discounts[i].amount;
            // The rebate stays in pr.rebate and is not subtracted from the net freight.
            this.pr.netFreight = this.pr.baseCharge - this.pr.totalFreightDiscount;
            this.pr.netCharge = this.pr.netFreight;
        }
        /// <summary>
        /// Returns null unless the EarnedDiscount record exists, its enabled flag is 'Y' or 'y',
        /// and the "offline.earned.discount" switch is on. Among the detail records for the rate's
        /// service code, the first whose grace window covers the ship date wins as "GRACE".
        /// Otherwise the record with the latest earned start date on or before the ship date gives
        /// an "EARNED" discount. Dates compare as strings, so they must share one fixed-width
        /// format whose string order is date order.
        /// </summary>
        private Discount calculateEarnedDiscount()
        {
            bool isDomesticForPR = true;
            Discount earnedDiscount = null;
            if (this.ed != null)
                if (this.ed.getEdEnabledFlag() == 'Y' || this.ed.getEdEnabledFlag() == 'y')
                    if (VersionController.isEnabled("offline.earned.discount"))
                    {
                        String discountType = "EARNED";
                        int detailsIndex = -1;
                        // Starting value for the latest start date. A start date must sort
                        // strictly after the current one to be taken, so on equal start dates the
                        // earlier record is kept.
                        String maxStartDate = "00000000";
                        for (int i = 0; i < this.ed.getDetailRecords().size(); i++)
                        {
                            EarnedDiscount_dtl p = this.ed.getDetailRecord(i);
                            if (this.rs.internalServiceCode == Text.parseInt(p.getDllServiceCode()))
                                if (this.rs.PR ? "PR".Equals(p.getStateOrCountryCode())
                                    : "PR".Equals(p.getStateOrCountryCode()) ^ isDomesticForPR)
                                {
                                    // Both grace bounds are inclusive, and each record is tested
                                    // for grace before earned. A grace match ends the search even
                                    // after an earned match was found.
                                    if (p.getGraceDiscountStartDate().CompareTo(this.shipDate) <= 0 && p.getGraceDiscountEndDate().CompareTo(this.shipDate) >= 0)
                                    {
                                        detailsIndex = i;
                                        discountType = "GRACE";
                                        break;
                                    }
                                    else if (p.getEarnedDiscountStartDate().CompareTo(this.shipDate) <= 0 && p.getEarnedDiscountStartDate().CompareTo(maxStartDate) > 0)
                                    {
                                        detailsIndex = i;
                                        maxStartDate = String.Copy(p.getEarnedDiscountStartDate());
                                    }
                                }
                        }
                        long discountAmount = 0L;
                        long discountPercent = 0L;
                        if (detailsIndex >= 0)
                        {
                            if (discountType.Equals("GRACE"))
                            {
                                discountPercent = this.ed.getDetailRecord(detailsIndex).getGraceDiscountPercentage();
                                // The percentage has two decimals: 1250 (12.5%) × 10000 × 10,
                                // plus 50000, divided by 100000 gives 1250.
                                discountAmount = (this.ed.getDetailRecord(detailsIndex).getGraceDiscountPercentage() * this.pr.baseCharge * 10L + 50000L) / 100000L;
                            }
                            else if (this.ed.getDetailRecord(detailsIndex).getEarnedDiscountPercentage() > 0)
                            {
                                // When the earned percentage is not positive, the record's fixed
                                // amount is used and the percent stays 0.
                                discountPercent = this.ed.getDetailRecord(detailsIndex).getEarnedDiscountPercentage();
                                // Example: 800 (8.00%) on a base charge of 15000 gives (120000000
                                // + 50000) / 100000 = 1200.
                                discountAmount = (this.ed.getDetailRecord(detailsIndex).getEarnedDiscountPercentage() * this.pr.baseCharge * 10L + 50000L) / 100000L;
                            }
                            else
                                discountAmount = this.ed.getDetailRecord(detailsIndex).getEarnedDiscountAmount();
                            // Kept per package for applyMinimumCharge; with no matching record the
                            // field keeps its previous value.
                            this.earnedDiscountMinimumCharge = this.ed.getDetailRecord(detailsIndex).getEarnedDiscountMinimumAmount();
                            earnedDiscount = new Discount();
                            earnedDiscount.amount = discountAmount;
                            earnedDiscount.type = discountType;
                            earnedDiscount.percent = discountPercent;
                        }
                    }
            return earnedDiscount;
        }
        /// <summary>
        /// Closes any gap between the minimum charge and the base charge less discounts and rebate.
        /// The minimum starts as the table minimum times the package count ("R"), or, when isHWT is
        /// set, as the heavyweight minimum without multiplying. A positive zone minimum for the
        /// weight break replaces it ("C"), and a result of zero or less falls back to the
        /// earned-discount minimum ("E"). When there is no gap, pr is left unchanged, including
        /// minimumCharge and minChargeCode.
        /// </summary>
        public virtual void applyMinimumCharge(bool isHWT, int pkgCount)
        {
            String minimumChargeQualifier = "";
            long minimumCharge = 0;
            bool updateCharge = false;
            if (!isHWT)
                minimumCharge = this.rateTable.getDetails().getMinimumCharge() * pkgCount;
            else
                minimumCharge = this.rateTable.getHvywtDetails().getMinimumCharge();
            minimumChargeQualifier = "R";
            short wbOffset = this.getDiscountWeightBreakOffset(this.pr.billingWeight.amount);
            if (wbOffset > 0)
            {
                // The zone line is matched on rs.zone here, while the discount lookups use
                // rs.discZone.
                DomesticRateTable_zoneDiscountInfoCollection zoneLines = this.rateTable.getDiscZoneLines();
                long[] minCharge = null;
                Iterator iter = zoneLines.iterator();
                while (iter.hasNext() == true)
                {
                    DomesticRateTable_zoneDiscountInfo zoneDiscountInfo = (DomesticRateTable_zoneDiscountInfo)iter.next();
                    if (zoneDiscountInfo.getZoneNumber() == this.rs.zone)
                    {
                        minCharge = zoneDiscountInfo.getMinCharge();
                        break;
                    }
                }
                // The length check keeps offset - 1 inside the array, and a zero entry keeps the
                // earlier minimum.
                if (minCharge != null && minCharge.Length >= wbOffset && minCharge[wbOffset - 1] > 0)
                {
                    minimumCharge = minCharge[wbOffset - 1] * pkgCount;
                    minimumChargeQualifier = "C";
                }
            }
            if (minimumCharge <= 0)
            {
                minimumCharge = this.earnedDiscountMinimumCharge * pkgCount;
                minimumChargeQualifier = "E";
            }
            // Example: minimum 2000, base 2500, discounts 600 and rebate 100 leave 1800, which is
            // a deficit of 200.
            long chargeDeficit = minimumCharge - (this.pr.baseCharge - this.pr.totalFreightDiscount - this.pr.rebate);
            if (chargeDeficit > 0)
            {
                updateCharge = true;
                int earnedDiscountIndex = -1;
                int cashDiscountIndex = -1;
                ArrayList adjustedDiscounts = new ArrayList();
                // Copies the discounts and notes the last earned or grace entry and the last other
                // entry. The deficit is taken from the earned discount first, then the rebate,
                // then the cash discount, and only after that is the base charge raised.
                if (this.pr.discounts != null)
                    for (int i = 0; i < this.pr.discounts.Length; i++)
                    {
                        adjustedDiscounts.add(i, this.pr.discounts[i]);
                        if ("EARNED".Equals(this.pr.discounts[i].type) || "GRACE".Equals(this.pr.discounts[i].type))
                            earnedDiscountIndex = i;
                        else
                            cashDiscountIndex = i;
                    }
                if (earnedDiscountIndex >= 0)
                {
                    Discount d = (Discount)adjustedDiscounts.get(earnedDiscountIndex);
                    if (d.amount >= chargeDeficit)
                    {
                        d.amount = d.amount - chargeDeficit;
                        // The percent is worked out again in two-decimal form, which needs a base
                        // charge that is not zero. Example: 500 less a deficit of 200 leaves 300
                        // on a base of 2500, and (300 × 100000 / 2500 + 5) / 10 = 1200, which is
                        // 12.00%.
                        d.percent = (d.amount * 100000L / this.pr.baseCharge + 5L) / 10L;
                        chargeDeficit = 0;
                    }
                    else
                    {
                        chargeDeficit -= d.amount;
                        d.amount = 0;
                        d.percent = 0;
                    }
                }
                if (chargeDeficit > 0)
                    if (this.pr.rebate >= chargeDeficit)
                    {
                        this.pr.rebate = this.pr.rebate - chargeDeficit;
                        chargeDeficit = 0;
                    }
                    else
                    {
                        chargeDeficit -= this.pr.rebate;
                        this.pr.rebate = 0;
                    }
                if (chargeDeficit > 0 && cashDiscountIndex >= 0)
                {
                    Discount d = (Discount)adjustedDiscounts.get(cashDiscountIndex);
                    if (d.amount >= chargeDeficit)
                    {
                        d.amount = this.pr.discounts[cashDiscountIndex].amount - chargeDeficit;
                        chargeDeficit = 0;
                    }
                    else
                    {
                        chargeDeficit -= this.pr.discounts[cashDiscountIndex].amount;
                        // A cash discount smaller than the deficit is removed from the list rather
                        // than set to zero.
                        adjustedDiscounts.remove(cashDiscountIndex);
                    }
                }
                if (chargeDeficit > 0)
                {
                    // Raising the base charge to the minimum is the last step, and the discounts
                    // still in the list are subtracted from it afterwards.
                    this.pr.baseCharge = minimumCharge;
                    updateCharge = true;
                }
            // adjustedDiscounts is rebuilt only inside the deficit branch, so discounts stay unchanged when
            // there is no shortfall.
                this.pr.discounts = (Discount[])adjustedDiscounts.toArray(new Discount[0]);
                this.pr.minimumCharge = minimumCharge;
                this.pr.minChargeCode = minimumChargeQualifier;
            }
            if (updateCharge)
            {
                this.pr.minChargeCode = minimumChargeQualifier;
                this.pr.minimumCharge = minimumCharge;
                // The totals are rebuilt from the adjusted list the same way applyDiscounts sets
                // them.
                this.pr.totalFreightDiscount = 0L;
                for (int i = 0; i < this.pr.discounts.Length; i++)
                    this.pr.totalFreightDiscount += this.pr.discounts[i].amount;
                this.pr.netFreight = this.pr.baseCharge - this.pr.totalFreightDiscount;
                this.pr.netCharge = this.pr.netFreight;
            }
        }
        
        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Holds one method's discount and rebate. A new instance, with all amounts zero and the
        /// flag false, stands for an absent alternate method.
        /// </summary>
        private class DiscountInfo
        {
            public char discMethod;
            public long discountAmount;
            public long rebateAmount;
            public bool holdAtLocationDiscountApplied;
            private DomesticDiscounter outer;
            public DiscountInfo(DomesticDiscounter outer)
            {
                this.outer = outer;
            }
            new virtual public Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
