namespace com.priravik.rate.express.DataAccess
{
	public class ZoneSegment_dtlDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		
		private static int MAX_NUMBER_OF_FIELDS;
		
		public ZoneSegment_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			// Only the helper is stored.
			this.helper = helper;
		}
	}
}
