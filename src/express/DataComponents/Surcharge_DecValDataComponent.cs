/*
 * Builds a Surcharge_DecValDataAccess over the DataAccessHelper it is given, exposes it through
 * the public data field, and keeps the helper as well.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.DataComponents
{
    public class Surcharge_DecValDataComponent
    {
        [JavaFlags(0)] public Surcharge_DecValDataAccess data;
        private DataAccessHelper helper;

        public Surcharge_DecValDataComponent(DataAccessHelper helper)
        {
            // Both fields start null; the data access is then constructed with the very helper
            // just stored, so the component and its data access share it.
            this.data = (Surcharge_DecValDataAccess) null;
            this.helper = (DataAccessHelper) null;
            this.helper = helper;
            this.data = new Surcharge_DecValDataAccess(helper);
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
