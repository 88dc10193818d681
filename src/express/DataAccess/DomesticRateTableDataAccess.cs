namespace com.priravik.rate.express.DataAccess {
	using System;
	using java.io;
	using java.util;
	using com.priravik.rate;
	using com.priravik.rate.express.Entities;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	
	//---------------------------------------------------------------
	public partial class DomesticRateTableDataAccess
	{
		
		//---------------------------------------------------------------
		private com.priravik.rate.service.DataAccessHelper helper;
		/// <summary>
		/// dllImport pads each record to this many fields.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 90;
		
		
		//---------------------------------------------------------------
		/// <summary> Constructs a new DomesticRateTableDataAccess object.</summary>
		/// <param name="helper">The default data access helper
		/// </param>
		//---------------------------------------------------------------
		public DomesticRateTableDataAccess(com.priravik.rate.service.DataAccessHelper helper):base()
		{
			this.helper = null;
			this.helper = helper;
		}
		
		
		/// <summary> Loads a domestic rate table from a file.</summary>
		/// <param name="filename">the rate table data file to open
		/// </param>
		/// <returns> a fully populated domestic rate table object
		/// </returns>
		/// <throws>  RatingException is thrown if there were any errors </throws>
		//---------------------------------------------------------------
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual DomesticRateTable load(System.String filename)
		{
			// Stays null if dllImport returns no table for the header.
			DomesticRateTable drt = null;
			java.io.BufferedReader input = null;
			try
			{
				//
				// Add .tbl extension if not present
				//
				System.String lcName = StringImpl.toLowerCase(filename);
				// Uses the same extension rule as CustomerDataAccess.load, so "rates" opens
				// "rates.tbl".
				if (!StringImpl.endsWith(lcName, ".tbl") && !StringImpl.endsWith(lcName, ".new") && !StringImpl.endsWith(lcName, ".fut"))
					filename = new java.lang.StringBuffer().append(filename).append(".tbl").ToString();
				
				//
				// Open buffer file
				//
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			
			try
			{
				//
				// Read header line
				//
				System.String line = input.readLine();
				// Skips one "default" line so that the header is the first data line.
				if (StringImpl.startsWith(line, "default"))
					line = input.readLine();
				
				// The header is parsed for the table itself and is also passed on as the first
				// detail line.
				drt = dllImport(line);
				
				java.util.ArrayList list = new java.util.ArrayList();
				// The header goes first so that handleDomRateTableDetails receives every line from
				// the header onward, in file order.
				list.add(line);
				// ready() only reports whether buffered input is available. The null check below
				// ends the loop at end of file.
				while (input.ready())
				{
					line = input.readLine();
					if (line == null)
					{
						break;
					}
					list.add(line);
				}
				// Detail lines are handed over as a whole array after reading, so this runs once
				// per file.
				SpecialTables.handleDomRateTableDetails(drt, (System.String[]) list.toArray(new System.String[0]));
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			
			try
			{
				//
				// then close the file
				//
				input.close();
			}
			catch (java.io.IOException e)
			{
				// A close failure is ignored because the table is already built.
				;
			}
			return drt;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: serviceType~serviceType2~primaryRatescale~hvywtRatescale~startDate~endDate~accountNumber~... (the detail row; only dates and account are read here)
		public virtual Entities.DomesticRateTable dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.DomesticRateTable entity = new Entities.DomesticRateTable();
			entity.setStartDate(fields[4]);
			entity.setEndDate(fields[5]);
			entity.setAccountNumber(fields[6]);
			return entity;
		}
	}
}
