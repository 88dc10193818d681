/*
 * Reads a postal-code table file into one PostalCode entity. The file name gets a table extension
 * if it lacks one, and a leading line starting with "default" is skipped. The next line becomes
 * the master record through loadRecord, and every later line becomes a detail record through
 * PostalCode_dtlDataAccess.load.
 */
using System;
using System.IO;

using com.priravik.rate.service;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.DataAccess
{
	public partial class PostalCodeDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 6;
		
		
		public PostalCodeDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		public virtual PostalCode load(System.String filename)
		{
			PostalCode postalCode = null;
			System.IO.StreamReader br = null;



			//Table file names end in .tbl, .new or .fut.
			//A name without one of these extensions gets .tbl appended.
			try
			{
				String lowerName = filename.ToLower();
				// The test runs on a lower-cased copy, so "rates.NEW" is kept as given while
				// "rates" becomes "rates.tbl".
				if (!(lowerName.EndsWith(".tbl") || lowerName.EndsWith(".new") || lowerName.EndsWith(".fut")))
					filename += ".tbl";

				br = new StreamReader(filename);
			}
			catch (System.IO.IOException e)
			{
				throw new RatingException(999, e.Message);
			}
			
			try
			{
				System.String line = br.ReadLine();
				
				//first line is header
				if (line.StartsWith("default"))
					line = br.ReadLine();
				
				// The master is the first line after the header; if the file's first line does not
				// start with "default", that first line itself is parsed as the master.
				postalCode = this.loadRecord(line);
				int index = 0;
				while (!br.EndOfStream)
				{
					line = br.ReadLine();
					if (line == null)
					{
						break;
					}
					PostalCode_dtl d = PostalCode_dtlDataAccess.load(line);
					// Detail indexes count up from 0 in file order, so the first line after the
					// master goes to index 0 and the third to index 2.
					postalCode.setDetailRecord(index++, d);
				}
			}
			catch (System.IO.IOException e)
			{
				throw new RatingException(999, e.Message);
			}
			try
			{
				br.Close();
			}
			catch (System.IO.IOException)
			{
			}
			
			return postalCode;
		}

		// Record fields: startDate~endDate~accountNumber~cpWeightLimit~cpkWeightTypeLbKg~ratingCurrency
		public virtual Entities.PostalCode loadRecord(System.String line)
		{
			// The split keeps at most six fields; the count field is parsed as a long, and only
			// the first character of the weight-type field is kept.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.PostalCode entity = new Entities.PostalCode();
			entity.setStartDate(fields[0]);
			entity.setEndDate(fields[1]);
			entity.setAccountNumber(fields[2]);
			entity.setCpWeightLimit(com.priravik.rate.util.Text.parseLong(fields[3]));
			entity.setCpkWeightTypeLbKg(com.priravik.rate.util.Text.getFirstChar(fields[4]));
			entity.setRatingCurrency(fields[5]);
			return entity;
		}
	}
}
