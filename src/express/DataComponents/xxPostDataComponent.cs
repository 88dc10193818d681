/*
 * Loads xxPost objects for a meter number and object name and keeps them in the helper's shared
 * cache. After the first load of a key, later calls return the cached object instead of reading
 * the file again.
 */
namespace com.priravik.rate.express.DataComponents
{
	
	
	public class xxPostDataComponent
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.xxPostDataAccess data;
		
		private com.priravik.rate.service.DataAccessHelper helper;
		
		public xxPostDataComponent(com.priravik.rate.service.DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new com.priravik.rate.express.DataAccess.xxPostDataAccess(helper);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.express.Entities.xxPost load(string meterNumber, string accountNumber, string objectName)
		{
			// Builds the key as meterNumber + "/" + objectName. For example, meter "123" and
			// object "abc" give "123/abc", which is also the path under the data directory.
			// accountNumber takes no part in the key or the path.
			string key = new java.lang.StringBuffer().append(meterNumber).append("/").append(objectName).ToString();
			com.priravik.rate.express.Entities.xxPost theObject = null;
			
			// Locking on the helper serializes lookups across every component sharing that helper,
			// so two threads cannot both miss the cache and load the same key.
			System.Object lockObject = helper;
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				theObject = (com.priravik.rate.express.Entities.xxPost) helper.getCache().get(key);
				if (theObject == null)
				{
					theObject = data.load(new java.lang.StringBuffer().append(helper.getDataDirectory()).append("/").append(key).ToString());
					helper.getCache().put(key, theObject);
				}
			}
			finally
			{
				// Releasing in finally frees the lock even when data.load throws a
				// RatingException.
				System.Threading.Monitor.Exit(lockObject);
			}
			return theObject;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public  override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
