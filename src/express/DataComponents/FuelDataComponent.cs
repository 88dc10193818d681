/*
 * Returns Fuel data for a meter, checking the cache held by the shared DataAccessHelper first and
 * reading through FuelDataAccess from the data directory only when no entry is found.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
namespace com.priravik.rate.express.DataComponents
{
	public class FuelDataComponent
	{
		public FuelDataAccess data;

        private DataAccessHelper helper;
		
		/// <summary> constructor for FuelDataComponent.
		/// </summary>
		public FuelDataComponent(DataAccessHelper helper)
		{
			data = null;
            this.helper = null;
            this.helper = helper;
			data = new FuelDataAccess(helper);
		}
		
		
		public virtual Fuel load(String meterNumber, String accountNumber, String objectName)
		{
            // The key leaves out accountNumber. For meter "123" and object "F" the key is "123/F",
            // and a miss reads from the data directory plus "/123/F".
            String cacheKey = meterNumber + "/" + objectName;
            Fuel fuel = null;
            lock (helper)
            {
                fuel = (Fuel)helper.getCache().get(cacheKey);
                if (fuel == null)
                {
                    fuel = data.load(helper.getDataDirectory() + "/" + cacheKey);
                    helper.getCache().put(cacheKey, fuel);
                }
            }
			return fuel;
		}
	}
}
