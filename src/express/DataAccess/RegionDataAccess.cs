using System;
using java.io;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataAccess
{
/**
 * The RegionDataAccess class provides API level
 * load method to load the Region table entity
 * from the FILE data source.
 */
public partial class RegionDataAccess {

    private static int MAX_NUMBER_OF_FIELDS = 3;

    DataAccessHelper helper = null;

	/**
	 * @param helper
	 */
	public RegionDataAccess(DataAccessHelper helper) {
		this.helper = helper;
	}

	/**
	 *
	 * @param String
	 * @return Region
	 * @exception com.priravik.rate.RatingException
	 */
    public virtual Region load(string filename) {
        Region region = null;
        BufferedReader @in = null;

        try {
            string filenameLC = filename.ToLower();
            // A file named without one of the .tbl, .new or .fut endings, compared
            // case-insensitively, gets .tbl appended; other endings are not replaced.
            if (!filenameLC.EndsWith(".tbl", StringComparison.Ordinal) &&
                !filenameLC.EndsWith(".new", StringComparison.Ordinal) &&
                !filenameLC.EndsWith(".fut", StringComparison.Ordinal)) {
                filename = filename + ".tbl";
            }
            @in = new BufferedReader(new FileReader(filename));
        } catch (IOException e) {
            throw new com.priravik.rate.RatingException(999, e.getMessage());
        }

        try {
            // Read the header record
            string line = @in.readLine();

            // Check to see if it is from the Access tool
            if (line.StartsWith("default", StringComparison.Ordinal)) line  = @in.readLine();

            region = dllImport(line);

            // Read in the detail records
            int recordsRead = 0;
            // ready() only reports whether a read would not block, so the null check below is what
            // actually ends the loop at end of file.
            while (@in.ready()) {
                line  = @in.readLine();
                if (line == null) {
                    break;
                }
                Region_dtl  dtl = Region_dtlDataAccess.dllImport(line);
                // Detail records keep file order, indexed from zero.
                region.setDetailRecord(recordsRead++, dtl);
            }
        }
        catch ( IOException ioe ){
            throw new com.priravik.rate.RatingException(999, ioe.getMessage());
        }
        // The reader is closed only when no exception was thrown above; close failures are
        // ignored.
        try {
            @in.close();
        } catch (IOException ioe) {
        }

        return region;
    }

    // Record fields: accountNumber~startDate~endDate
    public virtual Entities.Region dllImport(System.String line) {
        System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
        Entities.Region entity = new Entities.Region();
        entity.setAccountNumber(fields[0]);
        entity.setStartDate(fields[1]);
        entity.setEndDate(fields[2]);
        return entity;
    }
}
}
