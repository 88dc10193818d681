/*
 * Holds the five charge adjustments of a discount break as longs: dollar and percent discount,
 * dollar and percent rebate, and zoned minimum. They start at zero. They can be copied from an
 * international rate table break, or picked from an intra-country rate scale break according to
 * shipment weight.
 */
namespace com.priravik.rate.express.Entities
{
    public class DiscountBreak
    {
        public long dollarDiscount;
        public long percentDiscount;
        public long dollarRebate;
        public long percentRebate;
        public long zonedMinimum;

        public DiscountBreak()
        {
            dollarDiscount = 0L;
            percentDiscount = 0L;
            dollarRebate = 0L;
            percentRebate = 0L;
            zonedMinimum = 0L;
            dollarDiscount = 0L;
            percentDiscount = 0L;
            dollarRebate = 0L;
            percentRebate = 0L;
            zonedMinimum = 0L;
        }

        public DiscountBreak(IntlRateTable_discountBreak db)
        {
            dollarDiscount = 0L;
            percentDiscount = 0L;
            dollarRebate = 0L;
            percentRebate = 0L;
            zonedMinimum = 0L;
            dollarDiscount = db.getDiscFlat();
            percentDiscount = db.getDiscPct();
            dollarRebate = db.getRebAmt();
            percentRebate = db.getRebPct();
            zonedMinimum = db.getZonedMin();
        }

        /// <summary>
        /// The heavyweight values are used only when the break's discount weight minimum is
        /// non-zero and realWeight reaches that minimum times 100. For example, a minimum of 150
        /// needs a realWeight of 15000 or more, so 14999 takes the standard values.
        /// </summary>
        public DiscountBreak(IntraCountryRateScale_discountBreak db, long realWeight)
        {
            dollarDiscount = 0L;
            percentDiscount = 0L;
            dollarRebate = 0L;
            percentRebate = 0L;
            zonedMinimum = 0L;
            if (db.getDiscWeightMin() != 0L && realWeight >= db.getDiscWeightMin() * 100L)
            {
                dollarDiscount = db.getHWDollarDiscount();
                percentDiscount = db.getHWPctDiscount();
                dollarRebate = db.getHWDollarRebate();
                percentRebate = db.getHWPctRebate();
                zonedMinimum = db.getHWMinimumCharge();
                return;
            }
            else
            {
                dollarDiscount = db.getDollarDiscount();
                percentDiscount = db.getPctDiscount();
                dollarRebate = db.getDollarRebate();
                percentRebate = db.getPctRebate();
                zonedMinimum = db.getMinimumCharge();
                return;
            }
        }
    }
}
