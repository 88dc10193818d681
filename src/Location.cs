using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
using com.priravik.rate.util;
namespace com.priravik.rate
{
	/// <summary> Wrapper Class to encapsulate the Location for rate Quote
	/// </summary>
	public class Location:Serializable
	{
		private System.String locationId;
		
		private System.String city;
		
		private System.String stateOrProvinceCode;
		
		private System.String postalCode;
		
		private System.String countryCode;
		
		private System.String commitCode;
		// CRS_Custom serialVersion
		
		private const long serialVersionUID = 1L;
		
		/// <summary> Default constructor</summary>
		public Location()
		{
		}
		
		/// <summary> Constructor to set the all the values</summary>
		public Location(System.String locationId, System.String stateOrProvinceCode, System.String postalCode, System.String countryCode, System.String commitCode, System.String city)
		{
			this.locationId = locationId;
			// Upper-casing before trim; a null argument here fails before scrubPostal runs, unlike
			// the setters which skip null.
			this.stateOrProvinceCode = StringImpl.trim(StringImpl.toUpperCase(stateOrProvinceCode));
			this.postalCode = StringImpl.trim(StringImpl.toUpperCase(postalCode));
			this.countryCode = StringImpl.trim(StringImpl.toUpperCase(countryCode));
			this.commitCode = commitCode;
			this.city = city; // added for 5.8 APD
			// Scrubbing runs after the country is set, since the cut length depends on it.
			scrubPostal();
		}
		
		/// <summary> Constructor to set the all the values</summary>
		public Location(System.String locationId, System.String stateOrProvinceCode, System.String postalCode, System.String countryCode, System.String commitCode)
		{
			this.locationId = locationId;
			this.stateOrProvinceCode = StringImpl.trim(StringImpl.toUpperCase(stateOrProvinceCode));
			this.postalCode = StringImpl.trim(StringImpl.toUpperCase(postalCode));
			this.countryCode = StringImpl.trim(StringImpl.toUpperCase(countryCode));
			this.commitCode = commitCode;
			scrubPostal();
		}
		
		/// <summary> Constructor to set the all the values</summary>
		public Location(System.String locationId, System.String stateOrProvinceCode, System.String postalCode, System.String countryCode)
		{
			this.locationId = locationId;
			this.stateOrProvinceCode = StringImpl.trim(StringImpl.toUpperCase(stateOrProvinceCode));
			this.postalCode = StringImpl.trim(StringImpl.toUpperCase(postalCode));
			this.countryCode = StringImpl.trim(StringImpl.toUpperCase(countryCode));
			scrubPostal();
		}
		
		/// <summary> Constructor to set the postalCode and countryCode only</summary>
		public Location(System.String postalCode, System.String countryCode)
		{
			this.postalCode = StringImpl.trim(StringImpl.toUpperCase(postalCode));
			this.countryCode = StringImpl.trim(StringImpl.toUpperCase(countryCode));
			scrubPostal();
		}
		
		/// <summary> Return the locationId stored in the Location object</summary>
		public virtual System.String getLocationId()
		{
			return locationId;
		}
		
		/// <summary> Modify the locationId stored in the Location object</summary>
		public virtual void  setLocationId(System.String locationId)
		{
			this.locationId = locationId;
		}
		
		/// <summary> Method to set the city value</summary>
		public virtual void  setCity(System.String city)
		{
			this.city = city;
		}
		
		/// <summary> Method to return the city value</summary>
		public virtual System.String getCity()
		{
			return city;
		}
		
		/// <summary> Modify the stateOrProvinceCode value stored in the Location object</summary>
		public virtual void  setStateOrProvinceCode(System.String stateOrProvinceCode)
		{
			// A null value is ignored, so the setter can never clear the stored code.
			if (stateOrProvinceCode != null)
				this.stateOrProvinceCode = StringImpl.trim(StringImpl.toUpperCase(stateOrProvinceCode));
		}
		
		/// <summary> Return the stateOrProvinceCode value stored in the Location object</summary>
		public virtual System.String getStateOrProvinceCode()
		{
			return stateOrProvinceCode;
		}
		
		/// <summary> Modify the postalCode value stored in the Location object</summary>
		public virtual void  setPostalCode(System.String postalCode)
		{
			if (postalCode != null)
			{
				this.postalCode = StringImpl.trim(StringImpl.toUpperCase(postalCode));
				// Scrubbing again keeps the postal code consistent with the current country.
				scrubPostal();
			}
		}
		
		/// <summary> Return the postalCode value stored in the Location object</summary>
		public virtual System.String getPostalCode()
		{
			return postalCode;
		}
		
		/// <summary> Modify the countryCode value stored in the Location object</summary>
		public virtual void  setCountryCode(System.String countryCode)
		{
			if (countryCode != null)
			{
				this.countryCode = StringImpl.trim(StringImpl.toUpperCase(countryCode));
				// A new country re-scrubs the stored postal code, which may shorten it; going back
				// to the old country cannot restore the lost characters.
				scrubPostal();
			}
		}
		
		/// <summary> Return the countryCode value stored in the Location object</summary>
		public virtual System.String getCountryCode()
		{
			return countryCode;
		}
		
		/// <summary> Custom serialization</summary>
		private void  writeObject(java.io.ObjectOutputStream oos)
		{
			oos.defaultWriteObject();
		} //end writeObject
		
		
		/// <summary> Custom deserialization</summary>
		private void  readObject(java.io.ObjectInputStream ois)
		{
			ois.defaultReadObject();
		} //end readObject
		
		/// <summary> method to get commitCode</summary>
		public virtual System.String getCommitCode()
		{
			return commitCode;
		}
		
		/// <summary> method to set commitCode</summary>
		public virtual void  setCommitCode(System.String commitCode)
		{
			this.commitCode = commitCode;
		}
		
		/// <summary> method to scrub postal code for US and Canada</summary>
		private void  scrubPostal()
		{
			if (postalCode == null || countryCode == null)
				return ;
			
			// Only US and CA codes are shortened; other countries keep their original text, spaces
			// and dashes included.
			bool isUS = StringImpl.equals(countryCode, "US");
			
			System.String tempStr = "";
			char ch = '\x0000';
			
			for (int i = 0; i < StringImpl.length(postalCode); i++)
			{
				ch = StringImpl.charAt(postalCode, i);
				if (ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch >= 'a' && ch <= 'z')
					tempStr = tempStr + ch;
			}
			
			if (StringImpl.equals(countryCode, "US"))
			{
				// Only letters and digits are kept, then US is cut to 5: "12345-6789" becomes
				// "12345".
				if (StringImpl.length(tempStr) > 5)
					tempStr = StringImpl.substring(tempStr, 0, 5);
				postalCode = tempStr;
			}
			else if (StringImpl.equals(countryCode, "CA"))
			{
				// Canada is cut to 6 after dropping spaces: "K1A 0B1" becomes "K1A0B1".
				if (StringImpl.length(tempStr) > 6)
					tempStr = StringImpl.substring(tempStr, 0, 6);
				postalCode = tempStr;
			}
		}
		
		/// <summary> method to check if the character is numeric</summary>
		/// <param name="c">character input</param>
		/// <returns> true or false</returns>
		private bool isDigit(char c)
		{
			if (c >= '0' && c <= '9')
				return true;
			return false;
		}
		
		/// <summary> method to check if the character is alphabetic</summary>
		/// <param name="c">character input</param>
		/// <returns> true or false</returns>
		private bool isAlpha(char c)
		{
			if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
				return true;
			return false;
		}
		
		
		/// <summary> method to validate postal format for US and Canada</summary>
		private bool _validatePostal()
		{
			if (countryCode == null)
				return false;
			if (postalCode == null)
				return false;
			
			// Only US and CA are checked; any other non-null country and postal code pass.
			if (StringImpl.equals(countryCode, "US"))
			{
				if (StringImpl.length(postalCode) != 5)
					return false;
				for (int i = 0; i < StringImpl.length(postalCode); i++)
				{
					if (!isDigit(StringImpl.charAt(postalCode, i)))
						return false;
				}
			}
			else if (StringImpl.equals(countryCode, "CA"))
			{
				if (StringImpl.length(postalCode) != 6)
					return false;
				// Canada must alternate letter and digit, starting with a letter.
				if (!isAlpha(StringImpl.charAt(postalCode, 0)))
					return false;
				if (!isDigit(StringImpl.charAt(postalCode, 1)))
					return false;
				if (!isAlpha(StringImpl.charAt(postalCode, 2)))
					return false;
				if (!isDigit(StringImpl.charAt(postalCode, 3)))
					return false;
				if (!isAlpha(StringImpl.charAt(postalCode, 4)))
					return false;
				if (!isDigit(StringImpl.charAt(postalCode, 5)))
					return false;
			}
			return true;
		}
		
		/// <summary> public method to validate the postal code; if not valid, scrub it and validate again
		/// </summary>
		public virtual bool validatePostal()
		{
			if (_validatePostal())
				return true;
			// Scrubbing changes the stored postal code even when the second check still fails.
			scrubPostal();
			if (_validatePostal())
				return true;
			return false;
		}
		
		/// <summary> Method to convert object to string</summary>
		public override System.String ToString()
		{
			return ObjectPrinter.convertLocationToString(this, "Location", 0);
		} //toString

		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
