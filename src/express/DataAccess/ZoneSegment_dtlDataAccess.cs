/*
 * Builds a ZoneSegment_dtl entity from one tilde-separated text record in the static dllImport
 * method; an instance only keeps the helper given to its constructor.
 */
namespace com.priravik.rate.express.DataAccess
{
	public class ZoneSegment_dtlDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		
		/// <summary>
		/// Limit passed to Text.split; it equals the six positions, 0 to 5, that dllImport reads.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 6;
		
		public ZoneSegment_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: dimDivisorType~freightFlag~service~ratingType~dimDivisorFactor~lessthanCCFootdimDivisorFactor
		public static Entities.ZoneSegment_dtl dllImport(System.String line)
		{
			// Fields are taken by position, so the record layout in the comment above must keep
			// this order.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.ZoneSegment_dtl entity = new Entities.ZoneSegment_dtl();
			entity.setDimDivisorType(com.priravik.rate.util.Text.parseInt(fields[0]));
			entity.setFreightFlag(fields[1]);
			entity.setService(com.priravik.rate.util.Text.parseInt(fields[2]));
			entity.setRatingType(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setDimDivisorFactor(com.priravik.rate.util.Text.parseInt(fields[4]));
			entity.setLessthanCCFootdimDivisorFactor(com.priravik.rate.util.Text.parseInt(fields[5]));
			return entity;
		}
	}
}
