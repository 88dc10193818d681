/*
 * Reads delivery-area postal rows through SqlQuery.select, where the static read method turns each
 * result row into a DeliveryAreaZip. load wraps every row in a DeliveryAreaZipCollection,
 * findByPostalAndCountry returns a single row, and the helper given to the constructor is handed
 * to each query.
 */
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.util;

namespace com.priravik.rate.smartpost.dao.sql {
    /// <summary>
    /// SQL-backed implementation of the delivery-area zip interface; it reads smartpost_das_postal
    /// and refuses every text import, export and save operation.
    /// </summary>
    public class DeliveryAreaZipDataAccess : DeliveryAreaZipDataAccessInterface {
        private DataAccessHelper dah = null;

        public DeliveryAreaZipDataAccess(DataAccessHelper dah) {
            this.dah = dah;
        }

        private const string SELECT = "select country_cd, postal_cd from smartpost_das_postal";

        /// <summary>
        /// All rows of smartpost_das_postal.
        /// </summary>
        public virtual DeliveryAreaZipCollection load() {
            DeliveryAreaZipCollection col = new DeliveryAreaZipCollection();
            // Passes an empty parameter array because the bare SELECT has no placeholders.
            col.setDeliveryAreaZipList(SqlQuery.select(dah, SELECT, new object[0], new SqlQuery.RowReader(read)));
            return col;
        }

        /// <summary>
        /// The first row for the postal code and country, or null.
        /// </summary>
        public virtual DeliveryAreaZip findByPostalAndCountry(int postalCode, string countryCode) {
            // The where clause adds two placeholders, filled in the array's order: postalCode,
            // then countryCode; when several rows match, only the first one returned is used.
            java.util.ArrayList list = SqlQuery.select(dah, SELECT + " where postal_cd = ? and country_cd = ?", new object[]{postalCode, countryCode}, new SqlQuery.RowReader(read));
            return list.size() > 0 ? (DeliveryAreaZip) list.get(0) : null;
        }

        /// <summary>
        /// Column 1 is read as the country code string and column 2 as an integer postal code, so
        /// the column order in SELECT must stay country, then postal code.
        /// </summary>
        private static object read(java.sql.ResultSet rs) {
            DeliveryAreaZip das = new DeliveryAreaZip();
            das.setCountryCode(rs.getString(1));
            das.setPostalCode(rs.getInt(2));
            return das;
        }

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
