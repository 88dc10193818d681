/*
 * Wraps a Rsmatrix_Other_EntryDataAccess built from the DataAccessHelper it receives, keeps both,
 * and exposes the data access through the public data field, so callers reach it through that
 * field.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.DataComponents
{
    public class Rsmatrix_Other_EntryDataComponent
    {
        [JavaFlags(0)] public Rsmatrix_Other_EntryDataAccess data;
        private DataAccessHelper helper;

        public Rsmatrix_Other_EntryDataComponent(DataAccessHelper helper)
        {
            // The helper is stored before the data access is made, and that data access gets the
            // same helper instance, so the component and its data access refer to one helper.
            this.data = (Rsmatrix_Other_EntryDataAccess) null;
            this.helper = (DataAccessHelper) null;
            this.helper = helper;
            this.data = new Rsmatrix_Other_EntryDataAccess(helper);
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
