/*
 * Value object for one clearance entry fee: a destination country and a customs currency plus five
 * double amounts (minimum, maximum, charge, increment and additional charge), each with a getter
 * and setter. It can be copied field by field through the copy constructor and compared field by
 * field with equals; no calculation with the amounts happens here.
 */
using System;
using com.priravik.rate.ground.Entities;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
namespace com.priravik.rate.ground.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class ClearanceEntryFee : Serializable
	{
		/// <summary>
		/// All fields start as null or 0, which is also what the default constructor leaves them
		/// as.
		/// </summary>
		private System.String destCountry = null;
		private System.String customsCurrency = null;
		private double minimum = 0;
		private double maximum = 0;
		private double chargeAmt = 0;
		private double increment = 0;
		private double additionalChargeAmt = 0;
		private const long serialVersionUID = 1L;
		//	Constructor
		public ClearanceEntryFee()
		{
		} // Default Ctor
		/// <summary>
		/// Copies through the getters and setters, so a subclass override of either takes part in
		/// the copy; value must not be null, since its getters are called directly.
		/// </summary>
		public ClearanceEntryFee(ClearanceEntryFee value)
		{
			setDestCountry(value.getDestCountry());
			setCustomsCurrency(value.getCustomsCurrency());
			setMinimum(value.getMinimum());
			setMaximum(value.getMaximum());
			setChargeAmt(value.getChargeAmt());
			setIncrement(value.getIncrement());
			setAdditionalChargeAmt(value.getAdditionalChargeAmt());
		} //Copy Ctor
		//	Public methods
		public virtual System.String getDestCountry()
		{
			return destCountry;
		}
		public virtual void setDestCountry(System.String _destCountry)
		{
			destCountry = _destCountry;
		}
		public virtual System.String getCustomsCurrency()
		{
			return customsCurrency;
		}
		public virtual void setCustomsCurrency(System.String _customsCurrency)
		{
			customsCurrency = _customsCurrency;
		}
		public virtual double getMinimum()
		{
			return minimum;
		}
		public virtual void setMinimum(double _minimum)
		{
			minimum = _minimum;
		}
		public virtual double getMaximum()
		{
			return maximum;
		}
		public virtual void setMaximum(double _maximum)
		{
			maximum = _maximum;
		}
		public virtual double getChargeAmt()
		{
			return chargeAmt;
		}
		public virtual void setChargeAmt(double _chargeAmt)
		{
			chargeAmt = _chargeAmt;
		}
		public virtual double getIncrement()
		{
			return increment;
		}
		public virtual void setIncrement(double _increment)
		{
			increment = _increment;
		}
		public virtual double getAdditionalChargeAmt()
		{
			return additionalChargeAmt;
		}
		public virtual void setAdditionalChargeAmt(double _additionalChargeAmt)
		{
			additionalChargeAmt = _additionalChargeAmt;
		}
		/// <summary>
		/// Stops at the first differing field. Strings go through StringImpl.equals, while the
		/// doubles use !=, so amounts must match exactly: a NaN amount never equals even itself, so
		/// two fees both holding NaN compare unequal, while 0.0 and -0.0 compare equal.
		/// </summary>
		public virtual bool equals(ClearanceEntryFee value)
		{
			if (StringImpl.equals(getDestCountry(), value.getDestCountry()) == false)
				return false;
			if (StringImpl.equals(getCustomsCurrency(), value.getCustomsCurrency()) == false)
				return false;
			if (getMinimum() != value.getMinimum())
				return false;
			if (getMaximum() != value.getMaximum())
				return false;
			if (getChargeAmt() != value.getChargeAmt())
				return false;
			if (getIncrement() != value.getIncrement())
				return false;
			if (getAdditionalChargeAmt() != value.getAdditionalChargeAmt())
				return false;
			return true;
		}
		[JavaFlags(4227077)]
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
