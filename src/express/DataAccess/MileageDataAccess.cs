/*
 * Loads a mileage table from a text file: the first record becomes the Mileage header through
 * dllImport, and each later line becomes a detail record parsed by Mileage_dtlDataAccess.
 */
using System;
using java.io;
using com.priravik.rate.express.Entities;
using com.priravik.rate.logging;
using com.priravik.rate.service;
using com.priravik.rate.util;

namespace com.priravik.rate.express.DataAccess
{
	public class MileageDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 3;

		public MileageDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		public virtual Mileage load(string filename)
		{
			Mileage rv = null;
			BufferedReader @in = null;
			string input;
			
			// Read in the file.
			try
			{
				input = filename.ToLower();
				// The extension test uses a lowercased copy but opens the original name, so
				// "MILEAGE" opens "MILEAGE.tbl" and "x.NEW" is opened as is.
				if (!input.EndsWith(".tbl", StringComparison.Ordinal) &&
					!input.EndsWith(".new", StringComparison.Ordinal) &&
					!input.EndsWith(".fut", StringComparison.Ordinal))
				{
					filename = filename + ".tbl";
				}
				@in = new BufferedReader(new FileReader(filename));
			} catch (IOException ioe)
			{
				// Open failures are rethrown as rating error 999 carrying the I/O message.
				throw new RatingException(999, ioe.getMessage());
			}
			try
			{
				input = @in.readLine();
				//This is the default record, so we don't need to do anything with it.
				if (input.StartsWith("default", StringComparison.Ordinal))
				{
					input = @in.readLine();
				}
				rv = dllImport(input);
				// Details are stored by position from 0, so the line after the header becomes
				// detail 0.
				int line = 0;
				while (@in.ready())
				{
					input = @in.readLine();
					if (input == null)
					{
						break;
					}
					Mileage_dtl mileageDetail = Mileage_dtlDataAccess.dllImport(input);
					rv.setDetailRecord(line++, mileageDetail);
				}
			} catch (IOException ioe)
			{
				throw new RatingException(999, ioe.getMessage());
			}
			
			// Errors while closing are ignored once the table has been read.
			try 
			{
				if ( @in != null )
					@in.close();
			} catch ( IOException ) {}

			return (rv);
		}

		// Record fields: accountNumber~startDate~endDate
		public virtual Entities.Mileage dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Mileage entity = new Entities.Mileage();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			return entity;
		}
	}
}
