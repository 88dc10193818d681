using System;
using com.priravik.rate.ground.Entities;
using RatingException = com.priravik.rate.RatingException;
namespace com.priravik.rate.ground.dao
{
	
	/// <summary>
	/// Hands every call straight to the data field, which the constructor sets from the helper.
	/// </summary>
	public class BaseRateDataComponent
	{
		public BaseRateDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the BaseRateDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public BaseRateDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (BaseRateDataAccessInterface) helper.getDataAccess("BaseRateDataAccess");
		}
		
		public virtual BaseRateCollection load(System.String originCountryCode, System.String destinationCountryCode, System.String ratingTableCode)
		{
			return data.load(originCountryCode, destinationCountryCode, ratingTableCode);
		}
		
		/// <summary>
		/// Note the argument order: the rating table code comes first here, but second in load.
		/// </summary>
		public virtual BaseRateCollection lookUpBaseRate(System.String ratingTableCode, System.String originCountryCode, 
			System.String destinationCountryCode, int zoneNum, int weight)
		{
			return data.lookUpBaseRate(ratingTableCode, originCountryCode, destinationCountryCode, zoneNum, weight);
		}
	}
}
