using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the MultiWeightEnabled business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface MultiWeightEnabledDataAccessInterface
	{

		/// <returns>Collection</returns>
		MultiWeightEnabledCollection load();

		/// <summary>
		/// Tells whether multi-weight rating is enabled for an account.
		/// </summary>
		MultiWeightEnabledCollection lookUpMultiWeightEnabled(string accountNumber);
	}
}
