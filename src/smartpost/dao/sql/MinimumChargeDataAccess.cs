/*
 * Loads smartpost minimum charge rows from a SQL table. The one working method runs a
 * parameterized select through SqlQuery.select and turns each result row into a MinimumCharge with
 * read, which is passed as a RowReader delegate. The import, save and export methods throw a
 * RuntimeException on every call.
 */
#region

using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

#endregion

namespace com.priravik.rate.smartpost.dao.sql
{
    /// <summary>	Data access for SMARTPOST min charge data in the sql layer
    /// </summary>
    public class MinimumChargeDataAccess : MinimumChargeDataAccessInterface
    {
        /// <summary>
        /// Helper passed to SqlQuery.select for each query; it is set once in the constructor.
        /// </summary>
        private readonly DataAccessHelper dah;

        public MinimumChargeDataAccess(DataAccessHelper dah)
        {
            this.dah = null;
            this.dah = dah;
        }

        /// <summary>
        /// Rows of smartpost_minimum_charge for the account, product and country.
        /// </summary>
        public virtual MinimumChargeCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
        {
            MinimumChargeCollection col = new MinimumChargeCollection();
            // The three ? placeholders are bound in array order, so accountNumber fills
            // account_nbr, productCode fills product_cd and originCountryCode fills country_cd.
            col.setMinimumChargeList(SqlQuery.select(dah, "select account_nbr, product_cd, country_cd, zone_nbr, minimum_rate_amt, start_dt, end_dt, last_update_tmstp from smartpost_minimum_charge where account_nbr = ? and product_cd = ? and country_cd = ?", new Object[]{accountNumber, productCode, originCountryCode}, new SqlQuery.RowReader(read)));
            return col;
        }

        /// <summary>
        /// Reads columns by 1-based position, matching the select list in the load query, from
        /// account_nbr at 1 to last_update_tmstp at 8. zone_nbr and minimum_rate_amt are read as
        /// ints. Reordering the select columns means reordering these reads.
        /// </summary>
        private static Object read(java.sql.ResultSet rs)
        {
            MinimumCharge mc = new MinimumCharge();
            mc.setAccountNumber(rs.getString(1));
            mc.setProductCode(rs.getString(2));
            mc.setOriginCountryCode(rs.getString(3));
            mc.setZoneNum(rs.getInt(4));
            mc.setMinimumRate(rs.getInt(5));
            mc.setStartDate(rs.getString(6));
            mc.setEndDate(rs.getString(7));
            mc.setLastUpdate(rs.getString(8));
            return mc;
        }

        public virtual MinimumChargeCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
        {
            throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
        }

        public virtual void saveByAccountNumberAndProductCodeAndOriginCountryCode(MinimumChargeCollection col, String accountNumber, String productCode, String originCountryCode)
        {
            throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
        }
        
        public virtual void exportTextByAccountNumberAndProductCodeAndOriginCountryCode(MinimumChargeCollection col, String accountNumber, String productCode, String originCountryCode)
        {
            throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
        }
    }
}
