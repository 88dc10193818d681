using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the GroundPostalInfo business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface GroundPostalInfoDataAccessInterface
	{
		GroundPostalInfoCollection load();

		/// <summary>
		/// The postal code is passed as an integer, keyed with the country.
		/// </summary>
		GroundPostalInfoCollection lookUpGroundPostalInfo(string countryCode, int postalCode);
	}
}
