/*
 * Keeps a DataAccessHelper and a Surcharge_FuelDataAccess created from that same helper, exposing
 * the latter through the public data field.
 */
namespace com.priravik.rate.express.DataComponents {
	public class Surcharge_FuelDataComponent {
		public com.priravik.rate.express.DataAccess.Surcharge_FuelDataAccess data = null;
		private com.priravik.rate.service.DataAccessHelper helper = null;
		public Surcharge_FuelDataComponent(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
			
			/* Surcharge_FuelDataAccess(Helper) Constructor */
			data = new com.priravik.rate.express.DataAccess.Surcharge_FuelDataAccess(helper);
		}
	}
}
