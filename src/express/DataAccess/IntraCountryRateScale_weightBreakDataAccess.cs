using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds the helper only. MAX_NUMBER_OF_FIELDS is static and shared by every instance.
	/// </summary>
	public class IntraCountryRateScale_weightBreakDataAccess
	{
		private DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;

		public IntraCountryRateScale_weightBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
	}
}
