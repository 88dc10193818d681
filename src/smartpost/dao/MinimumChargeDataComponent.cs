/*
 * Two lazily created singletons give cached access to SmartPost minimum charge rows and to
 * oversize exception rows. Each getInstance builds its component on the first call from that
 * call's DataAccessHelper, and the component picks a file or sql data access by helper type. Each
 * load method builds a string key and returns the collection from the helper's cache on a hit. On
 * a miss it reads through the data access, stores the result in the cache and returns it, and any
 * IOException is turned into a RatingException.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using com.priravik.rate.ground;
using com.priravik.rate.ground.dao;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace com.priravik.rate.smartpost.dao
{
    public partial class MinimumChargeDataComponent
    {
        /// <summary>
        /// Class object used as the lock in getInstance, so creation of the singleton is
        /// serialized.
        /// </summary>
        [JavaFlags(32778)] [EditorBrowsable(EditorBrowsableState.Never)] private static Class classLiteral = Class.FromType(typeof(MinimumChargeDataComponent));
        private DataAccessHelper dah;
        private MinimumChargeDataAccessInterface dao;
        private static MinimumChargeDataComponent singleton;

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public static MinimumChargeDataComponent getInstance(DataAccessHelper dah)
        {
            // The method is also marked Synchronized, so the type lock and this Monitor lock are
            // both held while the singleton is checked and created.
            object lockObject = MinimumChargeDataComponent.classLiteral;
            Monitor.Enter(lockObject);
            try
            {
                // Only the first call's helper is used; later calls get the same instance whatever
                // helper they pass, and loads use the first helper's cache.
                if (MinimumChargeDataComponent.singleton == null)
                    MinimumChargeDataComponent.singleton = new MinimumChargeDataComponent(dah);
                return MinimumChargeDataComponent.singleton;
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Reads through the flat-file MinimumChargeDataAccess for helper type "ascii", else through the sql one.
        /// </summary>
        public MinimumChargeDataComponent(DataAccessHelper dah)
        {
            this.dah = dah;
            // The match is exact and case-sensitive, so "ASCII" selects the sql data access; a
            // null helper type throws here.
            if (dah.getHelperType().Equals("ascii"))
                dao = new com.priravik.rate.smartpost.dao.@file.MinimumChargeDataAccess(dah);
            else
                dao = new com.priravik.rate.smartpost.dao.sql.MinimumChargeDataAccess(dah);
        }

        /// <summary>
        /// Minimum charges of the account for the product and origin country, cached in the
        /// helper's cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.MinimumChargeCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(System.String accountNumber, System.String productCode, System.String originCountryCode)
        {
            // E.g. account 123, product 2 and origin US give the key
            // "smartpost_minimum_charge-123-2-US"; in C# concatenation a null part appears as
            // empty text.
            System.String key = "smartpost_minimum_charge-" + accountNumber + "-" + productCode + "-" + originCountryCode;
            com.priravik.rate.smartpost.Entities.MinimumChargeCollection col = (com.priravik.rate.smartpost.Entities.MinimumChargeCollection) dah.getCache().get(key);
            if (col == null)
            {
                try
                {
                    col = dao.loadByAccountNumberAndProductCodeAndOriginCountryCode(accountNumber, productCode, originCountryCode);
                }
                catch (java.io.IOException e)
                {
                    // The IOException is kept as the cause; the oversize loader uses the same
                    // error code 208 and message.
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                // The cache is written only after a successful read, so an IOException leaves the
                // key absent and the next call tries the data access again.
                dah.getCache().put(key, col);
            }
            return col;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }

    public partial class OversizeExceptionsDataComponent
    {
        [JavaFlags(32778)] [EditorBrowsable(EditorBrowsableState.Never)] private static Class classLiteral = Class.FromType(typeof(OversizeExceptionsDataComponent));
        private DataAccessHelper dah;
        private OversizeExceptionsDataAccessInterface dao;
        private static OversizeExceptionsDataComponent singleton;

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public static OversizeExceptionsDataComponent getInstance(DataAccessHelper dah)
        {
            object lockObject = OversizeExceptionsDataComponent.classLiteral;
            Monitor.Enter(lockObject);
            try
            {
                // As above, the first helper passed wins for all later calls.
                if (OversizeExceptionsDataComponent.singleton == null)
                    OversizeExceptionsDataComponent.singleton = new OversizeExceptionsDataComponent(dah);
                return OversizeExceptionsDataComponent.singleton;
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Reads through the flat-file OversizeExceptionsDataAccess for helper type "ascii", else through the sql one.
        /// </summary>
        public OversizeExceptionsDataComponent(DataAccessHelper dah)
        {
            this.dah = dah;
            if (dah.getHelperType().Equals("ascii"))
                dao = new com.priravik.rate.smartpost.dao.@file.OversizeExceptionsDataAccess(dah);
            else
                dao = new com.priravik.rate.smartpost.dao.sql.OversizeExceptionsDataAccess(dah);
        }

        /// <summary>
        /// Oversize and balloon weight rows of the account, cached in the helper's cache.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.OversizeExceptionsCollection loadByAccountNumber(System.String accountNumber)
        {
            // E.g. account 123 gives the key "smartpost_bal_ovr_exception-123"; the prefix keeps
            // it apart from minimum charge keys in the same cache.
            System.String key = "smartpost_bal_ovr_exception-" + accountNumber;
            com.priravik.rate.smartpost.Entities.OversizeExceptionsCollection col = (com.priravik.rate.smartpost.Entities.OversizeExceptionsCollection) dah.getCache().get(key);
            if (col == null)
            {
                try
                {
                    col = dao.loadByAccountNumber(accountNumber);
                }
                catch (java.io.IOException e)
                {
                    throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
                }
                dah.getCache().put(key, col);
            }
            return col;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }
}
