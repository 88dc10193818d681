/*
 * Pairs the DataAccessHelper it receives with a xxPostal_dtlDataAccess made from that helper, and
 * hands the data access out through the public data field.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.DataComponents
{
    public class xxPostal_dtlDataComponent
    {
        [JavaFlags(0)] public xxPostal_dtlDataAccess data;
        private DataAccessHelper helper;

        public xxPostal_dtlDataComponent(DataAccessHelper helper)
        {
            // The initial null assignments are overwritten in the same constructor; a null helper
            // is stored as is and passed on to the data access constructor.
            this.data = (xxPostal_dtlDataAccess) null;
            this.helper = (DataAccessHelper) null;
            this.helper = helper;
            this.data = new xxPostal_dtlDataAccess(helper);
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
