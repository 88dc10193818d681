/*
 * Returns the zone discount info for a meter, loading it from the data directory on first use and
 * keeping it in the helper's shared cache under the key meterNumber/objectName for later calls.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
	public class DomesticRateTable_zoneDiscountInfoDataComponent
	{
		public DomesticRateTable_zoneDiscountInfoDataAccess data = null;

		private DataAccessHelper helper = null;
		
		public DomesticRateTable_zoneDiscountInfoDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = new DomesticRateTable_zoneDiscountInfoDataAccess(helper);
		}
		
		public virtual DomesticRateTable_zoneDiscountInfo load(System.String meterNumber, System.String accountNumber, System.String objectName)
		{
			// accountNumber plays no part in the key or path; for meter "123" and object "zd" the
			// key is "123/zd" and the load path is the data directory plus "/123/zd".
			System.String objsKey = meterNumber + "/" + objectName;
			
			
			DomesticRateTable_zoneDiscountInfo zoneDiscountInfo;
			// Locking on the shared helper makes lookup, load and put one step for all callers
			// using that helper, so two threads do not load the same file at once.
			lock (helper)
			{
				zoneDiscountInfo = (DomesticRateTable_zoneDiscountInfo) helper.getCache().get(objsKey);
				if (zoneDiscountInfo == null)
				{
					zoneDiscountInfo = data.load(helper.getDataDirectory() + "/" + objsKey);
					helper.getCache().put(objsKey, zoneDiscountInfo);
				}
			}
			
			return zoneDiscountInfo;
		}

        virtual public System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
