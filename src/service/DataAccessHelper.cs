/*
 * Carries a data directory path and a Cache for data access classes, which take it in their
 * constructors. Both values can be replaced later, and every holder of the same instance then sees
 * the new value.
 */
using com.priravik.rate.cache;

namespace com.priravik.rate.service
{
    public class DataAccessHelper
    {
        private string dataDirectory;
        private Cache cache;

        public DataAccessHelper(string dataDirectory, Cache cache) {
            this.dataDirectory = dataDirectory;
            this.cache = cache;
        }

        public virtual Cache getCache() {
            return this.cache;
        }

        public virtual void setCache(Cache cache) {
            this.cache = cache;
        }

        public virtual string getDataDirectory() {
            return this.dataDirectory;
        }

        public virtual void setDataDirectory(string dataDirectory) {
            this.dataDirectory = dataDirectory;
        }
    }
}
