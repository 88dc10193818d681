/*
 * Holds one discount break as thirteen long values. These are a begin and end weight, a dollar and
 * a percent discount, a dollar and a percent rebate, and a minimum charge. A second set of the
 * same five amounts plus a minimum charge sits under HW-prefixed names, and there is a discount
 * weight minimum. Each field is read and written only through its own virtual get/set pair, and
 * the copy constructor goes through those pairs too.
 */
using System;

namespace com.priravik.rate.express.Entities
{
    public class IntraCountryRateScale_defaultDiscountBreak : java.io.Serializable
    {
        /// <summary>
        /// Nothing here checks that beginWeight is at most endWeight or that any value is
        /// non-negative; callers get back exactly what was set.
        /// </summary>
        private long beginWeight;
        private long endWeight;
        private long dollarDiscount;
        private long pctDiscount;
        private long dollarRebate;
        private long pctRebate;
        private long minimumCharge;
        /// <summary>
        /// The HW-prefixed fields are stored apart from the plain ones; no method here copies,
        /// combines or derives one set from the other.
        /// </summary>
        private long HWDollarDiscount;
        private long HWPctDiscount;
        private long HWDollarRebate;
        private long HWPctRebate;
        private long HWMinimumCharge;
        private long discWeightMin;

        public virtual long getBeginWeight()
        {
            return beginWeight;
        }

        public virtual void setBeginWeight(long _beginWeight)
        {
            beginWeight = _beginWeight;
        }

        public virtual long getEndWeight()
        {
            return endWeight;
        }

        public virtual void setEndWeight(long _endWeight)
        {
            endWeight = _endWeight;
        }

        public virtual long getDollarDiscount()
        {
            return dollarDiscount;
        }

        public virtual void setDollarDiscount(long _dollarDiscount)
        {
            dollarDiscount = _dollarDiscount;
        }

        public virtual long getPctDiscount()
        {
            return pctDiscount;
        }

        public virtual void setPctDiscount(long _pctDiscount)
        {
            pctDiscount = _pctDiscount;
        }

        public virtual long getDollarRebate()
        {
            return dollarRebate;
        }

        public virtual void setDollarRebate(long _dollarRebate)
        {
            dollarRebate = _dollarRebate;
        }

        public virtual long getPctRebate()
        {
            return pctRebate;
        }

        public virtual void setPctRebate(long _pctRebate)
        {
            pctRebate = _pctRebate;
        }

        public virtual long getMinimumCharge()
        {
            return minimumCharge;
        }

        public virtual void setMinimumCharge(long _minimumCharge)
        {
            minimumCharge = _minimumCharge;
        }

        public virtual long getHWDollarDiscount()
        {
            return HWDollarDiscount;
        }

        public virtual void setHWDollarDiscount(long _HWDollarDiscount)
        {
            HWDollarDiscount = _HWDollarDiscount;
        }

        public virtual long getHWPctDiscount()
        {
            return HWPctDiscount;
        }

        public virtual void setHWPctDiscount(long _HWPctDiscount)
        {
            HWPctDiscount = _HWPctDiscount;
        }

        public virtual long getHWDollarRebate()
        {
            return HWDollarRebate;
        }

        public virtual void setHWDollarRebate(long _HWDollarRebate)
        {
            HWDollarRebate = _HWDollarRebate;
        }

        public virtual long getHWPctRebate()
        {
            return HWPctRebate;
        }

        public virtual void setHWPctRebate(long _HWPctRebate)
        {
            HWPctRebate = _HWPctRebate;
        }

        public virtual long getHWMinimumCharge()
        {
            return HWMinimumCharge;
        }

        public virtual void setHWMinimumCharge(long _HWMinimumCharge)
        {
            HWMinimumCharge = _HWMinimumCharge;
        }

        public virtual long getDiscWeightMin()
        {
            return discWeightMin;
        }

        public virtual void setDiscWeightMin(long _discWeightMin)
        {
            discWeightMin = _discWeightMin;
        }

        /// <summary>
        /// Leaves every field at 0, so a fresh object reads as all-zero weights, discounts, rebates
        /// and charges until the setters run.
        /// </summary>
        public IntraCountryRateScale_defaultDiscountBreak()
        {
        }

        /// <summary>
        /// Copies all thirteen values through the virtual getters and setters, so a subclass that
        /// overrides a setter sees each copied value. A null argument throws NullReferenceException
        /// on the first getter call. As all fields are longs, the new object shares no state with
        /// the source.
        /// </summary>
        public IntraCountryRateScale_defaultDiscountBreak(IntraCountryRateScale_defaultDiscountBreak value)
        {
            setBeginWeight(value.getBeginWeight());
            setEndWeight(value.getEndWeight());
            setDollarDiscount(value.getDollarDiscount());
            setPctDiscount(value.getPctDiscount());
            setDollarRebate(value.getDollarRebate());
            setPctRebate(value.getPctRebate());
            setMinimumCharge(value.getMinimumCharge());
            setHWDollarDiscount(value.getHWDollarDiscount());
            setHWPctDiscount(value.getHWPctDiscount());
            setHWDollarRebate(value.getHWDollarRebate());
            setHWPctRebate(value.getHWPctRebate());
            setHWMinimumCharge(value.getHWMinimumCharge());
            setDiscWeightMin(value.getDiscWeightMin());
        }

        /// <summary>
        /// Hides Object.MemberwiseClone with a public virtual method. It first hands this to the
        /// runtime helper's clone and drops what that returns, then returns the base shallow copy,
        /// which is a full copy here since every field is a long.
        /// </summary>
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// The text form comes from the vjsharp runtime helper rather than from the .NET default
        /// type name.
        /// </summary>
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
