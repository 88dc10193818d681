/*
 * Turns one '~'-delimited text record into a EuroConv_dtl entity that holds a currency type and a
 * conversion factor parsed as a long.
 */
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.DataAccess
{
	public class EuroConv_dtlDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 2;
		
		public EuroConv_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: currencyType~convFactor
		public static Entities.EuroConv_dtl dllImport(System.String line)
		{
			// Both fields[0] and fields[1] are read without a length check, so the line must yield
			// at least two fields.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.EuroConv_dtl entity = new Entities.EuroConv_dtl();
			entity.setCurrencyType(fields[0]);
			entity.setConvFactor(com.priravik.rate.util.Text.parseLong(fields[1]));
			return entity;
		}
	}
}
