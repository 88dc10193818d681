/*
 * Turns one tilde-delimited text record into a Round_dtl entity through the static dllImport,
 * which splits the line into positional fields and converts each to its property type. An instance
 * only keeps the DataAccessHelper passed to its constructor, which dllImport does not use.
 */
namespace com.priravik.rate.express.DataAccess
{
	using Dataset				= System.Data.DataSet;
	using DataRow				= System.Data.DataRow;
	using DataTable				= System.Data.DataTable;
	
	using EarnedDiscount_dtl	= com.priravik.rate.express.Entities.EarnedDiscount_dtl;
	
	using DataAccessHelper		= com.priravik.rate.service.DataAccessHelper;
	
	using ArrayList				= java.util.ArrayList;
	
	public class Round_dtlDataAccess
	{
		
		// instantiate all variables here
		private DataAccessHelper helper = null;
		
		/// <summary>
		/// Static, so it is shared by every instance.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 5;
		
		public Round_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: currencyType~decimalPos~returnDecimalPlaces~roundingMethod~decimalPosAfterRounding
		public static Entities.Round_dtl dllImport(System.String line)
		{
			// Fields map by position, so for "X~2~3~Up~1" the entity gets currencyType "X",
			// decimalPos 2, returnDecimalPlaces 3, roundingMethod 'U' and decimalPosAfterRounding
			// 1.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Round_dtl entity = new Entities.Round_dtl();
			entity.setCurrencyType(fields[0]);
			entity.setDecimalPos(com.priravik.rate.util.Text.parseShort(fields[1]));
			entity.setReturnDecimalPlaces(com.priravik.rate.util.Text.parseShort(fields[2]));
			entity.setRoundingMethod(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setDecimalPosAfterRounding(com.priravik.rate.util.Text.parseShort(fields[4]));
			return entity;
		}
	}
}
