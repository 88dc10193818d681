using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <description>  This is the DataAccess interface for the OversizeExceptions business object.
	/// Contains the methods to load the object, lookup elements in the object, and perform aggregate operations on the object
	/// 
	/// </description>
	public interface OversizeExceptionsDataAccessInterface
	{
		OversizeExceptionsCollection load(string accountNumber);

		/// <summary>
		/// Oversize exceptions are keyed only by account.
		/// </summary>
		OversizeExceptionsCollection lookUpOverSizeExceptions(string accountNumber);
	}
}
