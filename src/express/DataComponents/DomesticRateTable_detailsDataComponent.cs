/*
 * Holds a DataAccessHelper and a DomesticRateTable_detailsDataAccess constructed with that same
 * helper. Callers reach the access object through the public data field.
 */
namespace com.priravik.rate.express.DataComponents {
	public class DomesticRateTable_detailsDataComponent {
		public com.priravik.rate.express.DataAccess.DomesticRateTable_detailsDataAccess data = null;
		private com.priravik.rate.service.DataAccessHelper helper = null;
		public DomesticRateTable_detailsDataComponent(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
			
			/* DomesticRateTable_detailsDataAccess(Helper) Constructor */
			data = new com.priravik.rate.express.DataAccess.DomesticRateTable_detailsDataAccess(helper);
		}
	}
}
