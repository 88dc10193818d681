/*
 * Builds a BandPostal_AmountInfoDataAccess from the supplied DataAccessHelper and exposes it
 * through the public data field; the same helper is also kept in a private field.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
    public class BandPostal_AmountInfoDataComponent
    {
        public BandPostal_AmountInfoDataAccess data;
        private DataAccessHelper helper;

        public BandPostal_AmountInfoDataComponent(DataAccessHelper helper) {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            this.data = new BandPostal_AmountInfoDataAccess(helper);
        }

    }
}
