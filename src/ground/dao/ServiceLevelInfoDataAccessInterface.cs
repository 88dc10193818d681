using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the ServiceLevelInfo business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface ServiceLevelInfoDataAccessInterface
	{
		ServiceLevelInfoCollection load();

		/// <summary>
		/// Keyed by origin country and operating company.
		/// </summary>
		ServiceLevelInfoCollection lookUpServiceLevelInfo(string originCountry, string operatingCompany);
	}
}
