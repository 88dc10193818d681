/*
 * Loads a band postal table from a text file into one BandPostal entity. load adds a ".tbl"
 * extension unless the name already has one of the accepted extensions, and skips a leading
 * "default" record. It parses the first remaining record through handleFields, then passes that
 * record and every later one to SpecialTables.handleEarlyBirdRateTableDetails to fill in the
 * entity. Errors while opening or reading become RatingException 999, and an error on close is
 * ignored.
 */
using System;

namespace com.priravik.rate.express.DataAccess
{
	public partial class BandPostalDataAccess
	{
		private service.DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS = 3;
		//constructors
		public BandPostalDataAccess(service.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		//methods
		/// <exception cref="com.priravik.rate.RatingException">com.priravik.rate.RatingException</exception>
		public virtual com.priravik.rate.express.Entities.BandPostal load(System.String filename)
		{
			com.priravik.rate.express.Entities.BandPostal data = null;
			java.io.BufferedReader reader = null;
			try
			{
				System.String lowerName = com.ms.vjsharp.lang.StringImpl.toLowerCase(filename);
				// The name is lowercased only for the extension check, so "RATES.TBL" is kept
				// unchanged while "rates" becomes "rates.tbl".
				if ((!(com.ms.vjsharp.lang.StringImpl.endsWith(lowerName, ".tbl"))) && (!(com.ms.vjsharp.lang.StringImpl.endsWith(lowerName, ".new"))) && (!(com.ms.vjsharp.lang.StringImpl.endsWith(lowerName, ".fut"))))
					filename = new System.Text.StringBuilder().Append(filename).Append(".tbl").ToString();
				reader = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			try
			{
				System.String record = reader.readLine();
				if (record.StartsWith("default"))
				{
					// throw away the 'default' record
					record = reader.readLine();
				}
				// The header record is also the first entry of collector, so the detail handler
				// receives every non-default line, header included.
				data = handleFields(record);
				java.util.ArrayList collector = new java.util.ArrayList();
				collector.add(record);
				// Reading stops at the first of two signals: ready() reporting no more buffered
				// input, or readLine returning null.
				while (reader.ready())
				{
					record = reader.readLine();
					if (record == null)
					{
						// EOF
						break;
					}
					else
					{
						collector.add(record);
					}
				}
				SpecialTables.handleEarlyBirdRateTableDetails(data, (System.String[])collector.toArray(new System.String[0]));
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			try
			{
				reader.close();
			}
			catch (java.io.IOException)
			{
			}
			return data;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: startDate~endDate~accountNumber
		public virtual Entities.BandPostal handleFields(System.String line)
		{
			// The split is capped at MAX_NUMBER_OF_FIELDS pieces, and the three indexed reads
			// below need all three to be present, or the array index fails.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.BandPostal entity = new Entities.BandPostal();
			entity.setStartDate(fields[0]);
			entity.setEndDate(fields[1]);
			entity.setAccountNumber(fields[2]);
			return entity;
		}
	}
}
