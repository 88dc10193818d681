using System;
using java.io;
namespace com.priravik.rate.express.DataAccess
{
	/// <summary> Accesses InternationalCurrencyCountryTable file - load method reads the file in.
	/// 
	/// 
	/// Created: 5/28/2002
	/// </summary>
	public partial class EuroConvDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		public EuroConvDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		/// <summary> Reads in the InternationalCurrencyCountryTable from a file and
		/// returns the table.
		/// 
		/// </summary>
		/// <postcondition> table is returned with all items
		/// the that file contained.</postcondition>
		/// <returns> loads and returns the InternationalCurrencyCountryTable.
		/// </returns>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.express.Entities.EuroConv load(System.String filename)
		{
			com.priravik.rate.express.Entities.EuroConv euroConv = null;
			BufferedReader fin= null;
			{
				/* Exceptions are handled as RatingException occurrences, so
				need to convert the IOExceptions produced by reading from this file as part of this loading process.
				Needs to be done for each file-reading statement.
				*/
				
				try
				{
					// A name without one of the accepted endings gets ".tbl" appended, so "rates"
					// opens "rates.tbl" while "rates.new" and "RATES.FUT" are opened unchanged;
					// the check is case-insensitive but the appended name keeps its original case.
					System.String lowerName = filename.ToLower();
					if (!lowerName.EndsWith(".tbl") && !lowerName.EndsWith(".new") && !lowerName.EndsWith(".fut"))
						filename = new System.Text.StringBuilder(filename).Append(".tbl").ToString();
					fin = new BufferedReader(new FileReader(filename));
				}
				catch (java.io.IOException e)
				{
					// An open failure surfaces as RatingException 999 carrying the IOException
					// message, so callers only ever catch RatingException.
					throw new com.priravik.rate.RatingException(999, e.getMessage());
				}
				
				try
				{
					// The first line may be a "default" marker; it is skipped so the header row
					// that follows is parsed as the table itself. An empty file yields a null line
					// here, so StartsWith throws rather than returning an empty table.
					System.String line = fin.readLine();
					if (line.StartsWith("default", StringComparison.Ordinal))
						line = fin.readLine();
					
					// The header line builds the table; every later line becomes a detail record
					// indexed from 0 in file order.
					euroConv = dllImport(line);
					int numberOfRecords = 0;

					// The null check below is still needed because ready() can report true before
					// a final readLine that returns null.
					while (fin.ready()) // ready() returns false at the end of the file
					{
						//get next row
						line = fin.readLine();
						
						//check for the end of the file
						if (line == null)
						{
							//if at the end, break from while loop
							break;
						}
						else
						{
							//valid row, so add it to the tablestructure
							com.priravik.rate.express.Entities.EuroConv_dtl detailRecord = com.priravik.rate.express.DataAccess.EuroConv_dtlDataAccess.dllImport(line);
							euroConv.setDetailRecord(numberOfRecords++, detailRecord);
						}
					}
					
				}
				catch (java.io.IOException e)
				{
					// A read failure leaves the reader open, since the close below is only reached
					// on success.
					throw new com.priravik.rate.RatingException(999, e.getMessage());
				}
				
				try
				{
					// A failure on close is ignored because the table is already fully built.
					fin.close();
				}
				catch (java.io.IOException)
				{
					//OK
				}
			}
			
			return euroConv;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Runs the runtime's clone check before the shallow copy, so a type that does not
            // permit cloning fails here.
            com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

		// Record fields: no header fields; each later line is a EuroConv_dtl record
		public virtual Entities.EuroConv dllImport(System.String line)
		{
			Entities.EuroConv entity = new Entities.EuroConv();
			return entity;
		}
	}
}
