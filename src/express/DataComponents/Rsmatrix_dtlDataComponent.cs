/*
 * Bundles a DataAccessHelper with a Rsmatrix_dtlDataAccess built from that same helper, and
 * exposes the access object through the public data field.
 */
namespace com.priravik.rate.express.DataComponents;

using DataAccess = com.priravik.rate.express.DataAccess;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

public class Rsmatrix_dtlDataComponent
{
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public DataAccess.Rsmatrix_dtlDataAccess data;
	
    private DataAccessHelper helper;

    public Rsmatrix_dtlDataComponent(DataAccessHelper helper)
    {
        data = null;
        this.helper = null;
        this.helper = helper;
        // The access object is built from the constructor's argument, so data and helper start
        // from one and the same helper.
        data = new DataAccess.Rsmatrix_dtlDataAccess(helper);
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
