using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the ExtraService business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface ExtraServiceDataAccessInterface
	{
		/// <summary>
		/// Loads extra services for a country pair, operating company and service code.
		/// </summary>
		ExtraServiceCollection load(string originCountryCode, string destinationCountryCode, string operatingCompany, string extraServiceCode);

		/// <summary>
		/// The parameter order differs from load: the service code comes first.
		/// </summary>
		ExtraServiceCollection lookUpExtraServices(string extraServiceCode, string operatingCompany, string originCountryCode, string destinationCountryCode);
	}
}
