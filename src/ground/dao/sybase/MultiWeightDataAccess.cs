/*
 * Reads multi-weight rate rows from the multi_weight table for an account, service code and
 * country, either across all zones or for one zone. Each method borrows a connection from the
 * helper, runs a parameterized select, copies each row into a MultiWeight by column position, and
 * hands the connection back in its finally block once one was obtained. Neither method caches, so
 * every call queries the database.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao.sybase
{
/**
 * The MultiWeightDataAccess class contains methods to access data from Sybase database
 * table multi_weight.
 */
public class MultiWeightDataAccess : MultiWeightDataAccessInterface {

    DataAccessHelper helper;

    /**
     * @param helper
     */
    public MultiWeightDataAccess(DataAccessHelper helper)
    {
    this.helper = helper;
    }


    /**
     *
     * @param accountNumber
     * @param serviceCode
     * @param countryCode
     * @return MultiWeightCollection
     * @throws com.priravik.rate.RatingException
     */
    public virtual MultiWeightCollection load(string accountNumber, int serviceCode, string countryCode) {
        // All rows matching the three keys are returned, across every zone and tier; an empty
        // collection means no row matched.
        java.sql.Connection connection = null;
        java.sql.PreparedStatement preparedStatement = null;
        java.sql.ResultSet resultSet = null;
        MultiWeightCollection c = null;
        MultiWeight zs = null;

        try {
            // The null check in finally skips putConnection when no connection was obtained.
            connection = helper.getConnection();
            preparedStatement =
                connection.prepareStatement( "select " +
                    "account_number," +
                    "service_code," +
                    "country_code," +
                    "zone_num," +
                    "tier," +
                    "low_weight," +
                    "high_weight," +
                    "deficit_weight," +
                    "base_rate_amt," +
                    "discount_percent," +
                    "net_rate," +
                    "min_ship_weight," +
                    "avg_pkg_weight," +
                    "min_ship_charge " +
                    "from multi_weight " +
                    "WHERE account_number = ? " +
                    "AND service_code = ? " +
                    "AND country_code = ?" );

            // Parameter indices follow the placeholders: 1 account number, 2 service code as an
            // int, 3 country code.
            preparedStatement.setString( 1, accountNumber );
            preparedStatement.setInt( 2, serviceCode );
            preparedStatement.setString( 3, countryCode );

            c = new MultiWeightCollection();

            resultSet = preparedStatement.executeQuery();
            while (resultSet.next() )
            {
                zs = new MultiWeight();
            // Getter indices 1 to 14 follow the select list, so adding or reordering a column
            // means shifting every index after it. Zone, tier and weights are read as ints; the
            // rate, discount and charge columns as doubles.
            zs.setAccountNumber( resultSet.getString(1) );
            zs.setServiceCode( resultSet.getInt(2) );
            zs.setCountryCode( resultSet.getString(3) );
            zs.setZoneNum( resultSet.getInt(4) );
            zs.setTier( resultSet.getInt(5) );
            zs.setLowWeight( resultSet.getInt(6) );
            zs.setHighWeight( resultSet.getInt(7) );
            zs.setDeficitWeight( resultSet.getInt(8) );
            zs.setBaseRateAmt( resultSet.getDouble(9) );
            zs.setDiscountPercent( resultSet.getDouble(10) );
            zs.setNetRate( resultSet.getDouble(11) );
            zs.setMinShipWeight( resultSet.getInt(12) );
            zs.setAvgPkgWeight( resultSet.getInt(13) );
            zs.setMinShipCharge( resultSet.getDouble(14) );

            c.add(zs);
            }

        } catch (java.sql.SQLException e) {
            // Only the driver's message is kept, wrapped as RatingException code 208.
            throw new com.priravik.rate.RatingException(
                      208,
                      e.getMessage());
        } finally {
            // Resources close in reverse order of creation; close failures are ignored so the
            // connection still goes back to the helper.
            if ( resultSet != null) {
            try {
                resultSet.close();
            }
            catch ( java.sql.SQLException e)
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

    /// <summary>
    /// Same query as load with zone_num added as a fourth filter, narrowing the result to one
    /// zone's tiers.
    /// </summary>
    public virtual MultiWeightCollection lookUpMultiWeight(string accountNumber, int serviceCode, string countryCode,
        int zoneNum
        ) {
        MultiWeightCollection mwc = new MultiWeightCollection();
        java.sql.Connection connection = null;
        java.sql.PreparedStatement preparedStatement = null;
        java.sql.ResultSet resultSet = null;
        MultiWeight multiWeight = null;

        try {
            connection = helper.getConnection();
            preparedStatement =
                connection.prepareStatement( "select " +
                    "account_number," +
                    "service_code," +
                    "country_code," +
                    "zone_num," +
                    "tier," +
                    "low_weight," +
                    "high_weight," +
                    "deficit_weight," +
                    "base_rate_amt," +
                    "discount_percent," +
                    "net_rate," +
                    "min_ship_weight," +
                    "avg_pkg_weight," +
                    "min_ship_charge " +
                    "from multi_weight " +
                    "WHERE account_number = ? " +
                    "AND service_code = ? " +
                    "AND country_code = ? " +
                    "AND zone_num = ?" );

            preparedStatement.setString( 1, accountNumber );
            preparedStatement.setInt( 2, serviceCode );
            preparedStatement.setString( 3, countryCode );
            // Zone is the fourth placeholder, after account, service code and country.
            preparedStatement.setInt( 4, zoneNum );

            // The collection is created before the query runs, so a result with no rows returns an
            // empty collection, never null.
            mwc = new MultiWeightCollection();

            resultSet = preparedStatement.executeQuery();
            while (resultSet.next() ) {
            // Rows map to fields exactly as in load; keep both methods' column lists and indices
            // in step.
            multiWeight = new MultiWeight();
            multiWeight.setAccountNumber( resultSet.getString(1) );
            multiWeight.setServiceCode( resultSet.getInt(2) );
            multiWeight.setCountryCode( resultSet.getString(3) );
            multiWeight.setZoneNum( resultSet.getInt(4) );
            multiWeight.setTier( resultSet.getInt(5) );
            multiWeight.setLowWeight( resultSet.getInt(6) );
            multiWeight.setHighWeight( resultSet.getInt(7) );
            multiWeight.setDeficitWeight( resultSet.getInt(8) );
            multiWeight.setBaseRateAmt( resultSet.getDouble(9) );
            multiWeight.setDiscountPercent( resultSet.getDouble(10) );
            multiWeight.setNetRate( resultSet.getDouble(11) );
            multiWeight.setMinShipWeight( resultSet.getInt(12) );
            multiWeight.setAvgPkgWeight( resultSet.getInt(13) );
            multiWeight.setMinShipCharge( resultSet.getDouble(14) );

            mwc.add( multiWeight );
            }
        } catch (java.sql.SQLException e) {
            // Error handling and cleanup match load: code 208 with the driver message, then result
            // set and statement close and the connection is returned.
            throw new com.priravik.rate.RatingException(
                      208,
                      e.getMessage());
        } finally {
            if ( resultSet != null) {
            try {
                resultSet.close();
            }
            catch ( java.sql.SQLException e)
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
        return mwc;
    }
}
}
