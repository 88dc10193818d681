using System;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <summary>
	/// Delegates to the data field, which must be assigned before any call.
	/// </summary>
	public class GroundCustomerProfileDataComponent
	{
		public GroundCustomerProfileDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the GroundCustomerProfileDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public GroundCustomerProfileDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (GroundCustomerProfileDataAccessInterface) helper.getDataAccess("GroundCustomerProfileDataAccess");
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual GroundCustomerProfileCollection load(String accountNumber, String shipCountryCode)
		{
			return data.load(accountNumber, shipCountryCode);
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual GroundCustomerProfileCollection lookUpGroundCustomerProfile(String accountNumber, String shipCountryCode)
		{
			return data.lookUpGroundCustomerProfile(accountNumber, shipCountryCode);
		}
	}
}
