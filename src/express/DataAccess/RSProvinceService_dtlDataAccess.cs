/*
 * Builds one RSProvinceService_dtl entity from one tilde-separated text line, assigning the fields
 * by their position in the order given by the record comment. Field 7 is reduced to its first
 * character and field 8 is parsed as a short. All the other fields are stored unchanged as
 * strings. The static import method does not use the helper that instances hold.
 */
namespace com.priravik.rate.express.DataAccess {
        public class RSProvinceService_dtlDataAccess {
            private com.priravik.rate.service.DataAccessHelper helper;
        
        /// <summary>
        /// The split limit, and also the number of positions the import reads: indexes 0 through
        /// 18.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 19;

                public RSProvinceService_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper) {
                        this.helper = null;
                this.helper = helper;
        }

        // Record fields: provinceCode~p1RateScaleName~cpkRateScaleName~olRateScaleName~foRateScaleName~fpRateScaleName~flRateScaleName~hstEligibleFlag~hstPercentage~rateRegion~esRateScaleName~epRateScaleName~elRateScaleName~f1AARateScaleName~flDDRateScaleName~flADRateScaleName~flDARateScaleName~standardOvernightRatescaleName~standardOvernightLetterRatescaleName
        public static Entities.RSProvinceService_dtl dllImport(System.String line) {
            // Every index from 0 to 18 is read below, so the array returned here must have at
            // least 19 entries or the import fails.
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.RSProvinceService_dtl entity = new Entities.RSProvinceService_dtl();
            entity.setProvinceCode(fields[0]);
            entity.setP1RateScaleName(fields[1]);
            entity.setCpkRateScaleName(fields[2]);
            entity.setOlRateScaleName(fields[3]);
            entity.setFoRateScaleName(fields[4]);
            entity.setFpRateScaleName(fields[5]);
            entity.setFlRateScaleName(fields[6]);
            // Only the first character of this field is kept as the HST eligibility flag.
            entity.setHstEligibleFlag(com.priravik.rate.util.Text.getFirstChar(fields[7]));
            // The HST percentage is parsed into a short. Any parsing failure comes from
            // Text.parseShort.
            entity.setHstPercentage(com.priravik.rate.util.Text.parseShort(fields[8]));
            entity.setRateRegion(fields[9]);
            entity.setEsRateScaleName(fields[10]);
            entity.setEpRateScaleName(fields[11]);
            entity.setElRateScaleName(fields[12]);
            entity.setF1AARateScaleName(fields[13]);
            entity.setFlDDRateScaleName(fields[14]);
            entity.setFlADRateScaleName(fields[15]);
            entity.setFlDARateScaleName(fields[16]);
            entity.setStandardOvernightRatescaleName(fields[17]);
            entity.setStandardOvernightLetterRatescaleName(fields[18]);
            return entity;
        }
                }
}
