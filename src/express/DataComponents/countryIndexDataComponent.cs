/*
 * Returns a CountryIndex for a meter and object name from the helper's shared cache, and loads it
 * through CountryIndexDataAccess on a miss. The cache key is meterNumber + "/" + objectName, and
 * the same string, after the helper's data directory, is the path given to the loader.
 */
using System;

namespace com.priravik.rate.express.DataComponents
{
    using com.priravik.rate.express.DataAccess;
    using com.priravik.rate.express.Entities;
    using com.priravik.rate.service;
    

    public class CountryIndexDataComponent
    {
        public CountryIndexDataAccess data = null;
        private DataAccessHelper helper = null;
        public CountryIndexDataComponent(DataAccessHelper helper)
        {
            this.helper = helper;
            this.data = new CountryIndexDataAccess(helper);
        }

        public virtual CountryIndex load(String meterNumber, String accountNumber, String objectName)
        {
            // Example: meter "1234" and object "country" give the key "1234/country" and the path
            // dataDirectory + "/1234/country".
            String FILENAME = meterNumber + "/" + objectName;
            CountryIndex ci = null;
            Object syncRoot = this.helper;
            // The lock covers both the cache read and the store, so two callers sharing this
            // helper cannot both miss on the same key and each load the file.
            lock (syncRoot)
            {
                ci = (CountryIndex)this.helper.getCache().get(FILENAME);
                if (ci == null)
                {
                    ci = this.data.load(this.helper.getDataDirectory() + "/" + FILENAME);
                    this.helper.getCache().put(FILENAME, ci);
                }
            }
            return ci;
        }
        
        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
