/*
 * Builds an RSLocationIdService_dtlDataAccess from the supplied DataAccessHelper and exposes it
 * through the public data field; the same helper is also kept in a private field.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
    public class RSLocationIdService_dtlDataComponent
    {
        public RSLocationIdService_dtlDataAccess data;
        private DataAccessHelper helper;

        public RSLocationIdService_dtlDataComponent(DataAccessHelper helper) {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            this.data = new RSLocationIdService_dtlDataAccess(helper);
        }
    }
}
