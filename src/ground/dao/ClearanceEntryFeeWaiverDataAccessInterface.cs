using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the ClearanceEntryFeeWaiver business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface ClearanceEntryFeeWaiverDataAccessInterface
	{
		ClearanceEntryFeeWaiverCollection load(string accountNumber);

		/// <summary>
		/// Waivers are matched by account, country pair and shipment date.
		/// </summary>
		ClearanceEntryFeeWaiverCollection lookUpClearanceEntryFeeWaiver(string accountNumber, string originCountry, string destCountry, long ship_date);
	}
}
