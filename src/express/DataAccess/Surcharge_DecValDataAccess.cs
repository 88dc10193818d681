using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
    /// <summary>
    /// Summary description for Surcharge_DecValDataAccess.
    /// </summary>
    public class Surcharge_DecValDataAccess {
        /// <summary>
        /// Holds only the helper; no declared-value surcharge operations are defined here.
        /// </summary>
        private DataAccessHelper helper = null;
        private static int MAX_NUMBER_OF_FIELDS;

        public Surcharge_DecValDataAccess(DataAccessHelper helper) {
            this.helper = helper;
        }
    }
}
