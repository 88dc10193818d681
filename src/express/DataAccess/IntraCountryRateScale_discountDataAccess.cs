/*
 * Keeps the DataAccessHelper passed to its constructor in a private field and offers only
 * Java-style clone and string conversion on top of it.
 */
using com.priravik.rate.ground.Entities;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using java.util;

namespace com.priravik.rate.express.DataAccess
{
    public class IntraCountryRateScale_discountDataAccess
    {
        private DataAccessHelper helper;
        private static int MAX_NUMBER_OF_FIELDS;

        public IntraCountryRateScale_discountDataAccess(DataAccessHelper helper)
        {
            // The null assignment is replaced at once, so the field ends up holding the argument
            // as given, null included.
            this.helper = (DataAccessHelper) null;
            this.helper = helper;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }
}
