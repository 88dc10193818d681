namespace com.priravik.rate.express.DataAccess {
	public class Mileage_dtlDataAccess {
		private com.priravik.rate.service.DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS;
		public Mileage_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
		}
	}
}
