/*
 * Serializable record for one zoning row. It holds origin and destination country codes, integer
 * low and high postal code bounds for each side, a zone and a surcharge code, each behind a
 * get/set pair. A copy constructor and a field-by-field equals let callers duplicate and compare
 * rows. The values are stored exactly as given: nothing here checks that a low bound is at or
 * below its high bound.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace com.priravik.rate.ground.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class InternationalZipToZone : java.io.Serializable
	{
		private System.String originCountryCode;
		private System.String destinationCountryCode;
		private int originZipLow;
		private int originZipHigh;
		private int destZipLow;
		private int destZipHigh;
		private int zone;
		private int surchargeCode;
		private const long serialVersionUID = 1L;
		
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
		
		public virtual int getOriginZipLow()
		{
			return originZipLow;
		}
		public virtual void  setOriginZipLow(int _originZipLow)
		{
			originZipLow = _originZipLow;
		}
		
		public virtual int getOriginZipHigh()
		{
			return originZipHigh;
		}
		public virtual void  setOriginZipHigh(int _originZipHigh)
		{
			originZipHigh = _originZipHigh;
		}
		
		public virtual int getDestZipLow()
		{
			return destZipLow;
		}
		public virtual void  setDestZipLow(int _destZipLow)
		{
			destZipLow = _destZipLow;
		}
		
		public virtual int getDestZipHigh()
		{
			return destZipHigh;
		}
		public virtual void  setDestZipHigh(int _destZipHigh)
		{
			destZipHigh = _destZipHigh;
		}
		
		public virtual int getZone()
		{
			return zone;
		}
		public virtual void  setZone(int _zone)
		{
			zone = _zone;
		}
		
		public virtual int getSurchargeCode()
		{
			return surchargeCode;
		}
		public virtual void  setSurchargeCode(int _surchargeCode)
		{
			surchargeCode = _surchargeCode;
		}
		
		// Constructor:
		public InternationalZipToZone()
		{
		}
		// Copy Constructor
		public InternationalZipToZone(InternationalZipToZone value)
		{
			// Copies all eight fields through the accessors. The source must be non-null, and the
			// two country-code strings are shared, not duplicated.
			setOriginCountryCode(value.getOriginCountryCode());
			setDestinationCountryCode(value.getDestinationCountryCode());
			setOriginZipLow(value.getOriginZipLow());
			setOriginZipHigh(value.getOriginZipHigh());
			setDestZipLow(value.getDestZipLow());
			setDestZipHigh(value.getDestZipHigh());
			setZone(value.getZone());
			setSurchargeCode(value.getSurchargeCode());
		}
		// equals Method:
		public virtual bool equals(InternationalZipToZone value)
		{
			// The argument must be non-null. This is an overload named equals that takes this
			// type, so it does not replace System.Object.Equals. The country codes are compared
			// through StringImpl.equals and the six int fields numerically, and the method returns
			// false at the first difference.
			if (!StringImpl.equals(getOriginCountryCode(), value.getOriginCountryCode()))
				return false;
			if (!StringImpl.equals(getDestinationCountryCode(), value.getDestinationCountryCode()))
				return false;
			if (getOriginZipLow() != value.getOriginZipLow())
				return false;
			if (getOriginZipHigh() != value.getOriginZipHigh())
				return false;
			if (getDestZipLow() != value.getDestZipLow())
				return false;
			if (getDestZipHigh() != value.getDestZipHigh())
				return false;
			if (getZone() != value.getZone())
				return false;
			if (getSurchargeCode() != value.getSurchargeCode())
				return false;
			return true;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded. The object returned comes from
			// base.MemberwiseClone, a shallow copy that shares both string references.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
