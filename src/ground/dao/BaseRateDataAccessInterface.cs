using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the BaseRate business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface BaseRateDataAccessInterface
	{
		/// <summary>
		/// Loads a rating table for an origin and destination country pair.
		/// </summary>
		BaseRateCollection load(string originCountryCode, string destinationCountryCode, string ratingTableCode);

		/// <summary>
		/// Looks up a rate by table, country pair, zone and weight.
		/// </summary>
		BaseRateCollection lookUpBaseRate(string ratingTableCode, string originCountryCode, string destinationCountryCode, int zoneNum, int weight);
	}
}
