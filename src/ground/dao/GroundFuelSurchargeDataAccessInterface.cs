using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the GroundFuelSurcharge business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface GroundFuelSurchargeDataAccessInterface
	{
		GroundFuelSurchargeCollection load(string accountNumber);


		/// <summary>
		/// The shipment date is passed as a string here.
		/// </summary>
		GroundFuelSurchargeCollection lookUpGroundFuelSurcharge(string accountNumber, string operatingCompany, string ship_date);
	}
}
