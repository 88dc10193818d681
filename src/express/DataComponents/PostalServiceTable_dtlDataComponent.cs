/*
 * Builds one data-access object from the helper passed in and exposes it through the public data
 * field.
 */
using com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;
namespace com.priravik.rate.express.DataComponents
{
	public class PostalServiceTable_dtlDataComponent
	{
		public PostalServiceTable_dtlDataAccess data;
		private DataAccessHelper helper = null;
		public PostalServiceTable_dtlDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = helper;
			data = new PostalServiceTable_dtlDataAccess(helper);
		}
	}
}
