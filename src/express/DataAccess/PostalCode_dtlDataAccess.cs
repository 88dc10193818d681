/*
 * Parses one '~'-separated detail record into a PostalCode_dtl, reading the 25 positions in a
 * fixed order. Most fields are stored as text. Position 1 is converted to a short, and positions
 * 14 and 15 are reduced to their first character. load is static, so it can be called without an
 * instance.
 */
namespace com.priravik.rate.express.DataAccess
{
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	/// <summary>
	/// Holds the helper passed in; load parses one detail row.
	/// </summary>
	public class PostalCode_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		/// <summary>
		/// Matches the highest index read in load (24) plus one. Adding or removing a record field
		/// means changing this count and the index list together.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 25;

		public PostalCode_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: countryCode~pstdig~begpst~endpst~ipRatescale~cpkRatescale~olRatescale~iesRatescale~ipfsRatescale~filRatescale~fipRatescale~fiRatescale~_10kgBox~_25kgBox~hvywtDiscFlag~docDiscFalg~ieRatescale~iefAtaRatescale~iefDtaRatescale~iefAtdRatescale~iefDtdRatescale~ipfAtaRatescale~ipfDtaRatescale~ipfAtdRatescale~ipfDtdRatescale
		public static Entities.PostalCode_dtl load(System.String line)
		{
			// Every index from 0 to 24 is read below, so the split result must have at least 25
			// elements for load to finish.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.PostalCode_dtl entity = new Entities.PostalCode_dtl();
			entity.setCountryCode(fields[0]);
			// This digit count is what PostalCode.getDetailByZip uses to cut a destination zip
			// down before comparing it with begpst and endpst.
			entity.setPstdig(com.priravik.rate.util.Text.parseShort(fields[1]));
			entity.setBegpst(fields[2]);
			entity.setEndpst(fields[3]);
			entity.setIpRatescale(fields[4]);
			entity.setCpkRatescale(fields[5]);
			entity.setOlRatescale(fields[6]);
			entity.setIesRatescale(fields[7]);
			entity.setIpfsRatescale(fields[8]);
			entity.setFilRatescale(fields[9]);
			entity.setFipRatescale(fields[10]);
			entity.setFiRatescale(fields[11]);
			entity.set_10kgBox(fields[12]);
			entity.set_25kgBox(fields[13]);
			// Only the first character of each flag field is kept. For example, a field of "Y" is
			// stored as the char 'Y'.
			entity.setHvywtDiscFlag(com.priravik.rate.util.Text.getFirstChar(fields[14]));
			entity.setDocDiscFalg(com.priravik.rate.util.Text.getFirstChar(fields[15]));
			entity.setIeRatescale(fields[16]);
			entity.setIefAtaRatescale(fields[17]);
			entity.setIefDtaRatescale(fields[18]);
			entity.setIefAtdRatescale(fields[19]);
			entity.setIefDtdRatescale(fields[20]);
			entity.setIpfAtaRatescale(fields[21]);
			entity.setIpfDtaRatescale(fields[22]);
			entity.setIpfAtdRatescale(fields[23]);
			entity.setIpfDtdRatescale(fields[24]);
			return entity;
		}
	}
}
