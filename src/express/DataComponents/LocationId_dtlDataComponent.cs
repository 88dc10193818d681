/*
 * Builds a LocationId_dtlDataAccess from the supplied DataAccessHelper and exposes it through the
 * public data field; the helper is also kept privately.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
    public class LocationId_dtlDataComponent
    {
        public LocationId_dtlDataAccess data;
        private DataAccessHelper helper;

        public LocationId_dtlDataComponent(DataAccessHelper helper) {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            this.data = new LocationId_dtlDataAccess(helper);
        }

    }
}
