/*
 * Entity pairing one char, dfltDiscountWgtType, with an
 * IntraCountryRateScale_defaultDiscountBreakCollection, with getters, setters and a copy
 * constructor. The blank constructor leaves the char as '\0' and the collection null.
 */
using System;

namespace com.priravik.rate.express.Entities
{
    public class IntraCountryRateScale_dfltDiscount : java.io.Serializable
    {
        public IntraCountryRateScale_dfltDiscount()
	{}

        private char dfltDiscountWgtType;
        public virtual char getDfltDiscountWgtType()
        {
            return dfltDiscountWgtType;
        }
        public virtual void setDfltDiscountWgtType(char _dfltDiscountWgtType)
        {
            dfltDiscountWgtType = _dfltDiscountWgtType;
        }

        private IntraCountryRateScale_defaultDiscountBreakCollection dfltDiscountWeightBreak;
        public virtual IntraCountryRateScale_defaultDiscountBreakCollection getDfltDiscountWeightBreak()
        {
            return dfltDiscountWeightBreak;
        }
        public virtual void setDfltDiscountWeightBreak(IntraCountryRateScale_defaultDiscountBreakCollection _dfltDiscountWeightBreak)
        {
            dfltDiscountWeightBreak = _dfltDiscountWeightBreak;
        }

        public IntraCountryRateScale_dfltDiscount(IntraCountryRateScale_dfltDiscount value)
        {
            // Copies through the getters and shares the same break collection reference, so
            // changes to that collection show in both objects; a null value throws
            // NullReferenceException.
            setDfltDiscountWgtType(value.getDfltDiscountWgtType());
            setDfltDiscountWeightBreak(value.getDfltDiscountWeightBreak());
        }      
    }
}
