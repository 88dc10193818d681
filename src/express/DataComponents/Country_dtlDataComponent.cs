/*
 * Pairs a DataAccessHelper with a Country_dtlDataAccess built from that same helper, and exposes
 * the access object through the public data field.
 */
namespace com.priravik.rate.express.DataComponents {
	public class Country_dtlDataComponent {
		public com.priravik.rate.express.DataAccess.Country_dtlDataAccess data = null;
		private com.priravik.rate.service.DataAccessHelper helper = null;
		public Country_dtlDataComponent(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
			
			/* Country_dtlDataAccess(Helper) Constructor */
			data = new com.priravik.rate.express.DataAccess.Country_dtlDataAccess(helper);
		}
	}
}
