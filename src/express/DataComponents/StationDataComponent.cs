/*
 * Loads Station objects by meter number and object name, and keeps each one in the helper's cache
 * so that later calls for the same pair reuse it.
 */
#region

using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.priravik.rate.util;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.express.DataAccess;
#endregion

namespace com.priravik.rate.express.DataComponents
{
    /// <summary>
    ///  StationDataComponents 
    /// </summary>
	public class StationDataComponent
	{
		public StationDataAccess data;
		
		private DataAccessHelper helper;

        public StationDataComponent(DataAccessHelper helper)
		{
            data =  null;
            this.helper = null;
			this.helper = helper;

            data = new StationDataAccess(helper);
		}

        public virtual Station load(System.String meterNumber, System.String accountNumber, System.String objectName)
        {
            // For meter "123" and object "stn" the key is "123/stn", and a cache miss loads from
            // the data directory plus "/123/stn".
            string cacheKey = meterNumber+"/"+objectName;
            Station stat = null;
            // Locking on the shared helper makes the check, load and put one step, so two calls
            // here that miss the same key do not both load it.
            lock (helper)
            {
                stat = (Station)helper.getCache().get(cacheKey);
                if (stat == null)
                {
                    stat = data.load((helper.getDataDirectory() + "/" + cacheKey));
                    helper.getCache().put(cacheKey, stat);
                }
            }
            return stat;
        }
	}
}
