/*
 * Turns one tilde-delimited text record into a Mileage_dtl entity, reading an integer mileage and
 * a one-character zone. The helper passed to the constructor is stored, but the static dllImport
 * never touches it.
 */
namespace com.priravik.rate.express.DataAccess {
	public class Mileage_dtlDataAccess {
		private com.priravik.rate.service.DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 2;
		public Mileage_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
		}

		// Record fields: mileage~zone
		public static Entities.Mileage_dtl dllImport(System.String line) {
			// The split yields at most MAX_NUMBER_OF_FIELDS (2) pieces, and they are read by
			// position: the first becomes the mileage, and only the first character of the second
			// becomes the zone.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Mileage_dtl entity = new Entities.Mileage_dtl();
			entity.setMileage(com.priravik.rate.util.Text.parseInt(fields[0]));
			entity.setZone(com.priravik.rate.util.Text.getFirstChar(fields[1]));
			return entity;
		}
	}
}
