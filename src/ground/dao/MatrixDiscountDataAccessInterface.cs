using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the MatrixDiscount business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface MatrixDiscountDataAccessInterface
	{
		MatrixDiscountCollection load(string accountNumber, int serviceCode, string countryCode);

		/// <summary>
		/// Matrix discount rows filtered down to one zone.
		/// </summary>
		MatrixDiscountCollection lookUpMatrixDiscount(string accountNumber, int serviceCode, string countryCode, int zoneNum);
	}
}
