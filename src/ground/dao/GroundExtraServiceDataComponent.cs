using com.priravik.rate.ground.Entities;
using System;

namespace com.priravik.rate.ground.dao{
	/// <summary>
	/// Passes both calls straight to data. The two methods take the same
	/// four codes in different orders.
	/// </summary>
	public class GroundExtraServiceDataComponent : System.Object
	{
		//////////////////////////////////////////////////////////////
		// FILE NAME   : GroundExtraServiceDataComponent.java
		// DESCRIPTION : Middle tier component for load, lookUpGroundExtraService
		//////////////////////////////////////////////////////////////
		
		virtual public GroundExtraServiceCollection load(System.String originCountryCode, System.String destinationCountryCode, System.String operatingCompany, System.String extraServiceCode)
			{
			
			return (data.load(originCountryCode, destinationCountryCode, operatingCompany, extraServiceCode));
		}
		/// <summary>
		/// Argument order differs from load: extraServiceCode comes first, then operatingCompany,
		/// then origin and destination.
		/// </summary>
		virtual public GroundExtraServiceCollection lookUpGroundExtraService(System.String extraServiceCode, System.String operatingCompany, System.String originCountryCode, System.String destinationCountryCode)
			{
			
			return (data.lookUpGroundExtraService(extraServiceCode, operatingCompany, originCountryCode, destinationCountryCode));
		}

		public GroundExtraServiceDataAccessInterface data = null;
		private DataAccessHelper helper = null;

		/// <summary> Uses the GroundExtraServiceDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public GroundExtraServiceDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (GroundExtraServiceDataAccessInterface) helper.getDataAccess("GroundExtraServiceDataAccess");
		}
	}
}
