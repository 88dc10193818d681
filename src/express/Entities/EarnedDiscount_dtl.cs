namespace com.priravik.rate.express.Entities
{
	using System;
	using Serializable = java.io.Serializable;
	
	/// <summary> This is a data-level class for storing express EarnedDiscount_dtl data.</summary>
	public class EarnedDiscount_dtl : Serializable
	{
		/// <summary> Gets the dllServiceCode property value</summary>
		virtual public string getDllServiceCode()
		{
			// Service code as stored; the getters and setters apply no validation.
			return dllServiceCode;
		}
		/// <summary> Sets the dllServiceCode property value</summary>
		virtual public void setDllServiceCode(string _dllServiceCode)
		{
			dllServiceCode = _dllServiceCode;
		}
		private string dllServiceCode;
		/// <summary> Gets the stateOrCountryCode property value</summary>
		virtual public string getStateOrCountryCode()
		{
			return stateOrCountryCode;
		}
		/// <summary> Sets the stateOrCountryCode property value</summary>
		virtual public void setStateOrCountryCode(string _stateOrCountryCode)
		{
			stateOrCountryCode = _stateOrCountryCode;
		}
		private string stateOrCountryCode;
		/// <summary> Gets the rateExpirationDate property value</summary>
		virtual public string getRateExpirationDate()
		{
			return rateExpirationDate;
		}
		/// <summary> Sets the rateExpirationDate property value</summary>
		virtual public void setRateExpirationDate(string _rateExpirationDate)
		{
			rateExpirationDate = _rateExpirationDate;
		}
		private string rateExpirationDate;
		/// <summary> Gets the graceDiscountStartDate property value</summary>
		virtual public string getGraceDiscountStartDate()
		{
			return graceDiscountStartDate;
		}
		/// <summary> Sets the graceDiscountStartDate property value</summary>
		virtual public void setGraceDiscountStartDate(string _graceDiscountStartDate)
		{
			graceDiscountStartDate = _graceDiscountStartDate;
		}
		private string graceDiscountStartDate;
		/// <summary> Gets the graceDiscountEndDate property value</summary>
		virtual public string getGraceDiscountEndDate()
		{
			return graceDiscountEndDate;
		}
		/// <summary> Sets the graceDiscountEndDate property value</summary>
		virtual public void setGraceDiscountEndDate(string _graceDiscountEndDate)
		{
			graceDiscountEndDate = _graceDiscountEndDate;
		}
		private string graceDiscountEndDate;
		/// <summary> Gets the graceDiscountPercentage property value</summary>
		virtual public long getGraceDiscountPercentage()
		{
			// Percentages and amounts are whole numbers held as long; any implied scaling is up to
			// the callers.
			return graceDiscountPercentage;
		}
		/// <summary> Sets the graceDiscountPercentage property value</summary>
		virtual public void setGraceDiscountPercentage(long _graceDiscountPercentage)
		{
			graceDiscountPercentage = _graceDiscountPercentage;
		}
		private long graceDiscountPercentage;
		/// <summary> Gets the earnedDiscountStartDate property value</summary>
		virtual public string getEarnedDiscountStartDate()
		{
			return earnedDiscountStartDate;
		}
		/// <summary> Sets the earnedDiscountStartDate property value</summary>
		virtual public void setEarnedDiscountStartDate(string _earnedDiscountStartDate)
		{
			earnedDiscountStartDate = _earnedDiscountStartDate;
		}
		private string earnedDiscountStartDate;
		/// <summary> Gets the earnedDiscountEndDate property value</summary>
		virtual public string getEarnedDiscountEndDate()
		{
			return earnedDiscountEndDate;
		}
		/// <summary> Sets the earnedDiscountEndDate property value</summary>
		virtual public void setEarnedDiscountEndDate(string _earnedDiscountEndDate)
		{
			earnedDiscountEndDate = _earnedDiscountEndDate;
		}
		private string earnedDiscountEndDate;
		/// <summary> Gets the earnedDiscountPercentage property value</summary>
		virtual public long getEarnedDiscountPercentage()
		{
			return earnedDiscountPercentage;
		}
		/// <summary> Sets the earnedDiscountPercentage property value</summary>
		virtual public void setEarnedDiscountPercentage(long _earnedDiscountPercentage)
		{
			earnedDiscountPercentage = _earnedDiscountPercentage;
		}
		private long earnedDiscountPercentage;
		/// <summary> Gets the earnedDiscountAmount property value</summary>
		virtual public long getEarnedDiscountAmount()
		{
			return earnedDiscountAmount;
		}
		/// <summary> Sets the earnedDiscountAmount property value</summary>
		virtual public void setEarnedDiscountAmount(long _earnedDiscountAmount)
		{
			earnedDiscountAmount = _earnedDiscountAmount;
		}
		private long earnedDiscountAmount;
		/// <summary> Gets the earnedDiscountMinimumAmount property value</summary>
		virtual public long getEarnedDiscountMinimumAmount()
		{
			return earnedDiscountMinimumAmount;
		}
		/// <summary> Sets the earnedDiscountMinimumAmount property value</summary>
		virtual public void setEarnedDiscountMinimumAmount(long _earnedDiscountMinimumAmount)
		{
			earnedDiscountMinimumAmount = _earnedDiscountMinimumAmount;
		}
		private long earnedDiscountMinimumAmount;
		
		/// <summary> Constructor for creating an EarnedDiscount_dtl instance.</summary>
		public EarnedDiscount_dtl()
		{
		}
		
		/// <summary> Constructor to create a EarnedDiscount_dtl from an existing EarnedDiscount_dtl.
		/// </summary>
		public EarnedDiscount_dtl(EarnedDiscount_dtl value)
		{
			// Copies field by field through the virtual setters, so a subclass override of a
			// setter also runs here; value must not be null.
			setDllServiceCode(value.getDllServiceCode());
			setStateOrCountryCode(value.getStateOrCountryCode());
			// Date fields are strings, so copying shares the same immutable string instances.
			setRateExpirationDate(value.getRateExpirationDate());
			setGraceDiscountStartDate(value.getGraceDiscountStartDate());
			setGraceDiscountEndDate(value.getGraceDiscountEndDate());
			setGraceDiscountPercentage(value.getGraceDiscountPercentage());
			setEarnedDiscountStartDate(value.getEarnedDiscountStartDate());
			setEarnedDiscountEndDate(value.getEarnedDiscountEndDate());
			setEarnedDiscountPercentage(value.getEarnedDiscountPercentage());
			setEarnedDiscountAmount(value.getEarnedDiscountAmount());
			setEarnedDiscountMinimumAmount(value.getEarnedDiscountMinimumAmount());
		}
	}
}
