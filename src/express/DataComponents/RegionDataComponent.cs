/*
 * Returns Region data for a meter, using the cache of the shared DataAccessHelper and loading
 * through RegionDataAccess only when no entry is found.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
namespace com.priravik.rate.express.DataComponents
{
	public class RegionDataComponent
	{
		public RegionDataAccess data;

        private DataAccessHelper helper;
		
		/// <summary> constructor for RegionDataComponent.
		/// </summary>
		public RegionDataComponent(DataAccessHelper helper)
		{
			data = null;
            this.helper = null;
            this.helper = helper;
			data = new RegionDataAccess(helper);
		}
		
		
		public virtual Region load(String meterNumber, String accountNumber, String objectName)
		{
            String cacheKey = meterNumber + "/" + objectName;
            Region reg = null;
            // Locking on the helper makes check, load and store one step for every component
            // sharing that helper, so concurrent misses on one key load once.
            lock (helper)
            {
                reg = (Region)helper.getCache().get(cacheKey);
                if (reg == null)
                {
                    reg = data.load(helper.getDataDirectory() + "/" + cacheKey);
                    helper.getCache().put(cacheKey, reg);
                }
            }
            return reg;
		}
	}
}
