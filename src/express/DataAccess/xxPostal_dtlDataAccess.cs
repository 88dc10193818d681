using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
    public class xxPostal_dtlDataAccess
    {
        private DataAccessHelper helper = null;
        /// <summary>
        /// Limit on fields per record, as in RSPostalServiceDataAccess.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 3;

        public xxPostal_dtlDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }
    }
}
