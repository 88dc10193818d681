/*
 * Loads a BandPostal for a meter and object name, and reaches the data access layer only on a
 * cache miss. The cache key is the meter number and object name joined by a slash. On a miss, the
 * key is appended to the helper's data directory to form the path passed to
 * BandPostalDataAccess.load. The result is then stored in the helper's cache under the same key.
 */
using System.Threading;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace com.priravik.rate.express.DataComponents
{
    public class BandPostalDataComponent
    {
        [JavaFlags(0)]
        public BandPostalDataAccess data;
        private DataAccessHelper helper;

        public BandPostalDataComponent(DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new BandPostalDataAccess(helper);
        }

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual com.priravik.rate.express.Entities.BandPostal load(string meterNumber, string accountNumber, string objectName)
        {
            string key = new StringBuffer().append(meterNumber).append("/").append(objectName)
                .ToString();
            com.priravik.rate.express.Entities.BandPostal bandPostal = null;
            // The shared helper is the lock, so all loads through components built on the same
            // helper are serialized, and two callers missing the same key cannot both read the
            // file.
            object lockObject = helper;
            Monitor.Enter(lockObject);
            try
            {
                bandPostal = (com.priravik.rate.express.Entities.BandPostal)helper.getCache().get(key);
                if (bandPostal == null)
                {
                    bandPostal = data.load(new StringBuffer().append(helper.getDataDirectory()).append("/").append(key)
                        .ToString());
                    helper.getCache().put(key, bandPostal);
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
            return bandPostal;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
