using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the MultiWeight business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface MultiWeightDataAccessInterface
	{
		MultiWeightCollection load(string accountNumber, int serviceCode, string countryCode);

		/// <summary>
		/// Multi-weight rows for a single zone.
		/// </summary>
		MultiWeightCollection lookUpMultiWeight(string accountNumber, int serviceCode, string countryCode, int zoneNum);
	}
}
