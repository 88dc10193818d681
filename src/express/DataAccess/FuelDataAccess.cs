/*
 * Reads a tilde-delimited fuel table file into a Fuel entity. load opens the file and parses the
 * first line that is not a "default" line with dllImport to set the header fields. It then passes
 * that line, together with every line after it, to SpecialTables.handleFuelDetails to fill in the
 * details. Failures to open or read the file surface as RatingException code 999.
 */
using System;
using java.util;
using java.io;
using com.priravik.rate.util;
using com.priravik.rate.service;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express;

namespace com.priravik.rate.express.DataAccess
{
	
	public partial class FuelDataAccess:System.Object
	{
		private DataAccessHelper helper;
		/// <summary>
		/// Field limit passed to Text.split when dllImport parses the header line.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 3;
		
		public FuelDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}


		public virtual Fuel load(System.String filename)
		{
			Fuel fuel = null;
			RatingException re;
			BufferedReader br = null;
			try
			{
				System.String lname = com.ms.vjsharp.lang.StringImpl.toLowerCase(filename);
				// Names ending in .tbl, .new or .fut (any case) are opened as given; anything else
				// gets .tbl appended, so "fuel" opens fuel.tbl while "fuel.NEW" stays unchanged.
				if(!(com.ms.vjsharp.lang.StringImpl.endsWith(lname, ".tbl") || com.ms.vjsharp.lang.StringImpl.endsWith(lname, ".new") || com.ms.vjsharp.lang.StringImpl.endsWith(lname, ".fut")))
					filename = filename + ".tbl";
				br = new BufferedReader(new FileReader(filename));
			}
			catch (IOException ioe)
			{
				re = new RatingException(999, ioe.getMessage());
				throw re;
			}
			
			try
			{
				System.String line = br.readLine();
				// Only one leading line starting with "default" is skipped; the line after it
				// becomes the header.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(line, "default"))
					line = br.readLine();
				fuel = dllImport(line);

				ArrayList rows = new ArrayList();
				// The header line stays in rows, so handleFuelDetails receives it as the first
				// element.
				rows.add(line);

				// Reading stops as soon as ready() is false or readLine returns null.
				while (br.ready())
				{
					line = br.readLine();
					if (line == null)
						break;
					rows.add(line);
				}

				SpecialTables.handleFuelDetails(fuel, (System.String[]) rows.toArray(new System.String[0]));
			}
			catch (IOException ioex)
			{
				re = new RatingException(999, ioex.getMessage());
				throw re;
			}

			// A failure while closing is ignored; the parsed entity is still returned.
			try
			{
				br.close();
			}
			catch (IOException)
			{
			}
			return fuel;
		}

		// Record fields: accountNumber~startDate~endDate
		public virtual Entities.Fuel dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Fuel entity = new Entities.Fuel();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			return entity;
		}
	}
}
