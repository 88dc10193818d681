/*
 * Gives SmartPost code one shared way to read base discounts. The constructor picks a flat-file or
 * SQL data access object from the helper's type. The load method caches each account, product and
 * origin country result in the helper's cache. getInstance hands out one shared instance, though
 * the public constructor also allows separate ones.
 */
using System;

namespace com.priravik.rate.smartpost.dao
{
    public partial class BaseDiscountDataComponent
    {
        private com.priravik.rate.ground.dao.DataAccessHelper dah;
        private BaseDiscountDataAccessInterface dao;
        private static BaseDiscountDataComponent singleton;

        /// <summary>
        /// Only the first call's helper is used; helpers passed on later calls are ignored because
        /// the instance already exists.
        /// </summary>
        public static BaseDiscountDataComponent getInstance(com.priravik.rate.ground.dao.DataAccessHelper dah)
        {
            // Locking on the type makes concurrent first calls build one instance between them.
            lock (typeof(BaseDiscountDataComponent))
            {
                if (singleton == null)
                    singleton = new BaseDiscountDataComponent(dah);
                return singleton;
            }
        }

        /// <summary>
        /// Reads through the flat-file BaseDiscountDataAccess for helper type "ascii", else through the sql one.
        /// </summary>
        public BaseDiscountDataComponent(com.priravik.rate.ground.dao.DataAccessHelper dah)
        {
            this.dah = dah;
            // The match is exact and case-sensitive, so "ASCII" or any other value selects the sql
            // access; a null helper type throws NullReferenceException.
            if (dah.getHelperType().Equals("ascii"))
                dao = new com.priravik.rate.smartpost.dao.@file.BaseDiscountDataAccess(dah);
            else
                dao = new com.priravik.rate.smartpost.dao.sql.BaseDiscountDataAccess(dah);
        }

        /// <summary>
        /// Base discounts of the account for the product and origin country, cached in the helper's
        /// cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.BaseDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
        {
            // Account "A1", product "P" and origin "US" give "smartpost_base_discount-A1-P-US";
            // the prefix keeps these entries apart from others in the same cache.
            String key = "smartpost_base_discount-" + accountNumber + "-" + productCode + "-" + originCountryCode;
            com.priravik.rate.smartpost.Entities.BaseDiscountCollection col = (com.priravik.rate.smartpost.Entities.BaseDiscountCollection) dah.getCache().get(key);
            if (col == null)
            {
                try
                {
                    col = dao.loadByAccountNumberAndProductCodeAndOriginCountryCode(accountNumber, productCode, originCountryCode);
                }
                catch (java.io.IOException e)
                {
                    // On a read failure nothing is cached, so the next call tries the read again.
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                dah.getCache().put(key, col);
            }
            return col;
        }

        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
