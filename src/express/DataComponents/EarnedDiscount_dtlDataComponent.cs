/*
 * Gives callers an EarnedDiscount_dtlDataAccess through the public data field. The constructor
 * builds it from the supplied DataAccessHelper.
 */
namespace com.priravik.rate.express.DataComponents{
	using com.priravik.rate.express.DataAccess;
	using com.priravik.rate.service;
	
	public class EarnedDiscount_dtlDataComponent
	{
		public EarnedDiscount_dtlDataAccess data;
		
		private com.priravik.rate.service.DataAccessHelper helper = null;
		
		public EarnedDiscount_dtlDataComponent(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
			data = new EarnedDiscount_dtlDataAccess(helper);
		}
	}
}
