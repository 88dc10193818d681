/*
 * Holds an RSProvinceService_dtlDataAccess in the public data field, created in the constructor
 * from the given DataAccessHelper, so callers reach the data access through that field.
 */
namespace com.priravik.rate.express.DataComponents{
	using com.priravik.rate.express.DataAccess;
	using com.priravik.rate.service;
	
	public class RSProvinceService_dtlDataComponent
	{
      public RSProvinceService_dtlDataAccess data;
		
      private com.priravik.rate.service.DataAccessHelper helper = null;
		
		public RSProvinceService_dtlDataComponent(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
			data = new RSProvinceService_dtlDataAccess(helper);
		}
	}
}
