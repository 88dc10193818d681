/*
 * Loads Round objects by meter number and object name and caches each one in the helper's cache,
 * so a key is read from the data directory only the first time. The constructor builds a
 * RoundDataAccess from the same helper that supplies the cache and the directory path.
 */
using System;
using com.priravik.rate.express.Entities;
using rateService = com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate;

namespace com.priravik.rate.express.DataComponents
{
public class RoundDataComponent:Object
{
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public RoundDataAccess data;
    private com.priravik.rate.service.DataAccessHelper helper;

    public RoundDataComponent(com.priravik.rate.service.DataAccessHelper helper)
    {
        data = null;
        this.helper = null;
        this.helper = helper;
        data = new RoundDataAccess(helper);
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual Round load(System.String meterNumber, System.String accountNumber, System.String objectName)
    {
        // Joins meter number and object name with a slash. For example, meter "M1" and object "R"
        // give key "M1/R" and file path dataDirectory + "/M1/R".
        System.String key = (meterNumber + "/" + objectName);
        Round round = null;
        // Locking on the shared helper makes the cache check and the load-then-put one step. Two
        // callers asking for the same key therefore do not both read the file.
        lock (helper)
        {
            round = (Round)helper.getCache().get(key);
            if (round == null)
            {
                round = data.load(helper.getDataDirectory() + "/" + key);
                helper.getCache().put(key, round);
            }
        }
        return round;
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override System.String ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
}
