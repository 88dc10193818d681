using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the GroundTax business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface GroundTaxDataAccessInterface
	{

		/// <returns>Collection</returns>
		GroundTaxCollection load();
	}
}
