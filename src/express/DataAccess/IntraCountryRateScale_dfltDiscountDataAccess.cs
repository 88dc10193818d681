/*
 * Keeps the DataAccessHelper passed to its constructor in a private field; no loading or parsing
 * is defined here.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using java.io;

namespace com.priravik.rate.express.DataAccess
{
    public class IntraCountryRateScale_dfltDiscountDataAccess
    {
         
        private DataAccessHelper helper = null;
		 
        public IntraCountryRateScale_dfltDiscountDataAccess(DataAccessHelper helper)
        {		
            this.helper = helper;
        }
    }
}
