using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the ZipToZone business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface ZipToZoneDataAccessInterface
	{

		/// <returns>Collection</returns>
		ZipToZoneCollection load();

		/// <summary>
		/// Domestic zone lookup by two integer postal codes.
		/// </summary>
		ZipToZoneCollection lookUpDomZone(int originZip, int dest_zip);
	}
}
