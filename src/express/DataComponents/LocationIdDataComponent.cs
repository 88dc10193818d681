/*
 * Caches LocationId records by meter number and object name. load builds the key "meter/object"
 * (meter "123" and object "loc" give "123/loc") and checks the helper's cache. On a miss, it reads
 * the file at dataDirectory/key through LocationIdDataAccess and stores the result under that key.
 * The account number takes no part in the lookup.
 */
using System;

namespace com.priravik.rate.express.DataComponents
{
    public class LocationIdDataComponent
    {
        public com.priravik.rate.express.DataAccess.LocationIdDataAccess data;
        private com.priravik.rate.service.DataAccessHelper helper;

        public LocationIdDataComponent(com.priravik.rate.service.DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new com.priravik.rate.express.DataAccess.LocationIdDataAccess((com.priravik.rate.service.DataAccessHelper)helper);
        }

        public virtual com.priravik.rate.express.Entities.LocationId load(String meterNumber, String accountNumber, String objectName)
        {
            String s = new System.Text.StringBuilder().Append(meterNumber).Append("/").Append(objectName).ToString();
            com.priravik.rate.express.Entities.LocationId locationId = null;
            // Holding the helper's lock across get, load and put keeps callers of this method that
            // share a helper from loading the same key at once.
            lock (helper)
            {
                locationId = (com.priravik.rate.express.Entities.LocationId)helper.getCache().get(s);
                if (locationId == null)
                {
                    locationId = data.load(new System.Text.StringBuilder().Append(helper.getDataDirectory()).Append("/").Append(s).ToString());
                    helper.getCache().put(s, locationId);
                }
            }
            return locationId;
        }
    }
}
