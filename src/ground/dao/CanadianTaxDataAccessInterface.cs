using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the CanadianTax business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface CanadianTaxDataAccessInterface
	{

		/// <returns>Collection</returns>
		CanadianTaxCollection load();
	}
}
