using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the EarnedDiscount business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface EarnedDiscountDataAccessInterface
	{
		EarnedDiscountCollection load(string accountNumber);

		/// <summary>
		/// Filtered by account, discount code and service.
		/// </summary>
		EarnedDiscountCollection lookUpEarnedDiscount(string accountNumber, string discountCd, int serviceCode);
	}
}
