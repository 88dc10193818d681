/*
 * Serializable value object for one extra service charge. It holds codes for the service, the
 * operating company and the origin and destination countries, plus a type string and a double
 * amount. Both constructors run InitBlock first, so strings start as "" and the amount as 0.0. The
 * copy constructor then copies each field from another instance. The equals overload compares all
 * six fields.
 */
using System;
using java.lang;

namespace com.priravik.rate.ground.Entities
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class GroundExtraService : java.io.Serializable
	{
		private System.String extraServiceCode;
		private System.String operatingCompany;
		private System.String originCountryCode;
		private System.String destinationCountryCode;
		private System.String type;
		private double amount;
		
		private const System.Int64 serialVersionUID = 1L;
		
		/// <summary>
		/// Gives a new instance empty strings instead of nulls, so equals and the getters see ""
		/// until a setter runs. A setter can still store null.
		/// </summary>
		private void  InitBlock()
		{
			extraServiceCode = "";
			operatingCompany = "";
			originCountryCode = "";
			destinationCountryCode = "";
			type = "";
			amount = 0.0D;
		}
		public GroundExtraService()
		{
			InitBlock();
		}
		
		/// <summary>
		/// Runs InitBlock first, then overwrites every field with o's values. o must not be null.
		/// Strings are immutable, so sharing them with o has no side effects.
		/// </summary>
		public GroundExtraService(GroundExtraService o)
		{
			InitBlock();
			extraServiceCode = o.extraServiceCode;
			operatingCompany = o.operatingCompany;
			originCountryCode = o.originCountryCode;
			destinationCountryCode = o.destinationCountryCode;
			type = o.type;
			amount = o.amount;
		}
		
		/// <summary>
		/// This is an overload taking GroundExtraService, not an override of Object.Equals, so it
		/// runs only when called with that static type. o must not be null. String.Equals is
		/// case-sensitive and treats two nulls as equal, so "US" and "us" differ.
		/// </summary>
		public virtual bool equals(GroundExtraService o)
		{
			if (!System.String.Equals(extraServiceCode, o.extraServiceCode))
				return false;
			if (!System.String.Equals(operatingCompany, o.operatingCompany))
				return false;
			if (!System.String.Equals(originCountryCode, o.originCountryCode))
				return false;
			if (!System.String.Equals(destinationCountryCode, o.destinationCountryCode))
				return false;
			if (!System.String.Equals(type, o.type))
				return false;
			
			// Amounts are compared exactly as doubles. For example, 1.0 and 1.0000001 are unequal.
			if (amount != o.amount)
				return false;
			return true;
		}
		
		public virtual System.String getExtraServiceCode()
		{
			return extraServiceCode;
		}
		public virtual void  setExtraServiceCode(System.String _extraServiceCode)
		{
			extraServiceCode = _extraServiceCode;
		}
		
		public virtual System.String getOperatingCompany()
		{
			return operatingCompany;
		}
		public virtual void  setOperatingCompany(System.String _operatingCompany)
		{
			operatingCompany = _operatingCompany;
		}
		
		public virtual System.String getOriginCountryCode()
		{
			return originCountryCode;
		}
		public virtual void  setOriginCountryCode(System.String _originCountryCode)
		{
			originCountryCode = _originCountryCode;
		}
		
		public virtual System.String getDestinationCountryCode()
		{
			return destinationCountryCode;
		}
		public virtual void  setDestinationCountryCode(System.String _destinationCountryCode)
		{
			destinationCountryCode = _destinationCountryCode;
		}
		
		public virtual System.String getType()
		{
			return type;
		}
		public virtual void  setType(System.String _type)
		{
			type = _type;
		}
		
		public virtual double getAmount()
		{
			return amount;
		}
		public virtual void  setAmount(double _amount)
		{
			amount = _amount;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
