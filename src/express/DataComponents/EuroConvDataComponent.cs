/*
 * Loads EuroConv data for a meter and object name and caches it. The cache and data directory come
 * from the shared DataAccessHelper, and the file itself is read through EuroConvDataAccess.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
	public class EuroConvDataComponent
	{
		public EuroConvDataAccess data;
		private DataAccessHelper helper;

		public EuroConvDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new EuroConvDataAccess(helper);
		}

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public virtual EuroConv load(string meterNumber, string accountNumber, string objectName)
		{
			// Locking on the shared helper makes the cache lookup, file load and cache insert one
			// step, so two threads asking for the same key do not both read the file.
			lock (helper)
			{
				// For example, meter "123" and object "euroconv" give the key "123/euroconv",
				// which also serves as the file path relative to the data directory.
				string key = "" + meterNumber + "/" + objectName;
				EuroConv euroConv = null;
				euroConv = (EuroConv) helper.getCache().get(key);
				if (euroConv == null)
				{
					string path = "" + helper.getDataDirectory() + "/" + key;
					euroConv = data.load(path);
					helper.getCache().put(key, euroConv);
				}
				return euroConv;
			}
		}
	}

}
