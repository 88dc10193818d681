using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
namespace com.priravik.rate.ground.Entities
{
	/// <summary>
	/// Component holding one ZIP_TO_ZONE_INDEX row.
	/// </summary>
	public class ZipToZone:Serializable
	{
		// variable declarations
		private int originZip;
		/// <summary>
		/// destZipLow and destZipHigh bound a destination range for one origin; nothing here checks
		/// that low is not above high.
		/// </summary>
		private int destZipLow;
		private int destZipHigh;
		private int zone;
		
		
		///<summary> getter method
		/// </summary>
		public virtual int getOriginZip()
		{
			return originZip;
		}
		
		///<summary> setter method
		/// </summary>
		public virtual void  setOriginZip(int _originZip)
		{
			originZip = _originZip;
		}
		
		///<summary> getter method
		/// </summary>
		public virtual int getDestZipLow()
		{
			return destZipLow;
		}
		
		///<summary> setter method
		/// </summary>
		public virtual void  setDestZipLow(int _destZipLow)
		{
			destZipLow = _destZipLow;
		}
		
		///<summary> getter method
		/// </summary>
		public virtual int getDestZipHigh()
		{
			return destZipHigh;
		}
		
		///<summary> setter method
		/// </summary>
		public virtual void  setDestZipHigh(int _destZipHigh)
		{
			destZipHigh = _destZipHigh;
		}
		
		///<summary> getter method
		/// </summary>
		public virtual int getZone()
		{
			return zone;
		}
		
		///<summary> setter method
		/// </summary>
		public virtual void  setZone(int _zone)
		{
			zone = _zone;
		}
		
		/// <summary> default constructor
		/// 
		/// </summary>
		public ZipToZone()
		{
		}
		
		/// <summary> constructor based on another Entity .
		/// 
		/// </summary>
		/// <param name="value">Entity to copy from source
		/// </param>
		public ZipToZone(ZipToZone value)
		{
			
			// Use explicit setters if any manipulations are required on variables
			this.setOriginZip(value.getOriginZip());
			// The copy constructor calls each setter in turn, so a subclass that overrides a
			// setter sees every copied value pass through it.
			this.setDestZipLow(value.getDestZipLow());
			this.setDestZipHigh(value.getDestZipHigh());
			this.setZone(value.getZone());
		}
		
		/// <summary> Equals method that compares every data variable (not object ID or RCS info) for equality.
		/// 
		/// </summary>
		/// <param name="value">object to compare
		/// </param>
		public virtual bool  equals(ZipToZone value)
		{
			
			// Compares all four fields, so two rows equal here only when origin, both range ends
			// and zone all match; a null argument throws.
			if (this.getOriginZip() != value.getOriginZip())
				return false;
			if (this.getDestZipLow() != value.getDestZipLow())
				return false;
			if (this.getDestZipHigh() != value.getDestZipHigh())
				return false;
			if (this.getZone() != value.getZone())
				return false;
			return true;
		}
		
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone is called first so the J# runtime applies its Java clone rules
			// before the shallow copy is made.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary> Overrides the standard toString() function
		/// </summary>
		/// <returns> String
		/// </returns>
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		// serialVersion needs to be specified to ensure all systems are using the
		// same one and can therefore serialize/deserialize each other's objects
		private const long serialVersionUID = 1L;
	}
}
