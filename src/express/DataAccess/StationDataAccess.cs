/*
 * Reads a Station from a text file of '~'-separated records. load adds ".tbl" unless the name
 * already ends in .tbl, .new or .fut. It skips a first line beginning with "default" and parses
 * the next line as the header through dllImport. It then passes each remaining line to
 * Station_dtlDataAccess.dllImport, storing the results as detail records. Open and read failures
 * become RatingException code 999, while a failure on close is ignored.
 */
namespace com.priravik.rate.express.DataAccess {
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

using java.io;

using System;

/// <summary>
/// This class provides DataAccess for Station Objects.
/// </summary>
    public partial class StationDataAccess
    {
        /// <summary>
        /// Passed to Text.split as the field limit, matching the four header fields accountNumber,
        /// startDate, endDate and version.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 4;
        private DataAccessHelper helper;

        /// <summary>
        /// Constructor.
        /// </summary>
        public StationDataAccess(DataAccessHelper helper)
        {


            this.helper = null;

            this.helper = helper;
        }

        /// <summary>
        /// Load a Station Object from a file.
        /// </summary>
        public virtual Station load(string filename)
    	{
        	Station station = null;

        	// Append the default file extension when none of the known ones is present.
        	BufferedReader input = null;
        	// Only the lowered copy is tested, so the check ignores case, but the suffix goes on
        	// the original name: "ABC.TBL" is kept as is and "abc" becomes "abc.tbl".
        	String lowerfilename = filename.ToLower();
        	if (lowerfilename.EndsWith(".tbl") == false && lowerfilename.EndsWith(".new") == false && lowerfilename.EndsWith(".fut") == false) {
            	filename = filename + ".tbl";
        	}

        	try {
            	input = new BufferedReader(new FileReader(filename));
        	} catch (java.io.IOException e) {
            	throw new RatingException(999, e.getMessage());
        	}

        	try {
            	// read the header
            	String inputLine = input.readLine();
            	// skip a leading default line
            	if (inputLine.StartsWith("default")) {
            	    inputLine = input.readLine();
            	}

            	// The header is the first line, or the second when the first begins with
            	// "default".
            	station = dllImport(inputLine);

            	// read the detail
            	int i = 0;

            	// Reading stops when the reader is no longer ready or returns a null line; i grows
            	// by one per line, so detail records are stored at 0, 1, 2 in file order.
            	while (input.ready()) {
                	inputLine = input.readLine();
                	
                	if (null == inputLine)
                	{
                    	break;
                	}
                	
                	Station_dtl detailStation = Station_dtlDataAccess.dllImport(inputLine);
                	station.setDetailRecord(i++, detailStation);
            	}
        	} catch (java.io.IOException e) {
            	throw new RatingException(999, e.getMessage());
        	}

        	try {
            	// A close failure is swallowed, so a Station that was read completely is still
            	// returned.
            	input.close();
        	} catch (java.io.IOException e) {
            	// ignore it
        	}

        	return station;
    	}

        // Record fields: accountNumber~startDate~endDate~version
        public virtual Entities.Station dllImport(System.String line)
        {
            // Example: "A1~S~E~3" gives account "A1", start "S", end "E" and version 3 via
            // Text.parseInt.
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.Station entity = new Entities.Station();
            entity.setAccountNumber(fields[0]);
            entity.setStartDate(fields[1]);
            entity.setEndDate(fields[2]);
            entity.setVersion(com.priravik.rate.util.Text.parseInt(fields[3]));
            return entity;
        }
	}
}
