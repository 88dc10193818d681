/*
 * Represents a serializable pair of a country code and an integer postal code. Both constructors
 * start from an empty country code and postal code 0; the copy constructor then takes the values
 * of another instance. equals reports whether both values match.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.ms.vjsharp;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;

namespace com.priravik.rate.smartpost.Entities {
	// ------------------------------------------------------------
	// Delivery_Area_Zip Entity
	// ------------------------------------------------------------
	[JavaInterfaces("1;java/io/Serializable;")]
	public class DeliveryAreaZip : Object, Serializable {
		// ---------------------
		// Instance Variables
		// ---------------------
		private string countryCode;
		/// <summary>
		/// Kept as an int, so a postal code written with leading zeros such as 01234 is stored as
		/// 1234, and letters cannot be held.
		/// </summary>
		private int postalCode;
		
		// ---------------------
		// Constructors
		// ---------------------
		public DeliveryAreaZip(): base() {
			
			countryCode = "";
			postalCode = 0;
		}//end constructor
		
		public DeliveryAreaZip(DeliveryAreaZip o): base() {
			countryCode = "";
			postalCode = 0;
			// The defaults set just above are overwritten here, so a null countryCode in o gives a
			// null countryCode in the copy.
			countryCode = o.countryCode;
			postalCode = o.postalCode;
		}//end copy constructor
		// ------------------------
		// Public Methods
		// ------------------------
		/// <summary>Check values and compares if they are equal. </summary>
		public virtual bool equals(DeliveryAreaZip o) {
			
			// o must not be null, since its fields are read directly. The country codes are
			// compared first, and a mismatch returns false before the postal codes are checked.
			if (!StringImpl.equals(countryCode, o.countryCode))
				return false;
			// For example, US with 1234 against US with 1235 passes the country check and returns
			// false here.
			if (postalCode != o.postalCode)
				return false;
			return true;
		}//end equals
		// ----------------------
		// Getters and Setters
		// ----------------------
		public virtual string getCountryCode() {
			return countryCode;
		}
		/// <param name="_countryCode"> - country code
		/// </param>
		public virtual void setCountryCode(string _countryCode) {
			countryCode = _countryCode;
		}
		
		public virtual int getPostalCode() {
			return postalCode;
		}
		/// <param name="_postalCode"> - int Postal code
		/// </param>
		public virtual void setPostalCode(int _postalCode) {
			postalCode = _postalCode;
		}
		
		// ----------------------------------------------------------------------
		// Private Constants
		// ----------------------------------------------------------------------
		private const long serialVersionUID = 1L;
		// ---------------------------------------
		// Overridden Methods from Object
		// ---------------------------------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			// Shallow copy; the country code string is shared.
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end Delivery_Area_Zip

}//end namespace com.priravik.rate.smartpost.Entities
