/*
 * Loads an intra-country rate scale through the shared cache, and reads the file only when the
 * cache has no entry for it. The cache key is the meter number and the object name joined by "/".
 * The file path is the helper's data directory, then "/", then that key. The account number is not
 * part of either one. Holding the helper's lock around the lookup and the load stops two callers
 * that share the helper from both loading the same scale.
 */
namespace com.priravik.rate.express.DataComponents {
        public class IntraCountryRateScaleDataComponent  {
        public com.priravik.rate.express.DataAccess.IntraCountryRateScaleDataAccess data;
        private com.priravik.rate.service.DataAccessHelper helper;
        
        
        public IntraCountryRateScaleDataComponent(com.priravik.rate.service.DataAccessHelper helper) {
                        data = null;
                this.helper = null;
                       
        this.helper = helper;
        data = new com.priravik.rate.express.DataAccess.IntraCountryRateScaleDataAccess(helper);
        }
        
        /// <exception cref="com.priravik.rate.RatingException"></exception>
        public virtual com.priravik.rate.express.Entities.IntraCountryRateScale load(string meterNumber, string accountNumber, string objectName) {
            // For example, meter "123" and object "ICRS" give the key "123/ICRS".
            string name = new java.lang.StringBuffer().append(meterNumber).append("/").append(objectName).ToString();
            com.priravik.rate.express.Entities.IntraCountryRateScale rateScale = null;
            object lockObject = helper;
            // Check, load and put all happen under one lock, so a caller waiting here finds the
            // entry that the first caller stored.
            lock(lockObject) {
                rateScale = (com.priravik.rate.express.Entities.IntraCountryRateScale)helper.getCache().get(name);
                    if (rateScale == null) {
                        // With data directory "./data", the key "123/ICRS" is read from
                        // "./data/123/ICRS".
                        rateScale = data.load(new java.lang.StringBuffer().append(helper.getDataDirectory()).append("/").append(name).ToString());
                        helper.getCache().put(name, rateScale);
                    }
                }
                return rateScale;
            }
        }
}
