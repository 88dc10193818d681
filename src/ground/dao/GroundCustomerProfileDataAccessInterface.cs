using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the GroundCustomerProfile business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface GroundCustomerProfileDataAccessInterface
	{
		/// <summary>
		/// Loads an account's profile for a shipping country.
		/// </summary>
		GroundCustomerProfileCollection load(string accountNumber, string shipCountryCode);

		GroundCustomerProfileCollection lookUpGroundCustomerProfile(string accountNumber, string shipCountryCode);
	}
}
