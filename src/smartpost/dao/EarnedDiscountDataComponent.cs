/*
 * Gives cached access to SmartPost earned discounts. getInstance builds one shared component whose
 * constructor picks a flat-file or sql data access by helper type, and each lookup checks the
 * helper's cache before asking that data access. Read failures are rethrown as RatingException 208
 * with the IOException as cause.
 */
using com.priravik.rate.ground.dao;
using java.io;
using java.util;
using System.Runtime.CompilerServices;
using java.lang;

namespace com.priravik.rate.smartpost.dao
{
    public partial class EarnedDiscountDataComponent
    {
        private DataAccessHelper dah;
        private  EarnedDiscountDataAccessInterface dao;

        private static EarnedDiscountDataComponent singleton = null;

        /// <summary>
        /// Synchronized on the type, so concurrent first calls build one instance; the helper
        /// passed first is kept and later helpers are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static EarnedDiscountDataComponent getInstance(DataAccessHelper dah)
        {
            if (singleton == null)
                singleton = new EarnedDiscountDataComponent(dah);
            return singleton;
        }

        /// <summary>
        /// Reads through the flat-file EarnedDiscountDataAccess for helper type "ascii", else through the sql one.
        /// </summary>
        public EarnedDiscountDataComponent(DataAccessHelper dah)
        {
            this.dah = dah;
            // The comparison is exact and case-sensitive, so ASCII or Ascii selects the sql path.
            if (dah.getHelperType().Equals("ascii"))
                dao = new com.priravik.rate.smartpost.dao.@file.EarnedDiscountDataAccess(dah);
            else
                dao = new com.priravik.rate.smartpost.dao.sql.EarnedDiscountDataAccess(dah);
        }

        /// <summary>
        /// Earned discounts of the account for the product and discount code, cached in the
        /// helper's cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.EarnedDiscountCollection loadByAccountNumberAndProductCodeAndDiscountCode(System.String accountNumber, System.String productCode, System.String discountCode)
        {
            // Key example: account 123, product SP and discount EB give
            // smartpost_earned_discount-123-SP-EB.
            System.String key = "smartpost_earned_discount-" + accountNumber + "-" + productCode + "-" + discountCode;
            com.priravik.rate.smartpost.Entities.EarnedDiscountCollection col = (com.priravik.rate.smartpost.Entities.EarnedDiscountCollection) dah.getCache().get(key);
            if (col == null)
            {
                try
                {
                    col = dao.loadByAccountNumberAndProductCodeAndDiscountCode(accountNumber, productCode, discountCode);
                }
                catch (java.io.IOException e)
                {
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                // Only a successful load reaches put; when the data access throws, nothing is
                // cached and the next call tries again.
                dah.getCache().put(key, col);
            }
            return col;
        }
    }
}
