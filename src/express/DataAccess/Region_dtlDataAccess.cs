using com.priravik.rate;
using com.priravik.rate.util;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataAccess
{
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	/// <summary>
	/// Keeps only the data helper for region detail data access.
	/// </summary>
	public class Region_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS;
		
		public Region_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
	}
}
