/*
 * Serves SmartPost extra-service lookups through a single shared component. getInstance builds the
 * component on its first call and returns the same one afterwards, so the helper passed on later
 * calls is ignored. The constructor picks flat-file or SQL data access by the helper type. Each
 * lookup checks the helper's cache under a key built from the table and country pair, and on a
 * miss loads, wraps any IOException as RatingException 208, and stores the result.
 */
namespace com.priravik.rate.smartpost.dao
{
    public partial class ExtraServiceDataComponent
    {
        private com.priravik.rate.ground.dao.DataAccessHelper dah;
        private ExtraServiceDataAccessInterface dao;
        private static ExtraServiceDataComponent singleton;

        /// <summary>
        /// The Synchronized attribute and the type lock both serialize creation, so concurrent
        /// first calls yield one instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static ExtraServiceDataComponent getInstance(com.priravik.rate.ground.dao.DataAccessHelper dah)
        {
            lock (typeof(com.priravik.rate.smartpost.dao.ExtraServiceDataComponent))
            {
                if (singleton == null)
                {
                    singleton = new ExtraServiceDataComponent(dah);
                }
                return singleton;
            }
        }

        /// <summary>
        /// Reads through the flat-file ExtraServiceDataAccess for helper type "ascii", else through the sql one.
        /// </summary>
        public ExtraServiceDataComponent(com.priravik.rate.ground.dao.DataAccessHelper dah)
        {
            this.dah = dah;
            // The test is exact and case-sensitive, so a helper type such as "ASCII" selects the
            // SQL access.
            if (dah.getHelperType().Equals("ascii"))
                dao = new com.priravik.rate.smartpost.dao.@file.ExtraServiceDataAccess(dah);
            else
                dao = new com.priravik.rate.smartpost.dao.sql.ExtraServiceDataAccess(dah);
        }

        /// <summary>
        /// Extra services of the extra service table for the country pair, cached in the helper's
        /// cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.ExtraServiceCollection loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
        {
            // Example key: table 3 with countries "US" and "CA" gives
            // "smartpost_extra_service-3-US-CA".
            System.String key = "smartpost_extra_service-" + extraServiceTable + "-" + originCountryCode + "-" + destinationCountryCode;
            com.priravik.rate.smartpost.Entities.ExtraServiceCollection col = (com.priravik.rate.smartpost.Entities.ExtraServiceCollection) dah.getCache().get(key);
            // If the data access returned null and that null was cached, the next call reads null
            // back and loads again.
            if (col == null)
            {
                try
                {
                    col = dao.loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(extraServiceTable, originCountryCode, destinationCountryCode);
                }
                catch (java.io.IOException e)
                {
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                // Only successful loads reach the cache; a thrown RatingException leaves no entry
                // behind.
                dah.getCache().put(key, col);
            }
            return col;
        }
    }
}
