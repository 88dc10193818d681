/*
 * Loads a Customer by meter number and object name through a CustomerDataAccess built on the
 * shared helper. Each loaded record is kept in the helper's cache, so a repeat request for the
 * same pair skips the load.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents
{
    public class CustomerDataComponent
    {
        public CustomerDataAccess data;
        private com.priravik.rate.service.DataAccessHelper helper;

        public CustomerDataComponent(com.priravik.rate.service.DataAccessHelper helper)
        {
            data = null;
            this.helper = null;
            this.helper = helper;
            data = new CustomerDataAccess(helper);
        }

        public virtual com.priravik.rate.express.Entities.Customer load(string meterNumber, string accountNumber, string objectName)
        {
            // For example, meter 123 and object cust give the key 123/cust. That key is both the
            // cache key and the path under the data directory.
            string identifier = meterNumber + "/" + objectName;

            Customer customer = null;
            // Holding the helper's lock across the get, the load and the put keeps two threads
            // from loading the same key at once.
            lock (helper) {
                customer = (Customer) helper.getCache().get(identifier);
                if (customer == null) {
                    customer = data.load(helper.getDataDirectory() + "/" + identifier);
                    helper.getCache().put(identifier, customer);
                }
            }
            return customer;
        }
    }
}
