/*
 * Returns a rate matrix for a meter and object name, reading it from the data directory on the
 * first request and taking it from the helper's shared cache afterwards.
 */
using com.priravik.rate;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataComponents
{
public class RsmatrixDataComponent {

    public RsmatrixDataAccess data;

    DataAccessHelper helper;

    /**
	 * @param helper
	 */
    public RsmatrixDataComponent(DataAccessHelper helper) {
        this.helper = helper;
        data = new RsmatrixDataAccess(helper);
    }

    /**
	 *
	 * @param String
	 * @return Rsmatrix
	 * @exception RatingException
	 */
    public virtual Rsmatrix load(string meterNumber, string accountNumber, string objectName) {
        // Example: meter "M1" and object "rs" give the cache key "M1/rs", read from the data
        // directory plus "/M1/rs".
        string fullObjectName = meterNumber + "/" + objectName;
        Rsmatrix rsmatrix = null;
        // Holding the helper's lock across lookup, load and put means concurrent callers asking
        // for one key cause only one file read.
        lock (helper) {
            rsmatrix = (Rsmatrix) helper.getCache().get(fullObjectName);
            if (rsmatrix == null) {
                rsmatrix = data.load(helper.getDataDirectory() + "/" + fullObjectName);
                helper.getCache().put(fullObjectName, rsmatrix);
            }
        }
        return rsmatrix;
    }
}
}
