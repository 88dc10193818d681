/*
 * Holds one zone discount entry for a domestic rate table, each value behind a getter and setter:
 * a discount type string, a one-character discount method, default discount and rebate amounts as
 * longs, and an array of discount amounts. The copy constructor copies these through the
 * accessors.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	
	public class DomesticRateTable_zoneDiscountWeightBreak:System.Object, java.io.Serializable
	{
		
		virtual public System.String getDiscountType()
		{
			return discountType;
		}
		virtual public void  setDiscountType(System.String _discountType)
		{
			discountType = _discountType;
		}
		virtual public char getDiscountMethod()
		{
			return discountMethod;
		}
		virtual public void  setDiscountMethod(char _discountMethod)
		{
			discountMethod = _discountMethod;
		}
		virtual public long getDefaultDiscount()
		{
			return defaultDiscount;
		}
		virtual public void  setDefaultDiscount(long _defaultDiscount)
		{
			defaultDiscount = _defaultDiscount;
		}
		virtual public long getRebateAmount()
		{
			return rebateAmount;
		}
		virtual public void  setRebateAmount(long _rebateAmount)
		{
			rebateAmount = _rebateAmount;
		}
		/// <summary>
		/// Returns the stored array itself, so changes to its elements show in this object.
		/// </summary>
		virtual public long[] getDiscountAmounts()
		{
			return discountAmounts;
		}
		virtual public void  setDiscountAmounts(long[] _discountAmounts)
		{
			discountAmounts = _discountAmounts;
		}
		private System.String discountType;
		private char discountMethod;
		private long defaultDiscount;
		private long rebateAmount;
        private long[] discountAmounts;
		
		public DomesticRateTable_zoneDiscountWeightBreak()
		{
		}
		
		/// <summary>
		/// The discountAmounts array is passed on as the same array object, so the copy and value
		/// share it. A null value throws on the first getter call.
		/// </summary>
		public DomesticRateTable_zoneDiscountWeightBreak(DomesticRateTable_zoneDiscountWeightBreak value)
		{
			setDiscountType(value.getDiscountType());
			setDiscountMethod(value.getDiscountMethod());
			setDefaultDiscount(value.getDefaultDiscount());
			setRebateAmount(value.getRebateAmount());
			setDiscountAmounts(value.getDiscountAmounts());
		}
	}
}
