/*
 * Loads an IVATax object through IVATaxDataAccess and keeps it in the helper's shared cache, keyed
 * by meter number and object name, so a key is read from disk only when the cache lacks it.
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
    public class IVATaxDataComponent
    {
        public IVATaxDataAccess data;
        private DataAccessHelper helper;

        public IVATaxDataComponent(DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new IVATaxDataAccess(helper);
        }

        public virtual IVATax load(System.String meterNumber, System.String accountNumber, System.String objectName)
        {

            System.String key = meterNumber + "/" + objectName;
            IVATax ivaTax;
            // Locking the helper keeps the cache check, load and put together, so callers sharing
            // that helper do not load the same key twice at once.
            lock (helper)
            {
                ivaTax = (IVATax) helper.getCache().get(key);
                if (ivaTax == null)
                {
                    ivaTax = data.load(helper.getDataDirectory() + "/" + key);
                    helper.getCache().put(key, ivaTax);
                }
            }
            return ivaTax;
        }
    }
}
