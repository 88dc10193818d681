using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the ClearanceEntryFee business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface ClearanceEntryFeeDataAccessInterface
	{
		ClearanceEntryFeeCollection load();

		/// <summary>
		/// The fee is chosen by destination, customs currency and customs amount.
		/// </summary>
		ClearanceEntryFeeCollection lookUpClearanceEntryFee(string destCountry, string customsCurrency, double cstms_amt);
	}
}
