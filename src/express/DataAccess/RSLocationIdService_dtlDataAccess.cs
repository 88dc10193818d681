/*
 * Turns one tilde-separated text record into an RSLocationIdService_dtl entity, setting the
 * location id and sixteen rate scale names in record order.
 */
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.util;
using System;
namespace com.priravik.rate.express.DataAccess{
	public class RSLocationIdService_dtlDataAccess : System.Object
	{
		private static int MAX_NUMBER_OF_FIELDS = 17;
		
		/// <summary>
		/// The static dllImport does not touch this helper; parsing needs only the line.
		/// </summary>
		public RSLocationIdService_dtlDataAccess(DataAccessHelper helper)
		{
			this.
				helper = helper;
		}
		private DataAccessHelper helper = null;

		// Record fields: locid~p1RateScaleName~cpkRateScaleName~olRateScaleName~foRateScaleName~fpRateScaleName~flRateScaleName~unknownRateScaleName~esRateScaleName~epRateScaleName~elRateScaleName~f1AARateScaleName~flDDRateScaleName~flADRateScaleName~flDARateScaleName~standardOvernightRatescaleName~standardOvernightLetterRatescaleName
		public static Entities.RSLocationIdService_dtl dllImport(System.String line)
		{
			// split pads the result to 17 entries, so a line with fewer fields fills the rest with
			// "". Example: "L9" sets only the location id and leaves every rate scale name empty.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.RSLocationIdService_dtl entity = new Entities.RSLocationIdService_dtl();
			entity.setLocid(fields[0]);
			entity.setP1RateScaleName(fields[1]);
			entity.setCpkRateScaleName(fields[2]);
			entity.setOlRateScaleName(fields[3]);
			entity.setFoRateScaleName(fields[4]);
			entity.setFpRateScaleName(fields[5]);
			entity.setFlRateScaleName(fields[6]);
			entity.setUnknownRateScaleName(fields[7]);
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
