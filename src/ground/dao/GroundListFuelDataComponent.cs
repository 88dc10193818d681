using System;
namespace com.priravik.rate.ground.dao{
	
	using com.priravik.rate.ground.Entities;
	
	/// <summary>
	/// Passes calls through to data.
	/// </summary>
	public class GroundListFuelDataComponent
	{
		public GroundListFuelDataAccessInterface data;
		private DataAccessHelper helper = null;

		/// <summary> Uses the GroundListFuelDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public GroundListFuelDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (GroundListFuelDataAccessInterface) helper.getDataAccess("GroundListFuelDataAccess");
		}
		
		public virtual GroundListFuelCollection load()
		{
			return data.load();
		}

		public virtual GroundListFuelCollection lookUpGroundListFuel(System.String operatingCompany, System.String ship_date)
		{
			return data.lookUpGroundListFuel(operatingCompany, ship_date);
		}
	}
}
