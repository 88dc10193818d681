using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the InternationalZipToZone business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface InternationalZipToZoneDataAccessInterface
	{
		InternationalZipToZoneCollection load(string originCountryCode, string destinationCountryCode);

		/// <summary>
		/// Origin and destination postal codes are passed as integers.
		/// </summary>
		InternationalZipToZoneCollection lookUpIntlZone(string originCountryCode, string destinationCountryCode, int orig_zip, int dest_zip);
	}
}
