using System;
namespace com.priravik.rate.express.DataAccess
{
	using com.priravik.rate.service;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	using RatingException = com.priravik.rate.RatingException;
	using Logger = com.priravik.rate.logging.Logger;
	using ProvinceServiceTable = com.priravik.rate.express.Entities.ProvinceServiceTable;
	using ProvinceServiceTable_dtl = com.priravik.rate.express.Entities.ProvinceServiceTable_dtl;
	
	/// <summary> Load routines for ProvinceServiceTable entities. The load function
	/// takes a path to a filename as an argument, reads the file specified
	/// at that path and closes the file before returning.
	/// </summary>
	public partial class ProvinceServiceTableDataAccess
	{
		private DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS = 3;
		
		public ProvinceServiceTableDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
			return ;
		}
		
		/// <summary>
		/// A name without a .tbl, .new or .fut suffix (any letter case) gets ".tbl" added, so
		/// "zones" opens "zones.tbl".
		/// </summary>
		public virtual ProvinceServiceTable load(System.String filename)
		{
			ProvinceServiceTable header = null;
			System.IO.StreamReader input = null;
			
			// append the standard extension if none is given
			try
			{
				System.String lowerName = filename.ToLower();
				if (!lowerName.EndsWith(".tbl") && !lowerName.EndsWith(".new") && !lowerName.EndsWith(".fut"))
					filename = filename + ".tbl";
				input = new System.IO.StreamReader(filename);
			}
			catch (System.IO.IOException ioe)
			{
				// Any IOException from opening the file is rethrown as RatingException 999,
				// carrying only the message.
				throw new RatingException(999, ioe.Message);
			}
			try
			{
				// read the header file
				System.String line = input.ReadLine();
				// A first line starting with "default" is skipped, and the next line is read as
				// the header instead.
				if (line.StartsWith("default"))
					line = input.ReadLine();
				header = dllImport(line);
				// now read table details
				int i = 0;
				// Each line after the header becomes a detail record at the next index, counting
				// from 0.
				while (input.Peek() >= 0)
				{
					line = input.ReadLine();
					if (line == null)
					{
						break;
					}
					ProvinceServiceTable_dtl dtl = ProvinceServiceTable_dtlDataAccess.dllImport(line);
					header.setDetailRecord(i++, dtl);
				}
			}
			catch (System.IO.IOException ioe)
			{
				throw new RatingException(999, ioe.Message);
			}
			// close the streamreader
			try
			{
				// An IOException on close is ignored, so a header that has already been read is
				// still returned.
				input.Close();
			}
			catch (System.IO.IOException ioe)
			{
				// do nothing
			}
			return header;
		}

		// Record fields: accountNumber~startDate~endDate
		public virtual Entities.ProvinceServiceTable dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.ProvinceServiceTable entity = new Entities.ProvinceServiceTable();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			return entity;
		}
	}
}
