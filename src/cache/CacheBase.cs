/*
 * Keeps objects in memory under keys and lower-cases string keys, so lookups ignore case. Each
 * value is wrapped in a CachedObject that records when it was stored, when it was last read and
 * how often. All entries live in one HashMap, lruCacheMap, which is reached through its
 * synchronized view cacheMap. Writes go through cacheMap, while CacheCleaner.run and
 * removeMultiple read lruCacheMap directly under a lock on cacheMap. Time-outs and the size limit
 * are applied only when CacheCleaner.run makes a pass: it drops entries that hasExpired reports,
 * then the least recently read ones until the cache fits maxCachedQuantity.
 */
using System;
using com.priravik.rate.logging;
namespace com.priravik.rate.cache{
	public partial class CacheBase : System.Object
	{
		/// <summary>
		/// Every constructor chains to the five-argument one, which overwrites these starting
		/// values. Times are in milliseconds, the unit of currentTimeMillis, and -1 switches that
		/// time-out off in hasExpired.
		/// </summary>
		public int maxCachedQuantity = DEFAULT_MAX_SIZE; 
		public System.Int64 timeToLive = -1;
		public System.Int64 accessTimeOut = -1;
		public System.Int64 timerInterval = DEFAULT_TIMER_INTERVAL;
		private System.String name = "";	// a kindly name (for debugging)
		/// <summary>
		/// Both fields reach the same entries. Values are stored as CachedObject wrappers, and the
		/// casts in get and run depend on that.
		/// </summary>
		public java.util.HashMap lruCacheMap = null;  //// HashMap that holds cached Objects
		public java.util.Map cacheMap;
		/// <summary>
		/// Wraps one cached value with its stored and last-read times and an access count; parent
		/// supplies the cache-wide time-outs when the entry has none of its own.
		/// </summary>
		public class CachedObject
		{
			private CacheBase parent;
			public System.Object cachedData;
						public System.Int64 timeCached;
						public System.Int64 timeAccessedLast;
						public System.Int32 numberOfAccesses;
						public System.Int64 objectIdleTimeout;
						public bool userTimeouts;
			
			public CachedObject(CacheBase parent, System.Object cachedData)
			{
				this.parent = parent;
				System.Int64 now = java.lang.System.currentTimeMillis();
				
				this.cachedData = cachedData;
				this.userTimeouts = false;
				this.timeCached = now;
				this.timeAccessedLast = now;
				// The count starts at 1 for the store itself, so an entry read once through get
				// reports 2.
				this.numberOfAccesses ++;
				
			}
						/// <summary>
						/// An entry made here ignores the cache-wide time-outs: hasExpired uses
						/// idleTimeout for both limits, and -1 means it never times out.
						/// </summary>
						public CachedObject(CacheBase parent, System.Object cachedData, System.Int64 idleTimeout)
							{
				this.parent = parent;
				System.Int64 now = java.lang.System.currentTimeMillis();
				
				this.cachedData = cachedData;
				this.objectIdleTimeout=idleTimeout;
				this.userTimeouts = true;
				
				this.timeCached = now;
				this.timeAccessedLast = now;
				this.numberOfAccesses++; 
				
			}
			/// <summary>
			/// Each read through get refreshes the last-access time, which both the access time-out
			/// and the cleaner's oldest-first eviction go by.
			/// </summary>
			public virtual System.Object getCachedData()
						{
				this.timeAccessedLast = java.lang.System.currentTimeMillis();
				this.numberOfAccesses ++;
				
				return cachedData;
			}
			/// <summary>
			/// Picks the two limits, then applies only those that are not -1: an access limit
			/// counts from the last read, a lifetime limit from the store. The comparisons are
			/// strict, so an entry stored at 0 with a lifetime of 600000 is still live at 600000
			/// and expired at 600001.
			/// </summary>
			public virtual bool hasExpired(System.Int64 now)
						{
				System.Int64 rTimeOut;
				System.Int64 cTimeOut;
				
				if (this.userTimeouts == false)
				{
					rTimeOut = this.parent.timeToLive;
					cTimeOut = this.parent.accessTimeOut;
				}
				else
				{
					rTimeOut=this.objectIdleTimeout;
					cTimeOut=this.objectIdleTimeout;
				}
				
				if (rTimeOut == -1)
				{
					if (cTimeOut == -1) return false;
					if (now > (this.timeAccessedLast + cTimeOut)) return true;
				}
				else
				{
					if (cTimeOut == -1)
					{
						if (now > this.timeCached + rTimeOut) return true;
					}
					else
					{
						// With the defaults (TTL 600000, access 300000), an entry stored at 0 and
						// read at 250000 expires after 550000, because of the last-access check.
						if (now > this.timeAccessedLast + cTimeOut || now > this.timeCached + rTimeOut) return true;
					}
				}
				return false;
			}
						public virtual bool neverExpires()
						{
				if (this.userTimeouts == false)
					return true;
				
				if (this.objectIdleTimeout == -1)
					return true;
				
				return false;
			}
						public virtual System.Int64 getTimeLastAccesses()
						{
				return timeAccessedLast;
			}
					}
		/// <summary>
		/// Each call to run makes one cleaning pass over the cache given to the constructor.
		/// </summary>
		public class CacheCleaner
		{
			private CacheBase parent;
			
			public CacheCleaner(CacheBase parent)
				{
				this.parent = parent;
			}
			
			/// <summary>
			/// One cleaning pass: drops every entry that hasExpired says is out of time, then, when
			/// the cache holds more than maxCachedQuantity entries (UNLIMITED_SIZE means no limit),
			/// drops the least recently accessed ones until it fits.
			/// </summary>
			public virtual void run()
			{
				// One timestamp serves the whole pass, so every entry is judged against the same
				// moment.
				System.Int64 now = java.lang.System.currentTimeMillis();
				lock (parent.cacheMap)
				{
					// The keys are copied to an array first, so entries can be removed inside the
					// loop without disturbing iteration over the map.
					System.Object[] keys = parent.lruCacheMap.keySet().toArray();
					for (int i = 0; i < keys.Length; i++)
					{
						if (((CachedObject) parent.lruCacheMap.get(keys[i])).hasExpired(now))
						{
							logger.debug("cache(" + parent.name + ") key: '" + keys[i] + "' expired.");
							parent.lruCacheMap.remove(keys[i]);
						}
					}
					// A limit of 0 empties the cache here. Each round scans every remaining entry
					// for the smallest last-access time and removes one, so trimming k entries
					// from n costs about k times n lookups.
					while (parent.maxCachedQuantity != UNLIMITED_SIZE && parent.lruCacheMap.size() > parent.maxCachedQuantity)
					{
						System.Object oldestKey = null;
						System.Int64 oldest = System.Int64.MaxValue;
						keys = parent.lruCacheMap.keySet().toArray();
						for (int i = 0; i < keys.Length; i++)
						{
							System.Int64 accessed = ((CachedObject) parent.lruCacheMap.get(keys[i])).getTimeLastAccesses();
							// On a tie the first key met is kept, because only a strictly earlier
							// time replaces it. Example: with a limit of 2 and entries last read
							// at 100, 50 and 200, the one read at 50 is dropped.
							if (oldestKey == null || accessed < oldest)
							{
								oldestKey = keys[i];
								oldest = accessed;
							}
						}
						logger.debug("cache(" + parent.name + ") key: '" + oldestKey + "' dropped (cache full).");
						parent.lruCacheMap.remove(oldestKey);
					}
				}
			}
		}
		/// <summary>
		/// These are the defaults for the shorter constructors; the time values are in
		/// milliseconds.
		/// </summary>
		public const System.Int64 DEFAULT_TIME_TO_LIVE      = 600000;    ////  10 minutes
		public const System.Int64 DEFAULT_ACCESS_TIMEOUT    = 300000;    ////   5 minutes
		public const int DEFAULT_MAX_SIZE  = 100; 		//// no: of objects allowed in the map
		public const System.Int64 DEFAULT_TIMER_INTERVAL    = 120000;
		/// <summary>
		/// A value of -1 in a time-out or in the size limit turns that check off in hasExpired or
		/// run.
		/// </summary>
		public const System.Int64 NEVER_EXPIRE              = -1;
		public const int UNLIMITED_SIZE = -1; 		//// for no limit on max:
		private static Logger logger = Logger.getInstance(typeof(CacheBase).FullName);
		
		/// <summary>
		/// Same as CacheBase("default cache"), so all the defaults below apply.
		/// </summary>
		public CacheBase() : this("default cache")
		{
		}
		
		/// <summary>
		/// Keeps the default times and sets only the size limit.
		/// </summary>
		public CacheBase(System.String cacheName, int size) : this(cacheName, size, DEFAULT_TIME_TO_LIVE, DEFAULT_ACCESS_TIMEOUT, DEFAULT_TIMER_INTERVAL)
		{
		}
		
		public CacheBase(System.String cacheName) : this(cacheName, DEFAULT_MAX_SIZE, DEFAULT_TIME_TO_LIVE, DEFAULT_ACCESS_TIMEOUT, DEFAULT_TIMER_INTERVAL)
		{
		}
		
		/// <summary>
		/// The size limit is also used as the starting capacity of the HashMap.
		/// </summary>
		public CacheBase(System.String cacheName, int maximumCachedQuantity, System.Int64 timetolive, System.Int64 accesstimeout, System.Int64 cleanupInterval)
		{
			maxCachedQuantity = maximumCachedQuantity;
			
			timeToLive = timetolive;
			accessTimeOut = accesstimeout;
			timerInterval = cleanupInterval;
			
			lruCacheMap = new java.util.HashMap(maxCachedQuantity);
			// Writes in this class go through cacheMap; lruCacheMap is read directly only while a
			// lock on cacheMap is held.
			cacheMap    = java.util.Collections.synchronizedMap(lruCacheMap);
			
			name = cacheName;
			
		}
		
		
		public virtual void  clear()
		{
			cacheMap.clear();
		}
		
		/// <summary>
		/// The count includes entries that have expired but have not yet been removed by a cleaning
		/// pass.
		/// </summary>
		public virtual int howManyObjects()
		{
			return cacheMap.size();
		}
		
		/// <summary>
		/// Both overloads lower-case string keys, so remove("ABC") drops an entry stored as "abc".
		/// </summary>
		public virtual System.Object remove(System.Object key)
		{
						if (key is System.String)
				key=((System.String) key).ToLower();
			
			return (remove(key, false));
		}
		
		/// <summary>
		/// Returns the removed CachedObject wrapper, not the data inside it.
		/// </summary>
		public virtual System.Object remove(System.Object key, bool force)
		{
			System.Object removedObject = null;
			
			if (key is System.String)
				key=((System.String) key).ToLower();
			
			
			logger.debug("remove removing '"+key+"'");
			removedObject = cacheMap.remove(key);
			
			if (removedObject != null)
				logger.debug("'"+key+"' was on cache - now removed.");
			
			return removedObject; //// returns null if key not found
		}
		
		public virtual void  removeMultiple(System.String keyPattern)
		{
			removeMultiple(keyPattern, false);
		}
		
		/// <summary>
		/// Removes every entry whose key contains keyPattern (lower-cased like the keys), e.g.
		/// "/ground/shared/" drops all tables cached from that folder. force is passed on to
		/// remove.
		/// </summary>
		public virtual void  removeMultiple(System.String keyPattern, bool force)
		{
			System.String pattern = keyPattern.ToLower();
			java.util.ArrayList matches = new java.util.ArrayList();
			// Matching keys are gathered under the lock and removed afterwards, because removing
			// through the map while its key iterator is open would make that iterator fail.
			lock (cacheMap)
			{
				java.util.Iterator it = lruCacheMap.keySet().iterator();
				while (it.hasNext())
				{
					System.Object key = it.next();
					// Only string keys are matched, by ordinal substring. An empty pattern matches
					// every string key.
					if (key is System.String && ((System.String) key).IndexOf(pattern, System.StringComparison.Ordinal) != -1)
						matches.add(key);
				}
			}
			for (int i = 0; i < matches.size(); i++)
				remove(matches.get(i), force);
		}
		
		/// <summary>
		/// The inner put: stores the wrapper under the (already lower-cased) key and returns the
		/// entry it replaced, or null.
		/// </summary>
		private System.Object put(System.Object key, CachedObject cachedObject)
		{
			logger.debug("cache(" + name + ") put '" + key + "'");
			return cacheMap.put(key, cachedObject);
		}
		
		/// <summary>
		/// Entries stored here follow the cache-wide time-outs. The return value is the replaced
		/// CachedObject wrapper or null, not the old data.
		/// </summary>
		public virtual System.Object put(System.Object key, System.Object dataToCache)
		{
			if (key is System.String)
				key=((System.String) key).ToLower();
						System.Object retVal = null;
			CachedObject cachedObject = new CachedObject(this, dataToCache);
			retVal = put(key, cachedObject);
			return retVal;
		}
		/// <summary>
		/// Same as the two-argument put, except the entry carries its own time-out in milliseconds.
		/// </summary>
		public virtual System.Object put(System.Object key, System.Object dataToCache, System.Int64 idleTimeOut)
		{
			if (key is System.String)
				key=((System.String) key).ToLower();
						System.Object retVal = null;
			CachedObject cachedObject = new CachedObject(this, dataToCache, idleTimeOut);
			retVal = put(key, cachedObject);
			return retVal;
		}
		/// <summary>
		/// A hit goes through getCachedData, so it raises the access count and refreshes the
		/// last-access time. Expiry is not checked here, so an out-of-time entry is still returned
		/// until a cleaning pass removes it.
		/// </summary>
		public virtual System.Object get(System.Object key)
		{
			if (key is System.String)
				key=((System.String) key).ToLower();
			
			lock (cacheMap)
			{
				System.Object retVal = null;
				CachedObject cachedObject = (CachedObject) cacheMap.get(key);
				if (cachedObject == null)
				{
					logger.debug("cache("+name+") key: '"+key+"' not found.");
					retVal = null;
				}
				else
				{
					logger.debug("cache("+name+") key: '"+key+"' found.");
					retVal = cachedObject.getCachedData();
				}
				return retVal;
			}
		}
		
		/// <summary>
		/// Returns 0 for a missing key. Unlike get, this read and the two below leave the access
		/// time and count untouched.
		/// </summary>
		public virtual System.Int64 whenCached(System.Object key)
		{
			if (key is System.String)
				key=((System.String) key).ToLower();
			
			CachedObject cachedObject = (CachedObject) cacheMap.get(key);
			if (cachedObject == null)
				return 0;
			else
				return cachedObject.timeCached;
		}
		
		public virtual System.Int64 whenLastAccessed(System.Object key)
		{
			if (key is System.String)
				key=((System.String) key).ToLower();
			
			CachedObject cachedObject = (CachedObject) cacheMap.get(key);
			if (cachedObject == null)
				return 0;
			else
				return cachedObject.timeAccessedLast;
		}
		
		/// <summary>
		/// The count includes the store itself, so it is at least 1 for any key that is present.
		/// </summary>
		public virtual int howManyTimesAccessed(System.Object key)
		{
			if (key is System.String)
				key=((System.String) key).ToLower();
			
			CachedObject cachedObject = (CachedObject) cacheMap.get(key);
			if (cachedObject == null)
				return 0;
			else
				return cachedObject.numberOfAccesses;
		}
	}
}
