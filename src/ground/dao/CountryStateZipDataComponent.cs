using com.priravik.rate.ground.Entities;
using System;

namespace com.priravik.rate.ground.dao{
	/// <summary>
	/// Passes load straight through to the data field; data must be set first, or load throws.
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
	}
}
