/*
 * Reads one tilde-delimited table file into a LocationId. The first record becomes the header, or
 * the second record when the first starts with "default", and every later line becomes a detail
 * record. load adjusts the file extension and opens the file. It then parses the header with
 * dllImport and each detail with LocationId_dtlDataAccess.dllImport, and closes the reader.
 * Failures while opening or reading both surface as RatingException code 999 carrying the IO
 * message.
 */
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
    public partial class LocationIdDataAccess
    {
        private DataAccessHelper helper;
        /// <summary>
        /// Field limit passed to the split in dllImport; the header reads positions 0 through 6 in
        /// the order listed above dllImport.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 7;

        public LocationIdDataAccess(DataAccessHelper helper) {
            this.helper = null;
            this.helper = helper;
        }

        public virtual LocationId load(string filename) {
            LocationId locationId = null;
            java.io.BufferedReader br = null;
            try {
                string lower = filename.ToLower();
                // The extension test is case-insensitive because it checks a lowercased copy,
                // while the name that is opened keeps its case: "rates" becomes "rates.tbl", and
                // "RATES.NEW" is opened as given.
                if (!lower.EndsWith(".tbl") && !lower.EndsWith(".new") && !lower.EndsWith(".fut")) {
                    filename += ".tbl";
                }
                br = new java.io.BufferedReader(new java.io.FileReader(filename));
            }
            catch (java.io.IOException ioe) {
                throw new RatingException(999, ioe.getMessage());
            }
            try {
                string record = br.readLine();
                if (record.StartsWith("default")) {
                    record = br.readLine();
                }
                locationId = LocationIdDataAccess.dllImport(record);
                int cnt = 0;
                // Stops when the reader is not ready or readLine returns null; detail indexes
                // start at 0 and rise by one per line read.
                while (br.ready()) {
                    record = br.readLine();
                    if (record == null) {
                        break;
                    }
                    LocationId_dtl dtl = LocationId_dtlDataAccess.dllImport(record);
                    locationId.setDetailRecord(cnt++, dtl);
                }
            }
            catch (java.io.IOException ioe) {
                throw new RatingException(999, ioe.getMessage());
            }
            try {
                // Close failures are ignored so that a fully parsed result is still returned.
                br.close();
            }
            catch (java.io.IOException) {}
            return locationId;
        }

        // Record fields: startDate~endDate~accountNumber~nUnknown~cpkWeightLimit~cpkWeightTypeLbKg~ratingCurrency
        public static Entities.LocationId dllImport(System.String line) {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.LocationId entity = new Entities.LocationId();
            entity.setStartDate(fields[0]);
            entity.setEndDate(fields[1]);
            entity.setAccountNumber(fields[2]);
            entity.setNUnknown(com.priravik.rate.util.Text.getFirstChar(fields[3]));
            entity.setCpkWeightLimit(com.priravik.rate.util.Text.parseInt(fields[4]));
            entity.setCpkWeightTypeLbKg(com.priravik.rate.util.Text.getFirstChar(fields[5]));
            entity.setRatingCurrency(fields[6]);
            return entity;
        }
    }
}
