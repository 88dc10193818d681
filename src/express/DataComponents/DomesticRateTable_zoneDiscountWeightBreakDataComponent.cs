/*
 * Gives cached access to zone discount weight break tables, keyed by meterNumber/objectName. A
 * cache miss reads the data directory's file of that key through
 * DomesticRateTable_zoneDiscountWeightBreakDataAccess and stores it. The two-argument load
 * defaults the object name, so meter 123 gives the key "123/zone_discounting_wb_cntrl.dat".
 */
using System;
using com.ms.vjsharp.cor;
using System.Threading;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
	public class DomesticRateTable_zoneDiscountWeightBreakDataComponent
	{
		[JavaFlags(0)]
        public DomesticRateTable_zoneDiscountWeightBreakDataAccess data;
		private DataAccessHelper helper;
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual DomesticRateTable_zoneDiscountWeightBreak load(String meterNumber, String accountNumber)
		{
			return load(meterNumber, accountNumber, "zone_discounting_wb_cntrl.dat");
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public DomesticRateTable_zoneDiscountWeightBreakDataComponent(DataAccessHelper helper)
		{
			this.data = null;
			this.helper = null;
			this.helper = helper;
			data = new DomesticRateTable_zoneDiscountWeightBreakDataAccess(helper);
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual DomesticRateTable_zoneDiscountWeightBreak load(String meterNumber, String accountNumber, String objectName)
		{
			// The key holds no account number, so two accounts under one meter share one cached
			// table.
			String key = meterNumber + "/" + objectName;
			DomesticRateTable_zoneDiscountWeightBreak table = null;
			Object lockObject = helper;
			Monitor.Enter(lockObject);
			try
			{
				// The check and the store both run under the helper's lock taken above. Threads
				// sharing that helper cannot run the miss path for a key at the same time.
				table = (DomesticRateTable_zoneDiscountWeightBreak) helper.getCache().get(key);
				if (table == null)
				{
					table = data.load(helper.getDataDirectory() + "/" + key);
					helper.getCache().put(key, table);
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return table;
		}

		[JavaFlags(0x408001)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
