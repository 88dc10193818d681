/*
 * Reads a tilde-delimited table file into a PriravikLocationIdServiceTable. load fixes up the file
 * name and opens it. It skips one optional leading "default" line and turns the next line into the
 * header entity through dllImport. Each later line becomes a detail record through the detail
 * data-access class, stored by position. I/O failures while opening or reading surface as
 * RatingException code 999.
 */
using System;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{

	public partial class PriravikLocationIdServiceTableDataAccess{
		private DataAccessHelper helper = null;
		static private int MAX_NUMBER_OF_FIELDS;

		/**
		 * DOCUMENTME
		 * @param helper DOCUMENTME
		 * @roseuid 370C91FD0053
		 */
		public PriravikLocationIdServiceTableDataAccess(DataAccessHelper helper) {
			this.helper = helper;
		}

		/**
		 * DOCUMENTME
		 * @param filename DOCUMENTME
		 * @return PriravikLocationIdServiceTable
		 * @throws com.priravik.rate.RatingException DOCUMENTME
		 * @roseuid 370C91FD0063
		 */
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual PriravikLocationIdServiceTable load(String filename){
			PriravikLocationIdServiceTable table = null;
			java.io.BufferedReader reader = null;

			try {
				// The lower-cased copy is used only for the extension test, so the opened name
				// keeps its case: "Acct" becomes "Acct.tbl", while "acct.NEW" and "x.fut" are
				// opened as given.
				String fname = com.ms.vjsharp.lang.StringImpl.toLowerCase(filename);
				if (!com.ms.vjsharp.lang.StringImpl.endsWith(fname, ".tbl") && !com.ms.vjsharp.lang.StringImpl.endsWith(fname, ".new") && !com.ms.vjsharp.lang.StringImpl.endsWith(fname, ".fut"))
					filename = (new java.lang.StringBuffer(filename)).append(".tbl").ToString();
				reader = new java.io.BufferedReader(new java.io.FileReader(filename));


			}
			catch(java.io.IOException e){
				// A missing or unreadable file ends up here as an IOException and is rethrown as
				// RatingException 999 carrying the I/O message.
				throw new RatingException(999, e.getMessage());
			}

			try{
				String line = reader.readLine();
				// Only one leading line starting with "default" is skipped; the line after it must
				// be the header record.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(line, "default")) line = reader.readLine();
				table = dllImport(line);
				int i = 0;
				// Detail records are stored at indexes 0, 1, 2 and so on in file order; a null
				// line ends the loop even if ready() still reported data.
				while (reader.ready()){
					line = reader.readLine();
					if (line == null) break;
					PriravikLocationIdServiceTable_dtl entity = PriravikLocationIdServiceTable_dtlDataAccess.dllImport(line);
					table.setDetailRecord(i++, entity);
				}
			}
			catch(java.io.IOException e){
				throw new RatingException(999, e.getMessage());
			}

			// A failure while closing is ignored because the table has already been fully built.
			try{
				reader.close();
			}
			catch(java.io.IOException ioe){}

			return table;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
            return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: accountNumber~startDate~endDate
		public virtual Entities.PriravikLocationIdServiceTable dllImport(System.String line)
		{
			// Fields are taken by position after splitting on '~': index 0 is the account number,
			// 1 the start date and 2 the end date, all kept as the strings read.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.PriravikLocationIdServiceTable entity = new Entities.PriravikLocationIdServiceTable();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			return entity;
		}
	}
}
