/*
 * Keeps the DataAccessHelper passed to its constructor in a private field for this data-access
 * object.
 */
using com.priravik.rate.service;
namespace com.priravik.rate.express.DataAccess
{
    public class BandPostal_AmountInfoDataAccess
    {
        private DataAccessHelper helper;

        public BandPostal_AmountInfoDataAccess(DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
        }
    }
}
