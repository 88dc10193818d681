/*
 * Turns one tilde-separated text record into a Station_dtl entity. An instance only holds the
 * DataAccessHelper it is given, while the parsing method is static and needs no instance.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using java.lang;
using java.sql;

namespace com.priravik.rate.express.DataAccess
{
	public class Station_dtlDataAccess
	{
        private DataAccessHelper helper;
        private static int MAX_NUMBER_OF_FIELDS = 2;

        public Station_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		// Record fields: metroZipcode~mileage
		public static Entities.Station_dtl dllImport(System.String line)
		{
			// The split is capped at MAX_NUMBER_OF_FIELDS (2). For example, "12345~87" gives the
			// int zipcode 12345 and the mileage string "87".
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Station_dtl entity = new Entities.Station_dtl();
			entity.setMetroZipcode(com.priravik.rate.util.Text.parseInt(fields[0]));
			entity.setMileage(fields[1]);
			return entity;
		}
	}
}
