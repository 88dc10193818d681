/*
 * Loads an OutOfDeliveryPickupAreaTable through its data-access object when the helper's cache
 * lacks it, and otherwise serves it from that cache under a key built from meter number and object
 * name.
 */
using System;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.priravik.rate.util;
using com.priravik.rate;
using java.io;
using java.util;
using TextException = com.ms.util.TextException;
using TokenizedException = com.ms.util.TokenizedException;
namespace com.priravik.rate.express.DataComponents
{
    public class OutOfDeliveryPickupAreaTableDataComponent
    {
        public OutOfDeliveryPickupAreaTableDataAccess data;
        private DataAccessHelper helper;

        public OutOfDeliveryPickupAreaTableDataComponent(DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new OutOfDeliveryPickupAreaTableDataAccess(helper);
        }

        public virtual OutOfDeliveryPickupAreaTable load(System.String meterNumber, System.String accountNumber, System.String objectName)
        {

            // Example: meter "123" and object "areas" give key "123/areas", read from
            // <dataDirectory>/123/areas on a cache miss.
            System.String key = meterNumber + "/" + objectName;
            OutOfDeliveryPickupAreaTable areaTable;
            // The lock on helper makes the cache lookup, load and put one step for callers sharing
            // that helper.
            lock (helper)
            {
                areaTable = (OutOfDeliveryPickupAreaTable) helper.getCache().get(key);
                if (areaTable == null)
                {
                    areaTable = data.load(helper.getDataDirectory() + "/" + key);
                    helper.getCache().put(key, areaTable);
                }
            }
            return areaTable;
        }
    }
}
