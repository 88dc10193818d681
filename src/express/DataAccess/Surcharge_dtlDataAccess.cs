using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
    /// <summary>
    /// Holds only the helper; no surcharge detail operations are defined here.
    /// </summary>
    public class Surcharge_dtlDataAccess {
        private DataAccessHelper helper = null;
        private static int MAX_NUMBER_OF_FIELDS;

        public Surcharge_dtlDataAccess(DataAccessHelper helper) {
            this.helper = helper;
        }
    }
}
