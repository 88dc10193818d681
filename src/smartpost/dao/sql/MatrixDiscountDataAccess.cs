using com.priravik.rate.smartpost.dao;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.sql
{
    /// <summary>
    /// SQL-backed version of the matrix discount interface. Import, save and export always throw,
    /// so callers must use the file layer for those.
    /// </summary>
    public class MatrixDiscountDataAccess : MatrixDiscountDataAccessInterface
    {
        private DataAccessHelper dah;

        public MatrixDiscountDataAccess( DataAccessHelper dah )
        {
            this.dah = dah ;
        }

        public virtual MatrixDiscountCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode( string accountNumber, string productCode, string originCountryCode )
        {
            // RuntimeException is unchecked, so callers are not forced to handle it; it arises
            // only when the operation is called.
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
