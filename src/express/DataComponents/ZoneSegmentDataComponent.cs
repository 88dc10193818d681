/*
 * Gets ZoneSegment data, using the helper's cache before going to ZoneSegmentDataAccess. The cache
 * key is "meterNumber/objectName", and the file path is that key placed under the helper's data
 * directory. The cache check and the load both run under a lock on the helper, so callers sharing
 * a helper for a missing key load it one at a time.
 */
using System;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents
{
    public class ZoneSegmentDataComponent
    {
        public ZoneSegmentDataAccess data;
        private DataAccessHelper helper;

        public ZoneSegmentDataComponent(DataAccessHelper helper)
        {
            this.data = null;
            this.helper = null;
            this.helper = helper;
            data = new ZoneSegmentDataAccess(helper);
        }

        public virtual ZoneSegment load(String meterNumber, String accountNumber, String objectName)
        {
            // For example, meter "M1" and object "zone" give the key "M1/zone". accountNumber
            // takes no part in the key or the path.
            String key = (new java.lang.StringBuffer()).append(meterNumber).append("/").append(objectName).ToString();
            ZoneSegment data = null;

            lock (helper)
            {
                // check the cache first
                data = ((ZoneSegment)helper.getCache().get(key));
                if (data == null)
                {
                    // try to load the requested file
                    data = this.data.load((new java.lang.StringBuffer()).append(helper.getDataDirectory()).append("/").append(key).ToString());
                    // The loaded result is stored under the same key, so the next call with that
                    // meter and object reads it from the cache.
                    helper.getCache().put(key, data);
                }
            }
            return data;
        }
    }
}
