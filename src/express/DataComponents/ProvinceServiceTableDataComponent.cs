namespace com.priravik.rate.express.DataComponents
{

using ProvinceServiceTable = com.priravik.rate.express.Entities.ProvinceServiceTable;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using ProvinceServiceTableDataAccess = com.priravik.rate.express.DataAccess.ProvinceServiceTableDataAccess;

/// <summary>
/// Title:        ProvinceServiceTableComponent 
/// </summary>
public class ProvinceServiceTableDataComponent
{
    /// <summary>
    /// Field data </summary>
    public ProvinceServiceTableDataAccess data;
    /// <summary>
    /// Field helper </summary>
    private DataAccessHelper helper;

    public ProvinceServiceTableDataComponent(DataAccessHelper helper)
    {
        data = null;
        this.helper = null;
        this.helper = helper;
        data = new ProvinceServiceTableDataAccess(helper);
    }

    /// <summary>
    /// This method will give provinceservicetable back once it has been given
    /// </summary>
    /// <param name="meterNumber"> </param>
    /// <param name="accountNumber"> </param>
    /// <param name="objectName"> </param>
    /// <returns> ProvinceServiceTable - province service table object
    /// </returns>
    /// <exception cref="Exception"> </exception>
    public virtual ProvinceServiceTable load(string meterNumber, string accountNumber, string objectName)
    {
        // variable to hold provinceservicetable object
        string key = meterNumber + "/" + objectName;
        ProvinceServiceTable returnProvinceServiceTable = null;
        // get access to synchronization object (cache management has been moved to load method)
        lock (helper)
        {
            // get hash map from cache
            returnProvinceServiceTable = (ProvinceServiceTable) helper.getCache().get(key);
            if (returnProvinceServiceTable == null)
            {
                // The cache key also serves as the file path under the data directory.
                returnProvinceServiceTable = data.load(helper.getDataDirectory() + "/" + key);
                helper.getCache().put(key, returnProvinceServiceTable);
            }
        }
        return returnProvinceServiceTable;
    }//load

    public object MemberwiseClone()
    {
        return base.MemberwiseClone();
    }

    public override string ToString()
    {
        return base.ToString();
    }
}
}
