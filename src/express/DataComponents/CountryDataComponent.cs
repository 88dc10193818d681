/*
 * Loads Country tables through CountryDataAccess, caching each by its meter-relative path in the
 * helper's shared cache so a file is read once per key.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using java.io;
using System;

namespace com.priravik.rate.express.DataComponents
{
    public class CountryDataComponent
    {
        public CountryDataAccess data = null;
        private DataAccessHelper helper = null;
 
        public CountryDataComponent(DataAccessHelper helper)
        {

             this.helper = helper;

             data = new CountryDataAccess(helper);	
        }

        public virtual Country load(String meterNumber, String accountNumber,
			                  String objectName)
        {

            String filename = meterNumber + "/" + objectName;

            Country country = null;

            // Locking the shared helper makes the cache check, the load and the put one step, so
            // two threads can't both miss and load the same file.
            lock (helper)
            {
                country = (Country)helper.getCache().get(filename);

                if (country == null)
                {
                    country = data.load(helper.getDataDirectory() + "/" + filename);

                    helper.getCache().put(filename, country);
                }
            }

            return country;
        }
    }
}
