/*
 * Holds the data-access helper passed to its constructor and offers no other members.
 */
namespace com.priravik.rate.express.DataAccess
{
    public class BandPostal_CountryInfoDataAccess
    {
        private com.priravik.rate.service.DataAccessHelper helper;

        public BandPostal_CountryInfoDataAccess(com.priravik.rate.service.DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
        }
    }
}
