/*
 * Turns one tilde-delimited text record into an IntraCountryRateScale_weightBreak entity. The
 * static dllImport needs no instance: it splits the line, parses each of the first four fields as
 * a long and sets them on a new entity in record order.
 */
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class IntraCountryRateScale_weightBreakDataAccess
	{
		private DataAccessHelper helper;
		/// <summary>
		/// Split limit handed to Text.split, equal to the four positions that dllImport reads
		/// (indexes 0 to 3).
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 4;

		public IntraCountryRateScale_weightBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		// Record fields: wgtBreak~accumAmt~increment~incrUnit
		public static Entities.IntraCountryRateScale_weightBreak dllImport(System.String line)
		{
			// A line with fewer than four fields makes one of the fields[n] reads below fail, so
			// every record must carry all four values.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntraCountryRateScale_weightBreak entity = new Entities.IntraCountryRateScale_weightBreak();
			entity.setWgtBreak(com.priravik.rate.util.Text.parseLong(fields[0]));
			entity.setAccumAmt(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setIncrement(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setIncrUnit(com.priravik.rate.util.Text.parseLong(fields[3]));
			return entity;
		}
	}
}
