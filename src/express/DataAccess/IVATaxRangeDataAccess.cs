/*
 * Turns one '~'-delimited text record into an IVATaxRange entity. The postal range and the dates
 * stay strings, the fifth field becomes a bool and the sixth a long percentage.
 */
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.DataAccess
{
	public class IVATaxRangeDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 6;
		
		public IVATaxRangeDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: beginPostal~endPostal~startDate~endDate~cf~taxPct
		public static Entities.IVATaxRange dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IVATaxRange entity = new Entities.IVATaxRange();
			entity.setBeginPostal(fields[0]);
			entity.setEndPostal(fields[1]);
			entity.setStartDate(fields[2]);
			entity.setEndDate(fields[3]);
			// The fifth field, listed as cf in the record layout above, is stored as the
			// border-city flag.
			entity.setBorderCity(com.priravik.rate.util.Text.parseBoolean(fields[4]));
			entity.setTaxPct(com.priravik.rate.util.Text.parseLong(fields[5]));
			return entity;
		}
	}
}
