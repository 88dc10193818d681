/*
 * Reads base_discount rows from a SQL database into BaseDiscountCollection objects. load filters
 * by account, service code and country code, and lookUpBaseDiscount also filters by zone number.
 * Both borrow a connection from the helper, bind the filters by position and map each row into a
 * BaseDiscount. In finally they close the result set and statement and hand the connection back to
 * the helper. SQL errors are rethrown as RatingException code 208 carrying the driver's message.
 */
using System;
using java.sql;

namespace com.priravik.rate.ground.dao.sybase
{

    public class BaseDiscountDataAccess
        : BaseDiscountDataAccessInterface
    {
        private DataAccessHelper helper;

        public BaseDiscountDataAccess(DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
        }

        /// <summary>
        /// Returns one BaseDiscount per matching row, across all zones, in the order the database
        /// returns them; the collection is empty when nothing matches.
        /// </summary>
        public virtual com.priravik.rate.ground.Entities.BaseDiscountCollection load(String accountNumber, int serviceCode, String countryCode)
        {
            Connection connection = null;
            PreparedStatement preparedstatement = null;
            ResultSet result = null;
            com.priravik.rate.ground.Entities.BaseDiscountCollection results;
            com.priravik.rate.ground.Entities.BaseDiscount baseDiscount;
            try
            {
                connection = helper.getConnection();
                // The placeholders bind in order: 1 account number, 2 service code, 3 country
                // code.
                preparedstatement = connection.prepareStatement("select account_number,service_code,country_code,zone_num,discount_percent from base_discount WHERE account_number = ? AND service_code = ? AND country_code = ?");
                preparedstatement.setString(1, accountNumber);
                preparedstatement.setInt(2, serviceCode);
                preparedstatement.setString(3, countryCode);
                results = new com.priravik.rate.ground.Entities.BaseDiscountCollection();
                // The for header runs the query, advances one row per pass and adds the
                // BaseDiscount built in the body after each pass. Columns are read by position 1
                // to 5, matching the select list order.
                for (result = preparedstatement.executeQuery(); result.next(); results.add(baseDiscount))
                {
                    baseDiscount = new com.priravik.rate.ground.Entities.BaseDiscount();
                    baseDiscount.setAccountNumber(result.getString(1));
                    baseDiscount.setServiceCode(result.getInt(2));
                    baseDiscount.setCountryCode(result.getString(3));
                    baseDiscount.setZoneNum(result.getInt(4));
                    baseDiscount.setDiscountPercent(result.getDouble(5));
                }

            }
            catch (SQLException sqlexception)
            {
                throw new RatingException(208, sqlexception.getMessage());
            }
            finally
            {
                // Close failures are swallowed so they cannot replace the returned collection or a
                // RatingException already being thrown.
                if (result != null)
                {
                    try
                    {
                        result.close();
                    }
                    catch (SQLException)
                    {
                    }
                }
                if (preparedstatement != null)
                {
                    try
                    {
                        preparedstatement.close();
                    }
                    catch (SQLException)
                    {
                    }
                }
                // The connection goes back to the helper on success and on error alike; it is
                // still null only when getConnection itself failed.
                if (connection != null)
                {
                    helper.putConnection(connection);
                }
            }

            return results;
        }

        /// <summary>
        /// Same as load but narrowed to one zone with a fourth placeholder; every matching row is
        /// returned, and an empty collection when there is none.
        /// </summary>
        public virtual com.priravik.rate.ground.Entities.BaseDiscountCollection lookUpBaseDiscount(String accountNumber, int serviceCode, String countryCode, int zoneNum)
        {
            com.priravik.rate.ground.Entities.BaseDiscountCollection results = new com.priravik.rate.ground.Entities.BaseDiscountCollection();
            Connection connection = null;
            PreparedStatement preparedstatement = null;
            ResultSet result = null;
            com.priravik.rate.ground.Entities.BaseDiscount baseDiscount;
            try
            {
                connection = helper.getConnection();
                preparedstatement = connection.prepareStatement("select account_number,service_code,country_code,zone_num,discount_percent from base_discount WHERE account_number = ? AND service_code = ? AND country_code = ? AND zone_num = ?");
                preparedstatement.setString(1, accountNumber);
                preparedstatement.setInt(2, serviceCode);
                preparedstatement.setString(3, countryCode);
                // Position 4 binds the zone number, matching the extra zone_num condition.
                preparedstatement.setInt(4, zoneNum);
                results = new com.priravik.rate.ground.Entities.BaseDiscountCollection();
                for (result = preparedstatement.executeQuery(); result.next(); results.add(baseDiscount))
                {
                    baseDiscount = new com.priravik.rate.ground.Entities.BaseDiscount();
                    baseDiscount.setAccountNumber(result.getString(1));
                    baseDiscount.setServiceCode(result.getInt(2));
                    baseDiscount.setCountryCode(result.getString(3));
                    baseDiscount.setZoneNum(result.getInt(4));
                    baseDiscount.setDiscountPercent(result.getDouble(5));
                }

            }
            catch (SQLException sqlexception)
            {
                // Uses the same code 208 as load, so callers cannot tell the two queries apart by
                // code.
                throw new RatingException(208, sqlexception.getMessage());
            }
            finally
            {
                if (result != null)
                {
                    try
                    {
                        result.close();
                    }
                    catch (SQLException)
                    {
                    }
                }
                if (preparedstatement != null)
                {
                    try
                    {
                        preparedstatement.close();
                    }
                    catch (SQLException)
                    {
                    }
                }
                if (connection != null)
                {
                    // Returning the connection rather than closing it lets the helper hand it out
                    // again on a later call.
                    helper.putConnection(connection);
                }
            }

            return results;
        }
    }
}
