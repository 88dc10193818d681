/*
 * Builds a BandPostal_CountryInfoDataAccess from the given helper and exposes it through the
 * public data field, so callers reach the data access through this component.
 */
using com.priravik.rate.ground.Entities;
using com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataComponents
{
    /// <summary>
    /// Component wrapping BandPostal_CountryInfoDataAccess.
    /// </summary>
    public class BandPostal_CountryInfoDataComponent
    {

        /// <summary>
        /// Data access used by this component.
        /// </summary>
        public BandPostal_CountryInfoDataAccess data;
        DataAccessHelper helper;
        public  BandPostal_CountryInfoDataComponent(DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            // The data access gets the same helper this component stores.
            data = new BandPostal_CountryInfoDataAccess(helper);
           
        }
    }
}
