namespace com.priravik.rate.express.DataAccess
{
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	/// <summary>
	/// Holds only the helper passed in; no loading is done here.
	/// </summary>
	public class PostalCode_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS;

		public PostalCode_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
	}
}
