using com.priravik.rate.ground.dao;
using java.io;
using java.util;
using java.lang;
using System.Runtime.CompilerServices;

namespace com.priravik.rate.smartpost.dao
{
    public partial class HubConfigDataComponent
    {
        private DataAccessHelper dah;
        private  HubConfigDataAccessInterface dao;

        private static HubConfigDataComponent singleton = null;

        /// <summary>
        /// Only the first call's helper is used; later helpers are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static HubConfigDataComponent getInstance(DataAccessHelper dah)
        {
            // Check and create run under the method lock, so only one instance is ever created.
            if (singleton == null)
                singleton = new HubConfigDataComponent(dah);
            return singleton;
        }

        /// <summary>
        /// The hub configuration has only a flat-file data access class (there is no sql one), so it
        /// is read from the account's file whatever the helper type.
        /// </summary>
        public HubConfigDataComponent(DataAccessHelper dah)
        {
            this.dah = dah;
            dao = new com.priravik.rate.smartpost.dao.@file.HubConfigDataAccess(dah);
        }

        /// <summary>
        /// Hub configuration rows of the account, cached in the helper's cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.HubConfigCollection loadByAccountNumber(System.String accountNumber)
        {
            System.String key = "smartpost_hub_config_tbl-" + accountNumber;
            com.priravik.rate.smartpost.Entities.HubConfigCollection col = (com.priravik.rate.smartpost.Entities.HubConfigCollection) dah.getCache().get(key);
            if (col == null)
            {
                try
                {
                    col = dao.loadByAccountNumber(accountNumber);
                }
                catch (java.io.IOException e)
                {
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                dah.getCache().put(key, col);
            }
            return col;
        }
    }
}
