/*
 * Keeps objects in a Hashtable keyed by string, each wrapped in an ObjectCacheEntry that records
 * the key, a priority and the insertion time in milliseconds. The class also keeps read and write
 * lock counters whose synchronized methods only count: nothing here blocks on them or reads them,
 * so callers must pair each increment with a decrement themselves. The depth settings are plain
 * values that put and get do not check.
 */
namespace com.priravik.rate.service
{
	using System;
	using System.Runtime.CompilerServices;
	using Hashtable = java.util.Hashtable;
	
	public class ObjectCache : System.Object
	{
		private Hashtable cache;
		private int maxMemoryDepth = 100;
		private int maxDepth = 100;
        private int readLockCount;
        private int writeLockCount;
		
		public virtual int getMaxDepth()
		{
			return maxDepth;
		}
		public virtual void  setMaxDepth(int maxDepth)
		{
			this.maxDepth = maxDepth;
		}
		public virtual int getMaxMemoryDepth()
		{
			return this.maxMemoryDepth;
		}
		public virtual void  setMaxMemoryDepth(int maxMemoryDepth)
		{
			this.maxMemoryDepth = maxMemoryDepth;
		}

		public virtual void flush()
		{
			// Drops every entry; the lock counters and depth settings are left as they are.
			cache.clear();
		}
		public virtual com.priravik.rate.service.ObjectCacheEntry get(System.String key)
		{
			// A key with no entry yields null.
			return (com.priravik.rate.service.ObjectCacheEntry) cache.@get(key);
		}
        /// <summary>
        /// Synchronized on this instance, so counter reads and updates from different threads do
        /// not interleave.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public virtual int getReadLockCount()
        {
            return this.readLockCount;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public virtual void incrementReadLockCount()
        {
            this.readLockCount++;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public virtual void decrementReadLockCount()
        {
            this.readLockCount--;
        }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public virtual int getWriteLockCount()
        {
            return this.writeLockCount;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public virtual void incrementWriteLockCount()
        {
            this.writeLockCount++;
        }
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public virtual void decrementWriteLockCount()
        {
            this.writeLockCount--;
        }
		public virtual void put(System.String key, System.Object o)
		{
			// Entries stored through this overload get priority 0.
			put(key, o, 0);
		}
		public virtual void put(System.String key, System.Object o, int priority)
		{
			com.priravik.rate.service.ObjectCacheEntry e = new com.priravik.rate.service.ObjectCacheEntry();
			// DateTime ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds.
			// The constant is subtracted before the division to shift the count to a fixed
			// starting point.
			e.setLastUse((System.DateTime.UtcNow.Ticks - 621355968000000000) / 10000);
			e.setPriority(priority);
			e.setObjectId(key);
			e.setObject(o);
			// Putting an existing key replaces its entry, resetting both its time and its
			// priority.
			cache.put(key, e);
		}
		public ObjectCache()
		{
            cache = new Hashtable();   
            readLockCount = 0;
            writeLockCount = 0;
		}
	}
}
