/*
 * Reads a surcharge table from a text file. load opens the file and turns the first record line
 * into a Surcharge via dllImport. It then hands that entity and every record line to
 * SpecialTables.handleSurchargeDetails. dllImport splits a record on '~' into account number,
 * start and end dates, product flags and a contracted indicator. Read failures in load become
 * RatingException code 999.
 */
using System;
using System.Collections;

using com.priravik.rate.express;

namespace com.priravik.rate.express.DataAccess
{
	
	using RatingException = com.priravik.rate.RatingException;
	using Surcharge = com.priravik.rate.express.Entities.Surcharge;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	public partial class SurchargeDataAccess
	{
		private DataAccessHelper helper;
		
		private static int MAX_NUMBER_OF_FIELDS = 5;
		

		public SurchargeDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		/// <exception cref="RatingException ">RatingException</exception>
		public virtual Surcharge load(System.String filename)
		{
			Surcharge surcharge = null;
			System.IO.TextReader br = null;
			
			try
			{
				// Only a lower-cased copy is tested, so "X.TBL" keeps its name unchanged, while
				// "prices" is opened as "prices.tbl".
				System.String fname = filename.ToLower();
				if (!fname.EndsWith(".tbl") && !fname.EndsWith(".new") && !fname.EndsWith(".fut"))
					filename += ".tbl";
                br = new System.IO.StreamReader(filename);
			}
            catch (System.IO.IOException e)
			{
                throw new RatingException(999, e.Message);
			}
			
			try
			{
				System.String line = br.ReadLine();
				
				
				// skip "Default" line if exists
				if (line.StartsWith("default"))
					line = br.ReadLine();
				
				// The first record line fills the entity here and is also the first element of the
				// array handed on below.
				surcharge = dllImport(line);
				
				ArrayList vec = new ArrayList();
				vec.Add(line);
				
				while (br.Peek() >= 0)
				{
					line = br.ReadLine();
					if (line == null)
						break;
					vec.Add(line);
				}
				// The surcharge built from the first line is passed together with all record
				// lines, including that first one again.
				SpecialTables.handleSurchargeDetails(surcharge, (System.String[]) vec.ToArray(typeof (System.String)));
			}
			catch (System.IO.IOException e)
			{
				throw new RatingException(999, e.Message);
			}
			
			try
			{
				// A failure while closing is ignored, so the surcharge already loaded is still
				// returned.
				br.Close();
			}
			catch (System.IO.IOException e)
			{
			}
			
			return surcharge;
		}

		// Record fields: accountNumber~startDate~endDate~productFlags~matContractedInd
		public virtual Entities.Surcharge dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Surcharge entity = new Entities.Surcharge();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			entity.setProductFlags(fields[3]);
			entity.setMatContractedInd(com.priravik.rate.util.Text.getFirstChar(fields[4]));
			return entity;
		}
    }
}
