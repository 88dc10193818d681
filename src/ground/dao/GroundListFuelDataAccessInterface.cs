using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao {
	/// <description>  This is the DataAccess interface for the GroundListFuel business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface GroundListFuelDataAccessInterface {
		GroundListFuelCollection load();

		/// <summary>
		/// The shipment date is passed as a string and combined with the operating company.
		/// </summary>
		GroundListFuelCollection lookUpGroundListFuel(string operatingCompany, string ship_date);
	}
}
