/*
 * Gives one shared FuelDataComponent for the whole process, built on the first getInstance call
 * from that call's helper. The helper's type then fixes whether fuel data comes from the flat-file
 * access class or the SQL one. Surcharge collections are cached per account in the helper's cache,
 * so only the first request for an account reaches the data access object.
 */
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.smartpost.dao
{
    public partial class FuelDataComponent
    {
        private DataAccessHelper dah;
        private FuelDataAccessInterface dao;
        private static FuelDataComponent singleton;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static FuelDataComponent getInstance(DataAccessHelper dah)
        {
            lock (typeof(FuelDataComponent))
            {
                // Only the first caller's helper is used; helpers passed on later calls are
                // ignored.
                if (singleton == null)
                    singleton = new FuelDataComponent(dah);
                return singleton;
            }
        }

        /// <summary>
        /// Reads through the flat-file FuelDataAccess for helper type "ascii", else through the sql one.
        /// </summary>
        public FuelDataComponent(DataAccessHelper dah)
        {
            this.dah = dah;
            // The comparison is exact and case-sensitive, so any other value, "ASCII" included,
            // selects the SQL access class.
            if (dah.getHelperType().Equals("ascii"))
                dao = new com.priravik.rate.smartpost.dao.@file.FuelDataAccess(dah);
            else
                dao = new com.priravik.rate.smartpost.dao.sql.FuelDataAccess(dah);
        }

        /// <summary>
        /// Fuel surcharge rows of the account, cached in the helper's cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.FuelCollection loadByAccountNumber(System.String accountNumber)
        {
            // For example, account "123" is cached under "smartpost_fuel_surcharge-123".
            System.String key = "smartpost_fuel_surcharge-" + accountNumber;
            com.priravik.rate.smartpost.Entities.FuelCollection col = (com.priravik.rate.smartpost.Entities.FuelCollection) dah.getCache().get(key);
            if (col == null)
            {
                try
                {
                    col = dao.loadByAccountNumber(accountNumber);
                }
                catch (java.io.IOException e)
                {
                    // The IOException is wrapped as RatingException 208 with the original kept as
                    // its cause, and nothing is cached for the account.
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                dah.getCache().put(key, col);
            }
            return col;
        }
    }
}
