using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the MinimumCharge business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface MinimumChargeDataAccessInterface
	{
		MinimumChargeCollection load(string accountNumber, string countryCode, int serviceCode);

		/// <summary>
		/// The parameter order puts the country before the service, unlike the discount lookups.
		/// </summary>
		MinimumChargeCollection lookUpMinimumCharge(string accountNumber, string countryCode, int serviceCode, int zoneNum);
	}
}
