using System;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.Entities
{
	/// <summary> This class models the Declared Value Surcharge Data Structure.
	/// </summary>
	[Serializable]
	public class Surcharge_DecVal:Surcharge_dtl, java.io.Serializable
	{/// <summary> Attributes.
	/// </summary>
		private int surchargeCode;
		/// <summary>
		/// Values here are plain integers; the shown code applies no unit scaling, range check or
		/// rounding.
		/// </summary>
		private int decValChgPerHundred;
		private int minDecValCharge;
		private int maxDecValAmount;
		private int discountWaiverPercent;
		private int minDecValAmount;
		/// <summary>
		/// The array is held by reference, so the getter, setter and copy constructor all share one
		/// array with the caller.
		/// </summary>
		private long[] productWaiverPercent;
		
		/// <summary> getSurchargeCode
		/// * getSurchargeCode(): Supplies the Surcharge Code
		/// </summary>
		/// <returns>the Surcharge Code
		/// </returns>
		public override int getSurchargeCode()
		{
			return surchargeCode;
		}
		
		
		/// <summary> setSurchargeCode
		/// *
		/// * setSurchargeCode(): Sets the Surcharge Code
		/// * 
		/// * @param int _surchargeCode.
		/// *
		/// </summary>
		public override void setSurchargeCode(int _surchargeCode)
		{
			surchargeCode = _surchargeCode;
		}
		
		
		/// <summary> getDecValChgPerHundred
		/// *
		/// * getDecValChgPerHundred(): Supplies the _decValChgPerHundred Value
		/// *
		/// * @return  the _decValChgPerHundred Value.
		/// *
		/// </summary>
		public virtual int getDecValChgPerHundred()
		{
			return decValChgPerHundred;
		}
		
		
		/// <summary> setDecValChgPerHundred
		/// *
		/// * setDecValChgPerHundred(): Sets the _decValChgPerHundred Value
		/// * 
		/// * @param int _decValChgPerHundred.
		/// *
		/// </summary>
		public virtual void  setDecValChgPerHundred(int _decValChgPerHundred)
		{
			decValChgPerHundred = _decValChgPerHundred;
		}
		
		
		/// <summary> getMinDecValCharge
		/// *
		/// * getMinDecValCharge(): Supplies the _minDecValCharge Value
		/// *
		/// * @return  the _minDecValCharge Value.
		/// *
		/// </summary>
		public virtual int getMinDecValCharge()
		{
			return minDecValCharge;
		}
		
		
		/// <summary> setMinDecValCharge
		/// *
		/// * setMinDecValCharge(): Sets the _minDecValCharge Value
		/// * 
		/// * @param int _minDecValCharge.
		/// *
		/// </summary>
		public virtual void  setMinDecValCharge(int _minDecValCharge)
		{
			minDecValCharge = _minDecValCharge;
		}
		
		
		/// <summary> getMaxDecValAmount
		/// *
		/// * getMaxDecValAmount(): Supplies the _maxDecValAmount Value
		/// *
		/// * @return  the _maxDecValAmount Value.
		/// *
		/// </summary>
		public virtual int getMaxDecValAmount()
		{
			return maxDecValAmount;
		}
		
		
		/// <summary> setMaxDecValAmount
		/// *
		/// * setMaxDecValAmount(): Sets the _maxDecValAmount Value
		/// * 
		/// * @param int _maxDecValAmount.
		/// *
		/// </summary>
		public virtual void  setMaxDecValAmount(int _maxDecValAmount)
		{
			maxDecValAmount = _maxDecValAmount;
		}
		
		
		/// <summary> getDiscountWaiverPercent
		/// *
		/// * getDiscountWaiverPercent(): Supplies the _discountWaiverPercent
		/// *
		/// * @return  the _discountWaiverPercent Value.
		/// *
		/// </summary>
		public override int getDiscountWaiverPercent()
		{
			return discountWaiverPercent;
		}
		
		
		/// <summary> setDiscountWaiverPercent
		/// *
		/// * setDiscountWaiverPercent(): Sets the _discountWaiverPercent Value
		/// * 
		/// * @param int _discountWaiverPercent.
		/// *
		/// </summary>
		public override void  setDiscountWaiverPercent(int _discountWaiverPercent)
		{
			discountWaiverPercent = _discountWaiverPercent;
		}
		
		
		/// <summary> getMinDecValAmount
		/// *
		/// * getMinDecValAmount(): Supplies the _minDecValAmount Value
		/// *
		/// * @return  the _minDecValAmount Value.
		/// *
		/// </summary>
		public virtual int getMinDecValAmount()
		{
			return minDecValAmount;
		}
		
		
		/// <summary> setMinDecValAmount
		/// *
		/// * setMinDecValAmount(): Sets the _minDecValAmount Value
		/// * 
		/// * @param int _minDecValAmount.
		/// *
		/// </summary>
		public virtual void  setMinDecValAmount(int _minDecValAmount)
		{
			minDecValAmount = _minDecValAmount;
		}
		
		
		/// <summary> getProductWaiverPercent
		/// *
		/// * getProductWaiverPercent(): Supplies the _productWaiverPercent
		/// *
		/// * @return  the _productWaiverPercent Value.
		/// *
		/// </summary>
		public override long[] getProductWaiverPercent()
		{
			return productWaiverPercent;
		}
		
		
		/// <summary> setProductWaiverPercent
		/// *
		/// * setProductWaiverPercent(): Sets the _productWaiverPercent Value
		/// * 
		/// * @param long[] _productWaiverPercent.
		/// *
		/// </summary>
		public override void  setProductWaiverPercent(long[] _productWaiverPercent)
		{
			productWaiverPercent = _productWaiverPercent;
		}
		
		
		/// <summary> NullConstructor of the class
		/// *
		/// * Surcharge_DecVal() - Provides the basic structure for the class.
		/// *
		/// </summary>
		public Surcharge_DecVal()
		{
		}
		
		
		/// <summary> Constructor of the class
		/// *
		/// * Surcharge_DecVal() - Provides the overloaded constructor
		/// *
		/// </summary>
		public Surcharge_DecVal(Surcharge_DecVal value)
		{
			// Each field is copied through the overridable setters, so a subclass override runs
			// during construction.
			this.setSurchargeCode(value.getSurchargeCode());
			this.setDecValChgPerHundred(value.getDecValChgPerHundred());
			this.setMinDecValCharge(value.getMinDecValCharge());
			this.setMaxDecValAmount(value.getMaxDecValAmount());
			this.setDiscountWaiverPercent(value.getDiscountWaiverPercent());
			this.setMinDecValAmount(value.getMinDecValAmount());
			// Only the array reference is copied; changing an element through either object
			// changes it for both.
			this.setProductWaiverPercent(value.getProductWaiverPercent());
			this.setTier(value.getTier());
		}
	}
}
