/*
 * Turns one tilde-separated surcharge detail record into a Surcharge_dtl entity through the static
 * dllImport; the constructor only stores the helper.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
    public class Surcharge_dtlDataAccess {
        private DataAccessHelper helper = null;
        private static int MAX_NUMBER_OF_FIELDS = 6;

        public Surcharge_dtlDataAccess(DataAccessHelper helper) {
            this.helper = helper;
        }

        // Record fields: surchargeCode~productCode~surchargeAmount~discountWaiverPercent~notUsed1~notUsed2~productWaiverPercent...
        public static Entities.Surcharge_dtl dllImport(System.String line) {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.Surcharge_dtl entity = new Entities.Surcharge_dtl();
            // The first four fields are parsed as integers, the fifth and sixth are stored as raw
            // strings, and nothing past the sixth is read.
            entity.setSurchargeCode(com.priravik.rate.util.Text.parseInt(fields[0]));
            entity.setProductCode(com.priravik.rate.util.Text.parseInt(fields[1]));
            entity.setSurchargeAmount(com.priravik.rate.util.Text.parseInt(fields[2]));
            entity.setDiscountWaiverPercent(com.priravik.rate.util.Text.parseInt(fields[3]));
            entity.setNotUsed1(fields[4]);
            entity.setNotUsed2(fields[5]);
            return entity;
        }
    }
}
