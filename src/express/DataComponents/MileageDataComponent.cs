/*
 * Caches Mileage entities per meter and object name in the helper's shared cache. On a miss, it
 * loads the entity from a file under the helper's data directory.
 */
using System;
namespace com.priravik.rate.express.DataComponents {
	public class MileageDataComponent {
		public com.priravik.rate.express.DataAccess.MileageDataAccess data = null;
		private com.priravik.rate.service.DataAccessHelper helper = null;
		public MileageDataComponent(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
			
			/* MileageDataAccess(Helper) Constructor */
			data = new com.priravik.rate.express.DataAccess.MileageDataAccess(helper);
		}
		public virtual com.priravik.rate.express.Entities.Mileage load(String meterNumber, String accountNumber, String objectName) {
			// A meter "123" and object "mileage" give the key "123/mileage", and on a miss the
			// file path dataDirectory + "/123/mileage". accountNumber plays no part in the key.
			String key = meterNumber + "/" + objectName;
			com.priravik.rate.express.Entities.Mileage Entity = null;
			// Locking on the helper makes the cache check, load and put one step for every caller
			// that locks the same helper, so one key is loaded only once among them.
			lock (helper) {
				Entity = (com.priravik.rate.express.Entities.Mileage) helper.getCache().get(key);
				if (Entity == null) {
					Entity = data.load(helper.getDataDirectory() + "/" + key);
					helper.getCache().put(key, Entity);
				}
			}
			return Entity;
			
		}
	}
}
