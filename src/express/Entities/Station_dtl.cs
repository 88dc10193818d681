namespace com.priravik.rate.express.Entities
{
	using System;
	using Serializable = java.io.Serializable;
	
	/// <summary> This is a data-level class for storing express Station_dtl data.</summary>
	public class Station_dtl : Serializable
	{
		/// <summary> Gets the metroZipcode property value</summary>
		virtual public int getMetroZipcode()
		{
			// Zip code is held as int, so leading zeros are not kept.
			return metroZipcode;
		}
		/// <summary> Sets the metroZipcode property value</summary>
		virtual public void setMetroZipcode(int _metroZipcode)
		{
			metroZipcode = _metroZipcode;
		}
		private int metroZipcode;
		/// <summary> Gets the mileage property value</summary>
		virtual public System.String getMileage()
		{
			return mileage;
		}
		/// <summary> Sets the mileage property value</summary>
		virtual public void setMileage(System.String _mileage)
		{
			mileage = _mileage;
		}
		private System.String mileage;
		
		/// <summary> Constructor for creating an Station_dtl instance.</summary>
		public Station_dtl()
		{
		}
		
		/// <summary> Constructor to create a Station_dtl from an existing Station_dtl.
		/// </summary>
		public Station_dtl(Station_dtl value)
		{
			// Copies field by field; value must not be null.
			setMetroZipcode(value.getMetroZipcode());
			setMileage(value.getMileage());
		}
	}
}
