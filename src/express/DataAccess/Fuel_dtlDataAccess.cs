/*
 * Wraps the DataAccessHelper passed to its constructor, keeping it in a private field.
 */
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class Fuel_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS;

		public Fuel_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
	}
}
