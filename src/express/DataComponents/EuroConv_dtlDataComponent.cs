/*
 * Holds an EuroConv_dtlDataAccess built with the given DataAccessHelper in the public data field,
 * where callers reach it directly; the helper is also kept privately.
 */
namespace com.priravik.rate.express.DataComponents
{
	using RatingException = com.priravik.rate.RatingException;
	using EuroConv_dtlDataAccess = com.priravik.rate.express.DataAccess.EuroConv_dtlDataAccess;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	public class EuroConv_dtlDataComponent
	{
		public EuroConv_dtlDataAccess data = null;
		
		private DataAccessHelper helper = null;

		public EuroConv_dtlDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = new EuroConv_dtlDataAccess(helper);
		}
    }
}
