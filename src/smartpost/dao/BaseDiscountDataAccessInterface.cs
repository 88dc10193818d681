using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao
{
	/// <description>  This is the DataAccess interface for the BaseDiscount business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface BaseDiscountDataAccessInterface
	{
		/// <summary>
		/// Discounts here are keyed by product code rather than service code.
		/// </summary>
		BaseDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(string accountNumber, string productCode, string originCountryCode);
	}
}
