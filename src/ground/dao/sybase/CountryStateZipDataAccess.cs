/*
 * Reads the whole country_state_zip table into a new collection on every call, with no filter and
 * no caching.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao.sybase
{
/** *
 * The CountryStateZipDataAccess class contains methods to access data from Sybase database
 * table country_state_zip.
 */
public class CountryStateZipDataAccess : CountryStateZipDataAccessInterface {

	DataAccessHelper helper;

	public CountryStateZipDataAccess(DataAccessHelper helper) {
		this.helper = helper;
	}

	/**
	 *
	 * @return CountryStateZipCollection
	 * @throws RatingException
	 */
	public virtual CountryStateZipCollection load() {

		java.sql.Connection connection = null;
		java.sql.PreparedStatement preparedStatement = null;
		java.sql.ResultSet resultSet = null;
		CountryStateZipCollection c = null;
		CountryStateZip zs = null;

        try {
            // The connection comes from the helper and is handed back through putConnection in the
            // finally block whether or not the query succeeds.
            connection = helper.getConnection();
			preparedStatement =
				connection.prepareStatement("select " +
                    "cntry_cd," +
                    "eff_cntry_cd," +
					"from_zip," +
					"to_zip," +
					"st_cd," +
                    "st_dscrp_ " +
					"from country_state_zip ");

			c = new CountryStateZipCollection();

			resultSet = preparedStatement.executeQuery();
			while (resultSet.next() )
			{
				zs = new CountryStateZip();
				// Columns are read by position, so the select list's order must match indices 1 to
				// 6.
				zs.setCountryCode( resultSet.getString(1) );
                zs.setEffectiveCountryCode( resultSet.getString(2) );
				zs.setFromZip( resultSet.getString(3) );
				zs.setToZip( resultSet.getString(4) );
				zs.setStateCode( resultSet.getString(5) );
				zs.setStateDesc( resultSet.getString(6) );
                c.add(zs);
			}

		} catch (java.sql.SQLException e) {
			// SQL failures become RatingException code 208 carrying only the driver's message.
			throw new com.priravik.rate.RatingException(
					  208,
					  e.getMessage());
		} finally {
			// Result set and statement close in that order, and close errors are ignored so the
			// connection is still returned.
			if ( resultSet != null) {
			  try {
				  resultSet.close();
			  }
			  catch ( java.sql.SQLException ignore)
			  {}
			}
			if ( preparedStatement != null) {
			  try {
				  preparedStatement.close();
			  }
			  catch ( java.sql.SQLException ignore)
			  {}
			}
			if ( connection != null) helper.putConnection(connection);

		}
		return c;
	}
}
}
