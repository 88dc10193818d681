using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	/// <summary>
	/// Thin wrapper that hands loading to data, which has to be assigned before load is called.
	/// </summary>
	public class GroundTaxDataComponent
	{
		public GroundTaxDataAccessInterface data;
		private DataAccessHelper helper;

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public virtual GroundTaxCollection load()
		{
			GroundTaxCollection obj = data.load();
			return obj;
		}
	}
}
