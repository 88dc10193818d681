using com.priravik.rate.ground.Entities;
using System;

namespace com.priravik.rate.ground.dao{
	/// <summary>
	/// Passes load straight through to the data field.
	/// </summary>
	public class CountryStateZipDataComponent : System.Object
	{
		//////////////////////////////////////////////////////////////
		// FILE NAME   : CountryStateZipDataComponent.java
		// DESCRIPTION : Middle tier component for load
		//////////////////////////////////////////////////////////////
		
		virtual public CountryStateZipCollection load()
			{
			
			return (data.load());
		}

		public CountryStateZipDataAccessInterface data = null;
		private DataAccessHelper helper = null;

		/// <summary> Uses the CountryStateZipDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public CountryStateZipDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (CountryStateZipDataAccessInterface) helper.getDataAccess("CountryStateZipDataAccess");
		}
	}
}
