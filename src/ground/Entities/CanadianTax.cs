namespace com.priravik.rate.ground.Entities
{
	using System;
	
	/// <summary> <P>This class is a DTO (data transfer object).  It contains 3 properties</P>
	/// <P>Province (of the tax)</P>
	/// <P>Tax type (description, eg "Provincial or State Tax" or "Provincial or State Facility Servicing Tax"</P>
	/// <P>Tax percent, expressed as 8.0 for 8% Tax</P>
	/// </summary>
	
	[Serializable]
	public class CanadianTax
	{
		private string province = null;
		private string taxType = null;
		/// <summary>
		/// Stored as a percent, not a fraction: 8.0 means 8%, so a caller multiplies by taxPercent
		/// / 100.
		/// </summary>
		private double taxPercent = 0.0;
		private const long serialVersionUID = 1L;
		
		public virtual string getProvince()
		{
			return province;
		}
		public virtual void  setProvince(string _province)
		{
			province = _province;
		}
		public virtual string getTaxType()
		{
			return taxType;
		}
		public virtual void  setTaxType(string _taxType)
		{
			taxType = _taxType;
		}
		public virtual double getTaxPercent()
		{
			return taxPercent;
		}
		public virtual void  setTaxPercent(double _taxPercent)
		{
			taxPercent = _taxPercent;
		}
		/// <summary>
		/// All fields keep their declared defaults: both strings null and the percent 0.0.
		/// </summary>
		public CanadianTax()
		{
			// no code -- defaults set above
		}
		// copy constructor
		public CanadianTax(CanadianTax value)
		{
			// Strings are immutable, so copying the references gives an independent copy of every
			// field.
			this.setProvince(value.getProvince());
			this.setTaxType(value.getTaxType());
			this.setTaxPercent(value.getTaxPercent());
		}
		
		///<summary> Compares attributes of one CTax to another </summary>
		public virtual bool equals(CanadianTax value)
		{ 
			// province
			if (!getProvince().Equals(value.getProvince()))
				return false;
			// taxType
			if (!getTaxType().Equals(value.getTaxType()))
				return false;
			// taxPercent
			if (getTaxPercent() != value.getTaxPercent())
				return false;
			// Yes! They're the same!
			return true;
		}
	}
}
