/*
 * Reads ground_fuel_surcharge rows over connections borrowed from DataAccessHelper. load selects
 * by account number, and lookUpGroundFuelSurcharge also matches the operating company and a ship
 * date within the start and end dates. Both methods copy each row, column by column, into a fresh
 * GroundFuelSurcharge added to a collection, and they turn SQL errors into RatingException 208.
 * Their finally blocks close the result set and the statement, ignoring errors on close, and give
 * any connection they obtained back through putConnection.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao.sybase
{
    public class GroundFuelSurchargeDataAccess : GroundFuelSurchargeDataAccessInterface
    {
        DataAccessHelper helper = null;

        public GroundFuelSurchargeDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }


        /// <summary>
        /// Returns an empty collection when the account has no rows; a query failure throws instead
        /// of returning.
        /// </summary>
        public virtual GroundFuelSurchargeCollection load(String accountNumber)
        {
            java.sql.Connection con = null;
            java.sql.PreparedStatement stmt = null;
            java.sql.ResultSet rs = null;
            GroundFuelSurchargeCollection col;
            GroundFuelSurcharge gfs;
            try
            {
                con = helper.getConnection();
                // The account number is bound as a parameter, so its value never becomes part of
                // the SQL text.
                stmt = con.prepareStatement("select account_nbr,fuel_pct,operating_company_cd,action_cd,cap_amt,start_dt,end_dt from ground_fuel_surcharge WHERE account_nbr = ?");

                stmt.setString(1, accountNumber);
                col = new GroundFuelSurchargeCollection();

                rs = stmt.executeQuery();

                // A new entity is created after every add, so each collection entry is a separate
                // object. Reusing one object would leave every entry pointing at the last row.
                gfs = new GroundFuelSurcharge();
                while (rs.next())
                {
                    gfs.setAccountNumber(rs.getString(1));
                    // fuel_pct and cap_amt are read with getInt, which yields 0 when the column is
                    // SQL NULL.
                    gfs.setFuelPercent(rs.getInt(2));
                    gfs.setOperatingCompany(rs.getString(3));
                    gfs.setActionCode(rs.getString(4));
                    gfs.setCapAmount(rs.getInt(5));
                    gfs.setStartDate(rs.getString(6));
                    gfs.setEndDate(rs.getString(7));
                    col.add(gfs);
                    gfs = new GroundFuelSurcharge();
                }
            }
            catch (java.sql.SQLException e)
            {
                // The original SQL message is kept as the exception text under code 208.
                throw new RatingException(208, e.getMessage());
            }
            finally
            {
                try
                {
                    if (rs != null) rs.close();
                }
                catch (java.sql.SQLException)
                {
                }
                try
                {
                    if (stmt != null) stmt.close();
                }
                catch (java.sql.SQLException)
                {
                }
                // The connection goes back to the helper on success and on failure, but only if
                // getConnection returned one.
                if (con != null)
                    helper.putConnection(con);
            }
            return col;
        }

        /// <summary>
        /// Returns the rows for one account and operating company whose start_dt..end_dt range
        /// contains ship_date; the result is empty when none match.
        /// </summary>
        public virtual GroundFuelSurchargeCollection lookUpGroundFuelSurcharge(String accountNumber, String operatingCompany, String ship_date)
        {
            GroundFuelSurchargeCollection col = new GroundFuelSurchargeCollection();

            java.sql.Connection con = null;
            java.sql.PreparedStatement stmt = null;
            java.sql.ResultSet rs = null;
            GroundFuelSurcharge gfs;

            try
            {
                con = helper.getConnection();
                // BETWEEN includes both ends, so a ship date equal to start_dt or end_dt matches.
                // Parameters bind in order: account, operating company, ship date.
                stmt = con.prepareStatement("select account_nbr,fuel_pct,operating_company_cd,action_cd,cap_amt,start_dt,end_dt from ground_fuel_surcharge WHERE ? = account_nbr and ? = operating_company_cd and ? between start_dt and end_dt");

                stmt.setString(1, accountNumber);
                stmt.setString(2, operatingCompany);
                stmt.setString(3, ship_date);

                col = new GroundFuelSurchargeCollection();

                rs = stmt.executeQuery();

                gfs = new GroundFuelSurcharge();
                while (rs.next())
                {
                    gfs.setAccountNumber(rs.getString(1));
                    gfs.setFuelPercent(rs.getInt(2));
                    gfs.setOperatingCompany(rs.getString(3));
                    gfs.setActionCode(rs.getString(4));
                    gfs.setCapAmount(rs.getInt(5));
                    gfs.setStartDate(rs.getString(6));
                    gfs.setEndDate(rs.getString(7));
                    col.add(gfs);
                    // A fresh entity after each add keeps the collection entries distinct.
                    gfs = new GroundFuelSurcharge();
                }
            }
            catch (java.sql.SQLException e)
            {
                throw new RatingException(208, e.getMessage());
            }
            finally
            {
                try
                {
                    if (rs != null) rs.close();
                }
                catch (java.sql.SQLException)
                {
                }
                try
                {
                    if (stmt != null) stmt.close();
                }
                catch (java.sql.SQLException)
                {
                }
                // The connection is returned to the helper even when the query threw.
                if (con != null)
                    helper.putConnection(con);
            }
            return col;
        }

    }
}
