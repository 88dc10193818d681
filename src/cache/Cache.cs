/*
 * Extends the base cache so that a positive cleanup interval starts a background thread, and that
 * thread keeps running the base class's cleaner over this cache. The thread sleeps for the
 * interval, then builds a new CacheCleaner for this cache and runs it, and repeats until stop()
 * has been called. Only the five-argument constructor can start the thread. The other
 * constructors, and a zero or negative interval, leave cct null, so nothing cleans the cache in
 * the background.
 */
using System;

namespace com.priravik.rate.cache {
    public class Cache : com.priravik.rate.cache.CacheBase {
        /// <summary>
        /// The cache passes itself in, so the cleaner always works on the cache that created the
        /// thread.
        /// </summary>
        private class CacheCleanerThread : java.lang.Runnable {
            private bool stopme;
            private long cleanupInterval;
            private com.priravik.rate.cache.Cache cache;


            public CacheCleanerThread(com.priravik.rate.cache.Cache cache, long cleanupInterval) : base() {
                this.cache = cache;
                stopme = false;
                // The parameter on the next line always overwrites this 60000 default.
                this.cleanupInterval = 60000L;
                this.cleanupInterval = cleanupInterval;
            }


            public virtual void run() {
                // The flag is checked only between passes, so after stop() the thread can still
                // finish its current sleep and one more cleaning pass before it exits.
                while (!stopme) {
                    try {
                        java.lang.Thread.sleep(cleanupInterval);
                        new com.priravik.rate.cache.CacheBase.CacheCleaner(cache).run();
                    } catch (java.lang.InterruptedException) {
                    }
                }
            }


            /// <summary>
            /// Sets the flag that the run loop tests before each sleep.
            /// </summary>
            public virtual void stop() { stopme = true; }
        }


        private com.priravik.rate.cache.Cache.CacheCleanerThread cct;


        public Cache(System.String cacheName) : base(cacheName) {
            cct = null;
        }


        public Cache(System.String cacheName, int maximumCachedQuantity) : base(cacheName, maximumCachedQuantity) {
            cct = null;
        }


        public Cache(System.String cacheName, int maximumCachedQuantity, long timetolive, long accesstimeout, long cleanupInterval) : base(cacheName, maximumCachedQuantity, timetolive, accesstimeout, cleanupInterval) {
            cct = null;
            // The base constructor gets the same interval, so the cache knows it even when no
            // thread is started here.
            if (cleanupInterval > 0L) {
                cct = new com.priravik.rate.cache.Cache.CacheCleanerThread(this, cleanupInterval);
                (new java.lang.Thread((java.lang.Runnable)cct, "CacheCleanerThread")).start();
            }
        }
    }
}
