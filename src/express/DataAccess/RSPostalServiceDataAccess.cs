using com.priravik.rate;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using System;
using System.IO;
using System.Linq;

namespace com.priravik.rate.express.DataAccess
{
    /// <summary>
    /// Contains all field selection expressions, and all functions to send queries to the database as well as retrieve values from the database.
    /// </summary>
    public partial class RSPostalServiceDataAccess
    {
        private DataAccessHelper helper = null;
        /// <summary>
        /// Contsant variable: maximum fields of the 300-byte database record; used to decide if the record is the Header, Detail, or Footer
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 3;

        public RSPostalServiceDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }
        /// <summary>
        /// Opens a reader on the parameter filename.
        /// Then reads the header record and each following detail record line by line,
        /// and builds the RSPostalService Entity object
        /// from the parsed values of the records.
        /// </summary>
        public virtual RSPostalService load(String filename)
        {
            RSPostalService instance = null;
            StreamReader input = null;

            try
            {
                // The extension check ignores case, but a name without .tbl, .new or .fut gets
                // ".tbl" appended, so "rates.txt" opens "rates.txt.tbl".
                String lowerCaseFilename = filename.ToLower();
                // Condition added to read .fut files for Ground 5.5 rate changes
                if (!(lowerCaseFilename.EndsWith(".tbl", StringComparison.Ordinal) || lowerCaseFilename.EndsWith(".new", StringComparison.Ordinal) || lowerCaseFilename.EndsWith(".fut", StringComparison.Ordinal)))
                {
                    filename = filename + ".tbl" ;
                }  
                input = new StreamReader(filename);
            }
            catch (IOException e)
            {
                throw new RatingException(999, e.Message);
            }

            try
            {
                String buffer = input.ReadLine();
                // ReadLine returns null on an empty file, so a file with no lines fails here
                // rather than producing an empty table.
                if (buffer.StartsWith("default", StringComparison.Ordinal))
                {
                    // Due to new rate table DB2 format (260 fields), this record needs to be read again to account for the dummy record before the actual header.
                    buffer = input.ReadLine();
                }
                instance = dllImport(buffer);
                int recordNumber = 0;
                // Each remaining line becomes one detail record in file order. The record number
                // keeps that order, which the range search relies on.
                while (input.Peek() >= 0)
                {
                    // Read a 300-byte record
                    buffer = input.ReadLine();
                    if (buffer == null)
                    {
                        break;
                    }
                    RSPostalService_dtl dtl = RSPostalService_dtlDataAccess.dllImport(buffer);
                        
                    // Insertion indices run 0, 1, 2, and so on, so each record is appended at the
                    // end.
                    instance.setDetailRecord(recordNumber++, dtl);
                }
            }
            catch (IOException e)
            {
                throw new RatingException(999, e.Message);
            }

            // A failure while closing is ignored, since the data has already been read into the
            // instance.
            try
            {
                input.Close();
            }
            catch (IOException e)
            { }
            return instance;
        }

        // Record fields: accountNumber~startDate~endDate
        public virtual Entities.RSPostalService dllImport(System.String line)
        {
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.RSPostalService entity = new Entities.RSPostalService();
            entity.setAccountNumber(fields[0]);
            entity.setStartDate(fields[1]);
            entity.setEndDate(fields[2]);
            return entity;
        }
    }
}
