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

		/// <summary> Uses the GroundTaxDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public GroundTaxDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (GroundTaxDataAccessInterface) helper.getDataAccess("GroundTaxDataAccess");
		}

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public virtual GroundTaxCollection load()
		{
			GroundTaxCollection groundTaxCollection = data.load();
			return groundTaxCollection;
		}
	}
}
