/*
 * Exposes an IntlRateTable_hubBreakDataAccess through the public data field. The constructor
 * builds it from the supplied DataAccessHelper and also keeps that helper privately.
 */
namespace com.priravik.rate.express.DataComponents{
	using com.priravik.rate.express.DataAccess;
	using com.priravik.rate.service;
	
	public class IntlRateTable_hubBreakDataComponent
	{
      public IntlRateTable_hubBreakDataAccess data;

      private com.priravik.rate.service.DataAccessHelper helper = null;
		
		public IntlRateTable_hubBreakDataComponent(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
			data = new IntlRateTable_hubBreakDataAccess(helper);
		}
	}
}
