using System;
namespace com.priravik.rate.ground.dao{
	
	using com.priravik.rate.ground.Entities;
	
	/// <summary>
	/// Passes calls through to data. data has to be assigned from outside, because nothing here
	/// sets it.
	/// </summary>
	public class GroundListFuelDataComponent
	{
		public GroundListFuelDataAccessInterface data;
		private DataAccessHelper helper = null;
		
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
