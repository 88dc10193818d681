/*
 * Reads a flat file into an RSLocationIdService entity. The first line, or the second if the first
 * starts with "default", becomes the header through dllImport. Every later line becomes a detail
 * record through RSLocationIdService_dtlDataAccess.dllImport, stored at indexes 0, 1, 2 and so on
 * in file order. Failures while opening or reading become RatingException 999, and a failure on
 * close is ignored.
 */
using System;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataAccess
{
    public partial class RSLocationIdServiceDataAccess
    {
        DataAccessHelper helper = null;
        /// <summary>
        /// Field limit handed to Text.split for the header line, matching the three fields
        /// dllImport reads.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 3;

        public RSLocationIdServiceDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }

        public virtual RSLocationIdService load(String filename)
        {
            RSLocationIdService rsLocationIdService = null;
            java.io.BufferedReader br = null;
            // The lower-cased copy is used only for the extension test, so "X.TBL" also counts.
            // The path that is opened keeps the caller's case; for example "abc" becomes "abc.tbl"
            // and "abc.New" is opened as given.
            String intialFileName = filename.ToLower();
            try
            {
                if (!intialFileName.EndsWith(".tbl") && !intialFileName.EndsWith(".new") && !intialFileName.EndsWith(".fut"))
                    filename = (new java.lang.StringBuffer()).append(filename).append(".tbl").ToString();
                br = new java.io.BufferedReader(new java.io.FileReader(filename));
            }
            catch (java.io.IOException e)
            {
                throw new RatingException(999, e.getMessage());
            }

            try
            {
                String line = br.readLine();
                // A leading "default" line is skipped, so the header is read from the line after
                // it.
                if (line.StartsWith("default"))
                    line = br.readLine();

                rsLocationIdService = dllImport(line);

                // start counting data at 0
                int ctr = 0;

                // process rest of file
                while (br.ready())
                {
                    // readLine gives null at end of stream, which ends the loop even if ready()
                    // had reported data.
                    line = br.readLine();
                    if (line == null)
                        break;
                    RSLocationIdService_dtl rsLocationIdServicedtl = RSLocationIdService_dtlDataAccess.dllImport(line);
                    // ctr is increased after each store, so detail indexes are dense and follow
                    // line order.
                    rsLocationIdService.setDetailRecord(ctr++, rsLocationIdServicedtl);
                }
            }
            catch (java.io.IOException e)
            {
                throw new RatingException(999, e.getMessage());
            }

            try
            {
                // An error on close is dropped and the already built entity is still returned.
                br.close();
            }
            catch (java.io.IOException)
            {
            }
            return rsLocationIdService;
        }

        // Record fields: accountNumber~startDate~endDate
        public virtual Entities.RSLocationIdService dllImport(System.String line)
        {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.RSLocationIdService entity = new Entities.RSLocationIdService();
            entity.setAccountNumber(fields[0]);
            entity.setStartDate(fields[1]);
            entity.setEndDate(fields[2]);
            return entity;
        }
    }
}
