using com.priravik.rate.smartpost.dao;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.util;

namespace com.priravik.rate.smartpost.dao.sql {
    /// <summary>
    /// SQL-backed implementation of the delivery-area zip interface; it only holds the helper and
    /// refuses every text import, export and save operation.
    /// </summary>
    public class DeliveryAreaZipDataAccess : DeliveryAreaZipDataAccessInterface {
        private DataAccessHelper dah = null;

        public DeliveryAreaZipDataAccess(DataAccessHelper dah) {
            this.dah = dah;
        }

        /// <summary>
        /// Always throws, so callers must not route text imports through this layer.
        /// </summary>
        public DeliveryAreaZipCollection importText() {
            throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
        }

        public void save(DeliveryAreaZipCollection col) {
            throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
        }

        public void exportText(DeliveryAreaZipCollection col) {
            throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
        }
    }
}
