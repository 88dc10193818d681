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
        private readonly DataAccessHelper dah;

        public MinimumChargeDataAccess(DataAccessHelper dah)
        {
            this.dah = null;
            this.dah = dah;
        }

        /// <summary>
        /// Import, save and export always throw a RuntimeException here, so callers needing them
        /// must use the file layer.
        /// </summary>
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
