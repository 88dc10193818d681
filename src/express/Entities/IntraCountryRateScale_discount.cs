/*
 * Serializable entity for one discount rule in an intra-country rate scale: a weight-type
 * character, a discount type string and its collection of discount breaks.
 */
using System;
using java.io;

namespace com.priravik.rate.express.Entities
{
	public class IntraCountryRateScale_discount : java.io.Serializable
	{
		private char discountWgtType;
		private string discountType;
		private IntraCountryRateScale_discountBreakCollection discountBreaks;

		public virtual char getDiscountWgtType()
		{
			return discountWgtType;
		}

		public virtual void setDiscountWgtType(char _discountWgtType)
		{
			discountWgtType = _discountWgtType;
		}

		public virtual string getDiscountType()
		{
			return discountType;
		}

		public virtual void setDiscountType(string _discountType)
		{
			discountType = _discountType;
		}

		public virtual IntraCountryRateScale_discountBreakCollection getDiscountBreaks()
		{
			return discountBreaks;
		}

		public virtual void setDiscountBreaks(IntraCountryRateScale_discountBreakCollection _discountBreaks)
		{
			discountBreaks = _discountBreaks;
		}

		public IntraCountryRateScale_discount()
		{
		}

		/// <summary>
		/// Builds a new instance from the three values of another, read through its getters. The
		/// argument must not be null, and the collection the new object holds is the one that the
		/// argument's getDiscountBreaks returns.
		/// </summary>
		public IntraCountryRateScale_discount(IntraCountryRateScale_discount value)
		{
			setDiscountWgtType(value.getDiscountWgtType());
			setDiscountType(value.getDiscountType());
			setDiscountBreaks(value.getDiscountBreaks());
		}
	}
}
