using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;

namespace com.priravik.rate.smartpost.dao.sql
{
    /// <summary>
    /// A read-only zip-to-zone store. Import, export and save all fail at once, whatever the
    /// argument.
    /// </summary>
    [JavaInterfaces("1;com/priravik/rate/smartpost/dao/ZipToZoneDataAccessInterface;")]
    public class ZipToZoneDataAccess : ZipToZoneDataAccessInterface
    {
        private DataAccessHelper dah;

        public ZipToZoneDataAccess(DataAccessHelper dah)
        {
            this.dah = null;
            this.dah = dah;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual ZipToZoneCollection importText()
        {
            // This throws an unchecked RuntimeException rather than the declared IOException, so
            // callers that only catch IOException will not see it.
            throw new RuntimeException("importText operations not supported in sql data access layer");
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void save(ZipToZoneCollection col)
        {
            throw new RuntimeException("save operations not supported in sql data access layer");
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportText(ZipToZoneCollection col)
        {
            throw new RuntimeException("exportText operations not supported in sql data access layer");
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
