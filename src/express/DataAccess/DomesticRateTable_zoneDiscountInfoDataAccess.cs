using System;
using System.Collections;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.service;
using com.ms.vjsharp;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace com.priravik.rate.express.DataAccess {
	// ------------------------------------------------------------
	// Handles loading of Domestic Rate Table
	// ------------------------------------------------------------
    public partial class DomesticRateTable_zoneDiscountInfoDataAccess {

        private DataAccessHelper helper;
        private static int MAX_NUMBER_OF_FIELDS = 2;

		// -------------
		// Constructor
		// -------------
        public DomesticRateTable_zoneDiscountInfoDataAccess(DataAccessHelper helper) {
            this.helper = null;
            this.helper = helper;
        }//end constructor

		// -------------
		// Public Methods
		// -------------
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual DomesticRateTable_zoneDiscountInfo load(string filename) {
            // define return object
            DomesticRateTable_zoneDiscountInfo retval = null;
            // setup Buffered IO
            java.io.BufferedReader input = null;
            string strFilenameLC;
			try {
				strFilenameLC = StringImpl.toLowerCase(filename);
				// The extension check is case-insensitive: names already ending in .tbl, .new or
				// .fut are opened as given, and any other name gets ".tbl" appended, so "rates"
				// opens "rates.tbl".
				if(!StringImpl.endsWith(strFilenameLC, ".tbl") && !StringImpl.endsWith(strFilenameLC,".new") && !StringImpl.endsWith(strFilenameLC, ".fut")) {
					filename = filename + ".tbl";
				}
            	input = new java.io.BufferedReader(new java.io.FileReader(filename));
			} catch (java.io.IOException e) {
				// Open failures are wrapped as RatingException code 999 with the IO message.
				throw new RatingException(999, e.getMessage());
			}//end catch
			// read line from buffered IO
			try {
				//Skip a leading "default" line and pass the first data line to handle to setup data structures
				string line = input.readLine();
				// Only a leading "default" line is skipped, and the next line is then passed to
				// handle(). An empty file gives a null line, and startsWith on null throws here.
				if (StringImpl.startsWith(line, "default")) {
					line = input.readLine();
				}
				retval = handle(line);
				//Read rest of lines but do not split them because of complexity
				java.util.ArrayList v = new java.util.ArrayList();
				// The first data line is added again so that handleMinCharge sees every data line,
				// including the one already passed to handle.
				v.add(line);
				// The loop stops when ready() reports no buffered input or readLine returns null.
				while (input.ready()) {
					line = input.readLine();
					if (line == null) {
						break;
					}
					v.add(line);
				}//end while still lines
				string[] lineArray = (string[])v.toArray(new string[0]);
				SpecialTables.handleMinCharge(retval, lineArray);
			} catch (java.io.IOException e) {
				throw new RatingException(999, e.getMessage());
			}//end catch
			// close buffered reader
			try {
				// A failure on close is ignored, since the data has already been read. The reader
				// is not closed when reading throws.
				input.close();
			} catch (java.io.IOException e) {
			}//end catch
			return retval;
        }//end load

		// -------------
		// Object Overrides
		// -------------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}

		// The first line of a zone file, ZONE~zoneNumber~minCharge...; handleMinCharge fills the
		// minimum charges.
		public virtual DomesticRateTable_zoneDiscountInfo handle(string line) {
			return dllImport(line);
		}

		// Record fields: zoneID(ZONE)~zoneNumber~minCharge... (SpecialTables.handleMinCharge reads the charges)
		public static Entities.DomesticRateTable_zoneDiscountInfo dllImport(System.String line) {
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.DomesticRateTable_zoneDiscountInfo entity = new Entities.DomesticRateTable_zoneDiscountInfo();
			entity.setZoneID(fields[0]);
			entity.setZoneNumber(com.priravik.rate.util.Text.parseLong(fields[1]));
			return entity;
		}
	}//end DomesticRateTable_zoneDiscountInfoDataAccess

}//end namespace com.priravik.rate.express.DataAccess
