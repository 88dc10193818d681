/*
 * Loads a rate-matrix table file into an Rsmatrix entity. load settles the file name, opens it,
 * and parses the header line through dllImport. It then collects the header and every later line
 * and passes them, along with the entity, to SpecialTables.handleRsmatrixDetails before returning
 * that entity. I/O failures during open or read surface as RatingException code 999.
 */
using System;
using System.Collections;
using System.IO;
namespace com.priravik.rate.express.DataAccess {
	public partial class RsmatrixDataAccess {
		private com.priravik.rate.service.DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 11;
		public RsmatrixDataAccess(com.priravik.rate.service.DataAccessHelper helper)  {
			this.helper = helper;
		}
		public virtual com.priravik.rate.express.Entities.Rsmatrix load(String filename) {
			com.priravik.rate.express.Entities.Rsmatrix Entity = null;
			StreamReader input = null;
			String ftLower;
			
			String line;
			ArrayList lines = new ArrayList();
			
			try {
				ftLower = filename.ToLower();
				// The extension check ignores case and keeps the name as given, so "rates.NEW"
				// opens unchanged. Any other name gets ".tbl" appended: "rates" becomes
				// "rates.tbl" and "rates.txt" becomes "rates.txt.tbl".
				if (!(ftLower.EndsWith(".tbl") || ftLower.EndsWith(".new") || ftLower.EndsWith(".fut"))) filename = filename + ".tbl";
				// A missing file throws FileNotFoundException, which is an IOException subclass,
				// so it is also turned into RatingException 999.
				input = new StreamReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
			}
			catch (IOException e) {
				throw new com.priravik.rate.RatingException(999, e.Message);
			}
			
			try {
				line = input.ReadLine();
				// A leading line starting with "default" is skipped, so the header is taken from
				// the next line. An empty file leaves line null and throws a NullReferenceException
				// here, not a RatingException.
				if (line.StartsWith("default")) line = input.ReadLine();
				Entity = dllImport(line);
				// The header line is also the first element handed to the details handler. A
				// skipped "default" line is not included.
				lines.Add(line);
				// Peek returns -1 at end of stream. The null check still guards the ReadLine
				// inside the loop.
				while (input.Peek() != -1) { 
					line = input.ReadLine();
					if (line == null) break;
					lines.Add(line);
				}
				com.priravik.rate.express.Entities.Rsmatrix myEntity = Entity;
				
				ArrayList myCollection = lines;
				SpecialTables.handleRsmatrixDetails(myEntity, (String[]) myCollection.ToArray(typeof(String)));
			}
			catch (IOException x) {
				throw new com.priravik.rate.RatingException(999, x.Message);
			}
			
			try {
				input.Close();
			}
			catch (IOException) {
			}
			
			return Entity;
			
		}

		// Record fields: accountNumber~startDate~endDate~serviceFlags~_200Unknown~_050Unknown~currencyCode~gsaFlag~shipMinimum~purpleMinimum~hwtFlag
		public virtual Entities.Rsmatrix dllImport(System.String line) {
			// Splits on '~' into at most 11 pieces and maps them by position. The five numeric
			// fields go through Text.parseInt, and the two flag fields keep only their first
			// character.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Rsmatrix entity = new Entities.Rsmatrix();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			entity.setServiceFlags(fields[3]);
			entity.set_200Unknown(com.priravik.rate.util.Text.parseInt(fields[4]));
			entity.set_050Unknown(com.priravik.rate.util.Text.parseInt(fields[5]));
			entity.setCurrencyCode(fields[6]);
			entity.setGsaFlag(com.priravik.rate.util.Text.getFirstChar(fields[7]));
			entity.setShipMinimum(com.priravik.rate.util.Text.parseInt(fields[8]));
			entity.setPurpleMinimum(com.priravik.rate.util.Text.parseInt(fields[9]));
			entity.setHwtFlag(com.priravik.rate.util.Text.getFirstChar(fields[10]));
			return entity;
		}
	}
}
