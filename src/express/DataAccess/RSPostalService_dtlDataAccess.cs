/*
 * Turns one tilde-separated record line into an RSPostalService_dtl, assigning the 17 fields in
 * order from the postal code range to the rate scale names.
 */
namespace com.priravik.rate.express.DataAccess
{
	using com.priravik.rate.service;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	using RatingException = com.priravik.rate.RatingException;
	using Logger = com.priravik.rate.logging.Logger;
	using RSPostalService_dtl = com.priravik.rate.express.Entities.RSPostalService_dtl;
	
	/// <summary> Data access routines for RSPostalService_dtl entities.
	/// </summary>
	public class RSPostalService_dtlDataAccess
	{
		
		private DataAccessHelper helper;
		/// <summary>
		/// This is the split limit, and it must match the 17 setters below. If a field is added or
		/// removed, this number and the indexes must change together.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 17;
		
		/// <summary>
		/// Only keeps the helper.
		/// </summary>
		public RSPostalService_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
			return ;
		}

		// Record fields: beginningPostalCode~endPostalCode~p1RateScaleName~cpkRateScaleName~olRateScaleName~foRateScaleName~fpRateScaleName~flRateScaleName~esRateScaleName~epRateScaleName~elRateScaleName~f1AARateScaleName~flDDRateScaleName~flADRateScaleName~flDARateScaleName~standardOvernightRatescaleName~standardOvernightLetterRatescaleName
		public static Entities.RSPostalService_dtl dllImport(System.String line)
		{
			// The indexes 0 to 16 assume the split returned all 17 entries.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.RSPostalService_dtl entity = new Entities.RSPostalService_dtl();
			// Field order follows the record layout in the comment above dllImport, so reordering
			// setters shifts every value.
			entity.setBeginningPostalCode(fields[0]);
			entity.setEndPostalCode(fields[1]);
			entity.setP1RateScaleName(fields[2]);
			entity.setCpkRateScaleName(fields[3]);
			entity.setOlRateScaleName(fields[4]);
			entity.setFoRateScaleName(fields[5]);
			entity.setFpRateScaleName(fields[6]);
			entity.setFlRateScaleName(fields[7]);
			entity.setEsRateScaleName(fields[8]);
			entity.setEpRateScaleName(fields[9]);
			entity.setElRateScaleName(fields[10]);
			entity.setF1AARateScaleName(fields[11]);
			entity.setFlDDRateScaleName(fields[12]);
			entity.setFlADRateScaleName(fields[13]);
			entity.setFlDARateScaleName(fields[14]);
			entity.setStandardOvernightRatescaleName(fields[15]);
			entity.setStandardOvernightLetterRatescaleName(fields[16]);
			return entity;
		}
	}
}
