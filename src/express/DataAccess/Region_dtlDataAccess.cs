/*
 * Turns one tilde-separated line holding a state and a zip code into a Region_dtl entity;
 * dllImport is static, so callers use it without an instance.
 */
using com.priravik.rate;
using com.priravik.rate.util;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataAccess
{
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	public class Region_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 2;
		
		public Region_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: state~zipCode
		public static Entities.Region_dtl dllImport(System.String line)
		{
			// The line is split into at most two fields, so "TX~75001" gives state "TX" and zip
			// code "75001".
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Region_dtl entity = new Entities.Region_dtl();
			entity.setState(fields[0]);
			entity.setZipCode(fields[1]);
			return entity;
		}
	}
}
