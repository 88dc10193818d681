/*
 * Turns one tilde-separated declared-value surcharge record into a Surcharge_DecVal entity through
 * the static dllImport; the helper given to the constructor is only stored.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
    /// <summary>
    /// Summary description for Surcharge_DecValDataAccess.
    /// </summary>
    public class Surcharge_DecValDataAccess {
        private DataAccessHelper helper = null;
        /// <summary>
        /// Limit passed to Text.split; it matches the six fields read, indexes 0 through 5.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 6;

        public Surcharge_DecValDataAccess(DataAccessHelper helper) {
            this.helper = helper;
        }

        // Record fields: surchargeCode~decValChgPerHundred~minDecValCharge~maxDecValAmount~discountWaiverPercent~minDecValAmount~productWaiverPercent...
        public static Entities.Surcharge_DecVal dllImport(System.String line) {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.Surcharge_DecVal entity = new Entities.Surcharge_DecVal();
            // Each of the six fields is converted with Text.parseInt in record order, so the sixth
            // field becomes minDecValAmount.
            entity.setSurchargeCode(com.priravik.rate.util.Text.parseInt(fields[0]));
            entity.setDecValChgPerHundred(com.priravik.rate.util.Text.parseInt(fields[1]));
            entity.setMinDecValCharge(com.priravik.rate.util.Text.parseInt(fields[2]));
            entity.setMaxDecValAmount(com.priravik.rate.util.Text.parseInt(fields[3]));
            entity.setDiscountWaiverPercent(com.priravik.rate.util.Text.parseInt(fields[4]));
            entity.setMinDecValAmount(com.priravik.rate.util.Text.parseInt(fields[5]));
            return entity;
        }
    }
}
