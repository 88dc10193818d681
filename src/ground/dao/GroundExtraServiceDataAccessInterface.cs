using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the GroundExtraService business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface GroundExtraServiceDataAccessInterface
	{
		GroundExtraServiceCollection load(string originCountryCode, string destinationCountryCode, string operatingCompany, string extraServiceCode);

		/// <summary>
		/// The parameter order differs from load: the extra service code comes first.
		/// </summary>
		GroundExtraServiceCollection lookUpGroundExtraService(string extraServiceCode, string operatingCompany, string originCountryCode, string destinationCountryCode);
	}
}
