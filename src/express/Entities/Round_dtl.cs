/*
 * Carries one set of rounding settings: a currency type string, three short decimal-position
 * values and a rounding method character, each behind a virtual get/set pair, with a copy
 * constructor and vjsharp helpers for cloning and text form.
 */
using System;

namespace com.priravik.rate.express.Entities
{
    public class Round_dtl : java.io.Serializable
    {
        private System.String currencyType;
        private System.Int16 decimalPos;
        private System.Int16 returnDecimalPlaces;
        /// <summary>
        /// Stored as given; no set of allowed method characters is checked here, and a new object
        /// holds '\0' until it is set.
        /// </summary>
        private System.Char roundingMethod;
        private System.Int16 decimalPosAfterRounding;

        public virtual System.String getCurrencyType()
        {
            return currencyType;
        }

        public virtual void setCurrencyType(System.String _currencyType)
        {
            currencyType = _currencyType;
        }

        public virtual System.Int16 getDecimalPos()
        {
            return decimalPos;
        }

        public virtual void setDecimalPos(System.Int16 _decimalPos)
        {
            decimalPos = _decimalPos;
        }

        public virtual System.Int16 getReturnDecimalPlaces()
        {
            return returnDecimalPlaces;
        }

        public virtual void setReturnDecimalPlaces(System.Int16 _returnDecimalPlaces)
        {
            returnDecimalPlaces = _returnDecimalPlaces;
        }

        public virtual System.Char getRoundingMethod()
        {
            return roundingMethod;
        }

        public virtual void setRoundingMethod(System.Char _roundingMethod)
        {
            roundingMethod = _roundingMethod;
        }

        public virtual System.Int16 getDecimalPosAfterRounding()
        {
            return decimalPosAfterRounding;
        }

        public virtual void setDecimalPosAfterRounding(System.Int16 _decimalPosAfterRounding)
        {
            decimalPosAfterRounding = _decimalPosAfterRounding;
        }

        public Round_dtl()
        {
        }

        /// <summary>
        /// Copies the five values through the setters. The currency string reference is shared,
        /// which cannot leak changes because .NET strings are immutable. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public Round_dtl(Round_dtl value)
        {
            setCurrencyType(value.getCurrencyType());
            setDecimalPos(value.getDecimalPos());
            setReturnDecimalPlaces(value.getReturnDecimalPlaces());
            setRoundingMethod(value.getRoundingMethod());
            setDecimalPosAfterRounding(value.getDecimalPosAfterRounding());
        }

        /// <summary>
        /// The runtime helper's clone runs first and its result is dropped, then the base shallow
        /// copy is returned, sharing the currency string.
        /// </summary>
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
