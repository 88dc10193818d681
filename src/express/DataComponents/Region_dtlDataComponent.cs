/*
 * Builds a Region_dtlDataAccess from the given helper and exposes it through the public data
 * field. The class adds no loading or caching of its own.
 */
namespace com.priravik.rate.express.DataComponents
{
    public class Region_dtlDataComponent
    {
        public com.priravik.rate.express.DataAccess.Region_dtlDataAccess data;
        private com.priravik.rate.service.DataAccessHelper helper;

        public Region_dtlDataComponent(com.priravik.rate.service.DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new com.priravik.rate.express.DataAccess.Region_dtlDataAccess(helper);
        }
    }
}
