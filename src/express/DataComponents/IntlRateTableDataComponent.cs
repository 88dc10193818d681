/*
 * Loads an IntlRateTable through IntlRateTableDataAccess from a file under the helper's data
 * directory and keeps each result in the helper's cache, so later calls with the same key skip the
 * file.
 */
using System;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.DataComponents
{
	public class IntlRateTableDataComponent
	{
		public IntlRateTableDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new IntlRateTableDataAccess(helper);
		}

		public virtual IntlRateTable load(string meterNumber, string accountNumber, string objectName)
		{
			java.lang.StringBuffer keyBuffer = new java.lang.StringBuffer();
			keyBuffer.append(meterNumber);
			keyBuffer.append("/");
			keyBuffer.append(objectName);
			System.String cacheKey = keyBuffer.ToString();
			IntlRateTable intlRateTable = null;
			// Locking on the shared helper makes the cache check, the file load and the put one
			// step, so two callers on the same helper cannot both miss and load a key at the same
			// moment.
			lock (helper)
			{
				intlRateTable = (IntlRateTable)helper.getCache().get(cacheKey);
				if (intlRateTable == null)
				{
					java.lang.StringBuffer pathBuffer
					    = new java.lang.StringBuffer();
					pathBuffer.append(helper.getDataDirectory());
					pathBuffer.append("/");
					pathBuffer.append(cacheKey);
					// For meterNumber 123 and objectName rates, the key is 123/rates and the file
					// path is the data directory followed by /123/rates.
					intlRateTable = data.load(pathBuffer.ToString());
					helper.getCache().put(cacheKey, intlRateTable);
				}
			}
			return intlRateTable;
		}

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		public com.priravik.rate.express.DataAccess.IntlRateTableDataAccess data;

		private com.priravik.rate.service.DataAccessHelper helper;
	}
}
