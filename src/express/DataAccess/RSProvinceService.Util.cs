/*
 * Reads a tilde-delimited rating table file into one RSProvinceService record with its detail
 * records attached. load opens the file and passes the header line to dllImport, which builds the
 * parent entity from account number, start date and end date. It then hands each later line to
 * RSProvinceService_dtlDataAccess.dllImport and stores each result by its position. A failure to
 * open or read the file becomes a RatingException with code 999.
 */
using com.priravik.rate.express.Entities;

using RatingException = com.priravik.rate.RatingException;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
	
	public partial class RSProvinceServiceDataAccess {
        private DataAccessHelper helper;
        private static int MAX_NUMBER_OF_FIELDS = 3;

        public RSProvinceServiceDataAccess(DataAccessHelper helper)
        {
            this.helper = null;
            this.helper = helper;
            return ;
        }
		
		public virtual RSProvinceService load(System.String filename) {
			RSProvinceService rec = null;
			java.io.BufferedReader input = null;
			System.String lcFilename = filename.ToLower();
			// Names ending in .tbl, .new or .fut, in any case, are used as given. Any other name
			// gets .tbl appended, so "prov" opens "prov.tbl" while "prov.NEW" opens unchanged.
			if (!lcFilename.EndsWith(".tbl") && !lcFilename.EndsWith(".new") && !lcFilename.EndsWith(".fut"))
				filename = filename + ".tbl";
			try {
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException e) {
				throw new RatingException(999, e.getMessage());
			}
			try {
				System.String line = input.readLine();
				// A first line starting with "default" is skipped, so the parent record comes from
				// the line after it.
				if (line.StartsWith("default"))
					line = input.readLine();
				rec = dllImport(line);
				int i = 0;
				while (input.ready()) {
					line = input.readLine();
					if (line == null)
						break;
					RSProvinceService_dtl detail = RSProvinceService_dtlDataAccess.dllImport(line);
					// Detail records are stored at indexes 0, 1, 2 and so on, in file order.
					rec.setDetailRecord((i++), detail);
				}
			}
			catch (java.io.IOException e) {
				throw new RatingException(999, e.getMessage());
			}
			try {
				input.close();
			}
			catch (java.io.IOException e) {
			}
			return rec;
		}

		// Record fields: accountNumber~startDate~endDate
		public virtual Entities.RSProvinceService dllImport(System.String line) {
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.RSProvinceService entity = new Entities.RSProvinceService();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			return entity;
		}
	}
}
