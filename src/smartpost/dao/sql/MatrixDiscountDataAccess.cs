/*
 * Reads smartpost_matrix_discount rows from SQL. The load method runs one parameterized select
 * filtered on account, product and origin country and turns each row into a MatrixDiscount through
 * read. The other three interface operations are not available here and throw on every call.
 */
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.sql
{
    public class MatrixDiscountDataAccess : MatrixDiscountDataAccessInterface
    {
        private DataAccessHelper dah;

        public MatrixDiscountDataAccess( DataAccessHelper dah )
        {
            this.dah = dah ;
        }

        /// <summary>
        /// Rows of smartpost_matrix_discount for the account, product and country.
        /// </summary>
        public virtual MatrixDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode( string accountNumber, string productCode, string originCountryCode )
        {
            MatrixDiscountCollection col = new MatrixDiscountCollection();
            // The three ? placeholders are bound in array order, so accountNumber, productCode and
            // originCountryCode must stay in the order of the where clause.
            col.setMatrixDiscountList(SqlQuery.select(dah, "select account_nbr, product_cd, country_cd, zone_nbr, unit_of_measure_cd, minimum_wgt, maximum_wgt, discount_pct, start_dt, end_dt, last_update_tmstp from smartpost_matrix_discount where account_nbr = ? and product_cd = ? and country_cd = ?", new object[]{accountNumber, productCode, originCountryCode}, new SqlQuery.RowReader(read)));
            return col;
        }

        /// <summary>
        /// Columns are read by 1-based position, so this list must follow the select above: column
        /// 6, minimum_wgt, goes to setLowWeight, and column 7, maximum_wgt, goes to setHighWeight.
        /// Returns object to fit the RowReader delegate.
        /// </summary>
        private static object read( java.sql.ResultSet rs )
        {
            MatrixDiscount md = new MatrixDiscount();
            md.setAccountNumber(rs.getString(1));
            md.setProductCode(rs.getString(2));
            md.setOriginCountryCode(rs.getString(3));
            md.setZoneNum(rs.getInt(4));
            md.setUnitOfMeasure(rs.getString(5));
            md.setLowWeight(rs.getInt(6));
            md.setHighWeight(rs.getInt(7));
            md.setDiscountPct(rs.getInt(8));
            md.setStartDate(rs.getString(9));
            md.setEndDate(rs.getString(10));
            md.setLastUpdate(rs.getString(11));
            return md;
        }

        public virtual MatrixDiscountCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode( string accountNumber, string productCode, string originCountryCode )
        {
            // Each of these three methods throws RuntimeException, with a message naming the
            // operation, without touching the database.
            throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
        }

        public virtual void saveByAccountNumberAndProductCodeAndOriginCountryCode( MatrixDiscountCollection col, string accountNumber, string productCode, string originCountryCode )
        {
            throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
        }

        public virtual void exportTextByAccountNumberAndProductCodeAndOriginCountryCode( MatrixDiscountCollection col, string accountNumber, string productCode, string originCountryCode )
        {
            throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
        }
    }
}
