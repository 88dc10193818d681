/*
 * Builds an Rsmatrix_RepoDataAccess from the supplied DataAccessHelper and exposes it through the
 * public data field; the helper is also kept privately.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
    public class Rsmatrix_RepoDataComponent
    {
        public Rsmatrix_RepoDataAccess data;
        private DataAccessHelper helper;

        public Rsmatrix_RepoDataComponent(DataAccessHelper helper) {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            this.data = new Rsmatrix_RepoDataAccess(helper);
        }

    }
}
