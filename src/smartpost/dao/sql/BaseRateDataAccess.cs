using com.ms.lang.impl;
using java.io;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.lang.reflect;
using com.ms.lang;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.smartpost.dao;
namespace com.priravik.rate.smartpost.dao.sql
{
    [JavaInterfaces("1;com/priravik/rate/smartpost/dao/BaseRateDataAccessInterface;")]
    public class BaseRateDataAccess : BaseRateDataAccessInterface
    {
        private DataAccessHelper dah;
        public BaseRateDataAccess(DataAccessHelper dah)
        {
            this.dah = null;
            this.dah = dah;
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRateCollection importText()
        {
            throw new RuntimeException("importText operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRateCollection importTextByRateTableAndOriginCountryAndDestinationCountry(int rateTable, string originCountry, string destinationCountry)
        {
            throw new RuntimeException("importText operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void save(BaseRateCollection col)
        {
            throw new RuntimeException("save operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportText(BaseRateCollection col)
        {
            throw new RuntimeException("exportText operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void saveByRateTableAndOriginCountryAndDestinationCountry(BaseRateCollection col, int rateTable, string originCountry, string destinationCountry)
        {
            throw new RuntimeException("save operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportTextByRateTableAndOriginCountryAndDestinationCountry(BaseRateCollection col, int rateTable, string originCountry, string destinationCountry)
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
