/*
 * Holds one ground tax entry as plain fields: origin and destination country and state or
 * province, a minimum and maximum charge amount, a tax type code and subtype, a percentage, and
 * start and end dates kept as strings. Both constructors first set every field to an empty string
 * or zero; the copy constructor then takes each value from another instance, and equals compares
 * all eleven fields. Getters and setters read and write the fields directly, with no conversion.
 */
namespace com.priravik.rate.ground.Entities {
	using System;
	using java.io;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	
	[JavaInterfaces("1;java/io/Serializable;")]
	public class GroundTax : java.io.Serializable
	{
		private System.String originCountryCode;
		private System.String originStateOrProvince;
		private System.String destinationCountryCode;
		private System.String destinationStateOrProvince;
		private double chargeMinimumAmount;
		private double chargeMaximumAmount;
		private System.String taxTypeCode;
		private int taxSubTypeCode;
		private double taxPercentage;
		private System.String startDate;
		private System.String endDate;
		
		// Adding this required serial UID since errors were occuring
		//   Reference bug 1590
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Every string starts empty and every number at zero, so a fresh instance returns no null
		/// from its getters until a setter stores one.
		/// </summary>
		public GroundTax()
		{
			this.originCountryCode = "";
			this.originStateOrProvince = "";
			this.destinationCountryCode = "";
			this.destinationStateOrProvince = "";
			this.chargeMinimumAmount = 0.0;
			this.chargeMaximumAmount = 0.0;
			this.taxTypeCode = "";
			this.taxSubTypeCode = 0;
			this.taxPercentage = 0.0;
			this.startDate = "";
			this.endDate = "";
		}
	
		/// <summary>
		/// Defaults are set first and then overwritten from o field by field; strings are shared by
		/// reference and cannot be altered through either object, and a null o fails at the first
		/// read of its fields.
		/// </summary>
		public GroundTax(GroundTax o)
		{
			this.originCountryCode = "";
			this.originStateOrProvince = "";
			this.destinationCountryCode = "";
			this.destinationStateOrProvince = "";
			this.chargeMinimumAmount = 0.0;
			this.chargeMaximumAmount = 0.0;
			this.taxTypeCode = "";
			this.taxSubTypeCode = 0;
			this.taxPercentage = 0.0;
			this.startDate = "";
			this.endDate = "";
			this.originCountryCode = o.originCountryCode;
			this.originStateOrProvince = o.originStateOrProvince;
			this.destinationCountryCode = o.destinationCountryCode;
			this.destinationStateOrProvince = o.destinationStateOrProvince;
			this.chargeMinimumAmount = o.chargeMinimumAmount;
			this.chargeMaximumAmount = o.chargeMaximumAmount;
			this.taxTypeCode = o.taxTypeCode;
			this.taxSubTypeCode = o.taxSubTypeCode;
			this.taxPercentage = o.taxPercentage;
			this.startDate = o.startDate;
			this.endDate = o.endDate;
		}
		
		/// <summary>
		/// Checks the eleven fields in declaration order and returns false at the first mismatch,
		/// true only if all match; as an overload taking GroundTax it is picked only when the
		/// argument's static type is GroundTax, and it does not replace Object.Equals or
		/// GetHashCode.
		/// </summary>
		public virtual bool equals(GroundTax o)
		{
			if (!StringImpl.equals(this.originCountryCode, o.originCountryCode))
				return false;
			if (!StringImpl.equals(this.originStateOrProvince, o.originStateOrProvince))
				return false;
			if (!StringImpl.equals(this.destinationCountryCode, o.destinationCountryCode))
				return false;
			if (!StringImpl.equals(this.destinationStateOrProvince, o.destinationStateOrProvince))
				return false;
			// Amounts use exact comparison, so 0.1 + 0.2 stored in one object and 0.3 in the other
			// count as different, and a NaN amount never matches.
			if (this.chargeMinimumAmount != o.chargeMinimumAmount)
				return false;
			if (this.chargeMaximumAmount != o.chargeMaximumAmount)
				return false;
			if (!StringImpl.equals(this.taxTypeCode, o.taxTypeCode))
				return false;
			if (this.taxSubTypeCode != o.taxSubTypeCode)
				return false;
			if (this.taxPercentage != o.taxPercentage)
				return false;
			if (!StringImpl.equals(this.startDate, o.startDate))
				return false;
			if (!StringImpl.equals(this.endDate, o.endDate))
				return false;
			return true;
		}
		
		public virtual System.String getOriginCountryCode()
		{
			return this.originCountryCode;
		}
		
		public virtual void setOriginCountryCode(System.String _originCountryCode)
		{
			this.originCountryCode = _originCountryCode;
		}
		
		public virtual System.String getOriginStateOrProvince()
		{
			return this.originStateOrProvince;
		}
		
		public virtual void setOriginStateOrProvince(System.String _originStateOrProvince)
		{
			this.originStateOrProvince = _originStateOrProvince;
		}
		
		public virtual System.String getDestinationCountryCode()
		{
			return this.destinationCountryCode;
		}
		
		public virtual void setDestinationCountryCode(System.String _destinationCountryCode)
		{
			this.destinationCountryCode = _destinationCountryCode;
		}
		
		public virtual System.String getDestinationStateOrProvince()
		{
			return this.destinationStateOrProvince;
		}
		
		public virtual void setDestinationStateOrProvince(System.String _destinationStateOrProvince)
		{
			this.destinationStateOrProvince = _destinationStateOrProvince;
		}
		
		public virtual double getChargeMinimumAmount()
		{
			return this.chargeMinimumAmount;
		}
		
		/// <summary>
		/// No range check: a negative minimum, or a minimum above the maximum, is stored as given.
		/// </summary>
		public virtual void setChargeMinimumAmount(double _chargeMinimumAmount)
		{
			this.chargeMinimumAmount = _chargeMinimumAmount;
		}
		
		public virtual double getChargeMaximumAmount()
		{
			return this.chargeMaximumAmount;
		}
		
		public virtual void setChargeMaximumAmount(double _chargeMaximumAmount)
		{
			this.chargeMaximumAmount = _chargeMaximumAmount;
		}
		
		public virtual System.String getTaxTypeCode()
		{
			return this.taxTypeCode;
		}
		
		public virtual void setTaxTypeCode(System.String _taxTypeCode)
		{
			this.taxTypeCode = _taxTypeCode;
		}
		
		public virtual int getTaxSubTypeCode()
		{
			return this.taxSubTypeCode;
		}
		
		public virtual void setTaxSubTypeCode(int _taxSubTypeCode)
		{
			this.taxSubTypeCode = _taxSubTypeCode;
		}
		
		public virtual double getTaxPercentage()
		{
			return this.taxPercentage;
		}
		
		/// <summary>
		/// The percentage is stored as passed; nothing here fixes whether 5 or 0.05 means five
		/// percent.
		/// </summary>
		public virtual void setTaxPercentage(double _taxPercentage)
		{
			this.taxPercentage = _taxPercentage;
		}
		
		public virtual System.String getStartDate()
		{
			return this.startDate;
		}
		
		/// <summary>
		/// Dates stay raw strings, so neither order nor validity is checked, and equals compares
		/// them as text.
		/// </summary>
		public virtual void setStartDate(System.String _startDate)
		{
			this.startDate = _startDate;
		}
		
		public virtual System.String getEndDate()
		{
			return this.endDate;
		}
		
		public virtual void setEndDate(System.String _endDate)
		{
			this.endDate = _endDate;
		}
		
		/// <summary>
		/// The copy returned is base.MemberwiseClone's shallow copy, which shares the string
		/// references and copies the numeric fields.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Text comes from ObjectImpl.jloToString rather than from the tax fields.
		/// </summary>
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
