/*
 * Holds one surcharge record as plain fields with get/set pairs. Most accessors override those of
 * Surcharge_dtl, while the rural and metro per-pound charges are declared here as new virtual
 * members. The copy constructor moves every field of this class, plus the inherited tier, from
 * another instance through the setters.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	/// <summary> Surcharge_AKHI value
	/// 
	/// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class Surcharge_AKHI : Surcharge_dtl, java.io.Serializable
	{
		private int surchargeCode;
		private int productCode;
		private int surchargeAmount;
		private int discountWaiverPercent;
        private int perPoundRuralCharge;
        private int perPoundMetroCharge;
		/// <summary>
		/// Stored by reference; the setter keeps the caller's array rather than copying it.
		/// </summary>
		private long[] productWaiverPercent;
		
		public override int getSurchargeCode()
		{
			return surchargeCode;
		}
		public override void  setSurchargeCode(int _surchargeCode)
		{
			surchargeCode = _surchargeCode;
		}
		
		public override int getProductCode()
		{
			return productCode;
		}
		public override void  setProductCode(int _productCode)
		{
			productCode = _productCode;
		}
		
		public override int getSurchargeAmount()
		{
			return surchargeAmount;
		}
		public override void  setSurchargeAmount(int _surchargeAmount)
		{
			surchargeAmount = _surchargeAmount;
		}
		
		public override int getDiscountWaiverPercent()
		{
			return discountWaiverPercent;
		}
		public override void  setDiscountWaiverPercent(int _discountWaiverPercent)
		{
			discountWaiverPercent = _discountWaiverPercent;
		}
		
        /// <summary>
        /// Declared virtual rather than override, unlike the accessors above it.
        /// </summary>
        public virtual int getPerPoundRuralCharge()
        {
            return perPoundRuralCharge;
        }
        public virtual void setPerPoundRuralCharge(int _perPoundRuralCharge)
        {
            perPoundRuralCharge = _perPoundRuralCharge;
        }
        public virtual int getPerPoundMetroCharge()
        {
            return perPoundMetroCharge;
        }
        public virtual void setPerPoundMetroCharge(int _perPoundMetroCharge)
        {
            perPoundMetroCharge = _perPoundMetroCharge;
        }
		public override long[] getProductWaiverPercent()
		{
			return productWaiverPercent;
		}
		public override void  setProductWaiverPercent(long[] _productWaiverPercent)
		{
			productWaiverPercent = _productWaiverPercent;
		}
		
		/// <summary> overloaded constructor
		/// 
		/// </summary>
		public Surcharge_AKHI()
		{
		}
		
		/// <summary> copy constructor that takes in an instance of Surcharge_AKHI 
		/// 
		/// </summary>
		public Surcharge_AKHI(Surcharge_AKHI value)
		{
			setSurchargeCode(value.getSurchargeCode());
			setProductCode(value.getProductCode());
			setSurchargeAmount(value.getSurchargeAmount());
			setDiscountWaiverPercent(value.getDiscountWaiverPercent());
			setPerPoundRuralCharge(value.getPerPoundRuralCharge());
			setPerPoundMetroCharge(value.getPerPoundMetroCharge());
			// The array reference is shared, so the copy and the source see the same product
			// waiver values; changing an element through one shows in the other.
			setProductWaiverPercent(value.getProductWaiverPercent());
			// Tier comes from the base type and is copied here along with the fields of this
			// class.
			setTier(value.getTier());
		}

	}
}
