/*
 * Serializable record of four long values, wgtBreak, accumAmt, increment and incrUnit, each with a
 * plain getter and setter and no check on range or sign.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class IntraCountryRateScale_weightBreak : Serializable
    {
        private long wgtBreak;
        private long accumAmt;
        private long increment;
        private long incrUnit;
        public virtual long getWgtBreak()
        {
            return wgtBreak;
        }
        public virtual void setWgtBreak(long _wgtBreak)
        {
            wgtBreak = _wgtBreak;
        }
        public virtual long getAccumAmt()
        {
            return accumAmt;
        }
        public virtual void setAccumAmt(long _accumAmt)
        {
            accumAmt = _accumAmt;
        }
        public virtual long getIncrement()
        {
            return increment;
        }
        public virtual void setIncrement(long _increment)
        {
            increment = _increment;
        }
        public virtual long getIncrUnit()
        {
            return incrUnit;
        }
        public virtual void setIncrUnit(long _incrUnit)
        {
            incrUnit = _incrUnit;
        }
        /// <summary>
        /// All four values start at zero.
        /// </summary>
        public  IntraCountryRateScale_weightBreak()
        {
        }
        /// <summary>
        /// Copies the four values from another instance through the virtual setters, so a subclass
        /// override of a setter also runs here. A null value throws at the first getter call.
        /// </summary>
        public  IntraCountryRateScale_weightBreak(IntraCountryRateScale_weightBreak value)
        {
            setWgtBreak(value.getWgtBreak());
            setAccumAmt(value.getAccumAmt());
            setIncrement(value.getIncrement());
            setIncrUnit(value.getIncrUnit());
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The shallow copy carries all four values, since they are plain longs with nothing
            // shared.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
