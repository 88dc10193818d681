/*
 * Returns an RSLocationIdService for a meter and object name, loading it from disk only on a cache
 * miss. The cache key is "meterNumber/objectName", and the helper's shared cache holds the loaded
 * objects. Both the lookup and the load happen while holding the monitor of the helper object.
 */
namespace com.priravik.rate.express.DataComponents
{
	using System;
	using System.Threading;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	public class RSLocationIdServiceDataComponent
	{
		[JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.RSLocationIdServiceDataAccess data = null;
		private DataAccessHelper helper = null;

		public RSLocationIdServiceDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new com.priravik.rate.express.DataAccess.RSLocationIdServiceDataAccess(helper);
		}

		public virtual com.priravik.rate.express.Entities.RSLocationIdService load(String meterNumber, String accountNumber, String objectName)
		{
			String filename = new System.Text.StringBuilder(meterNumber).Append("/").Append(objectName).ToString();
			com.priravik.rate.express.Entities.RSLocationIdService locationIdService = null;
			// Locking on the helper means that every component sharing this helper serializes its
			// cache access here. Two callers therefore cannot both miss and load the same key.
			object lockObject = helper;
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				locationIdService = (com.priravik.rate.express.Entities.RSLocationIdService) helper.getCache().get(filename);

				if (locationIdService == null)
				{
					// The path is the data directory, then "/", then the key. For example,
					// directory "/d", meter "123" and object "loc" give "/d/123/loc".
					locationIdService = data.load(new System.Text.StringBuilder(helper.getDataDirectory()).Append("/").Append(filename).ToString());
					helper.getCache().put(filename, locationIdService);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}

			return locationIdService;
		}
	}
}
