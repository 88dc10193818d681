/*
 * Reads an earned-discount table from a text file. The first record line becomes the
 * EarnedDiscount header through dllImport, and each later line becomes a detail record through
 * EarnedDiscount_dtlDataAccess.dllImport, stored at indexes 0, 1, 2 in file order. A missing file
 * and a read failure both surface as RatingException code 999.
 */
using System;
using java.io;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
    public partial class EarnedDiscountDataAccess {
        private DataAccessHelper helper = null;
        /// <summary>
        /// Field limit passed to Text.split; it matches the four header fields listed above
        /// dllImport.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 4;

        public EarnedDiscountDataAccess(DataAccessHelper helper) {
            this.helper = helper;
        }

        /// @param filename
        public EarnedDiscount load(string filename) {
            EarnedDiscount dis = null;
            BufferedReader reader = null;

            try {
                string lowerName = filename.ToLower();
                // A name without a .tbl, .new or .fut ending, in any letter case, gets .tbl
                // appended, so rates becomes rates.tbl while rates.NEW is kept as is.
                if (!lowerName.EndsWith(".tbl") &&
                    !lowerName.EndsWith(".new") &&
                    !lowerName.EndsWith(".fut"))
                    filename += ".tbl";
                File file = new File(filename);
                if (!file.exists()) {
                    throw new RatingException(999, filename + " doesn't exist.");
                }
                reader = new BufferedReader(new FileReader(filename));

                string line = reader.readLine();
                // When the first line starts with default it is skipped, and the header is read
                // from the second line.
                if (line.StartsWith("default")) {
                    line = reader.readLine();
                } // if we hit the index file.

                // first line
                dis = dllImport(line);

                int detailIndex = 0;
                // Stops when the reader reports no buffered input or when readLine returns null at
                // end of file.
                while (reader.ready()) {
                    line = reader.readLine();
                    if (line == null) break;
                    EarnedDiscount_dtl dtl = EarnedDiscount_dtlDataAccess.dllImport(line);
                    dis.setDetailRecord(detailIndex++, dtl);
                } // while
                reader.close();
            } catch (IOException e) {
                throw new RatingException(999, e.getMessage());
            }

            return dis;
        }

        // Record fields: accountNumber~startDate~endDate~edEnabledFlag
        public virtual Entities.EarnedDiscount dllImport(System.String line) {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.EarnedDiscount entity = new Entities.EarnedDiscount();
            entity.setAccountNumber(fields[0]);
            entity.setStartDate(fields[1]);
            entity.setEndDate(fields[2]);
            // Only the first character of the fourth field is kept as the enabled flag.
            entity.setEdEnabledFlag(com.priravik.rate.util.Text.getFirstChar(fields[3]));
            return entity;
        }
    }
}
