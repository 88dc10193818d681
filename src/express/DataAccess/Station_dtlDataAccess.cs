using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using java.lang;
using java.sql;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Only stores the helper; it exposes no queries.
	/// </summary>
	public class Station_dtlDataAccess
	{
        private DataAccessHelper helper;
        private static int MAX_NUMBER_OF_FIELDS;

        public Station_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
	}
}
