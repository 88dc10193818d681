using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the BaseDiscount business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface BaseDiscountDataAccessInterface
	{
		/// <summary>
		/// Loads every base discount row for an account, service and country.
		/// </summary>
		BaseDiscountCollection load(string accountNumber, int serviceCode, string countryCode);

		/// <summary>
		/// Narrows the lookup further to a single zone.
		/// </summary>
		BaseDiscountCollection lookUpBaseDiscount(string accountNumber, int serviceCode, string countryCode, int zoneNum);
	}
}
