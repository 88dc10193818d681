using System;
namespace com.priravik.rate.express.DataAccess
{
	using com.priravik.rate.service;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	using RatingException = com.priravik.rate.RatingException;
	using Logger = com.priravik.rate.logging.Logger;
	using LacCurCntryLoc = com.priravik.rate.express.Entities.LacCurCntryLoc;
	using LacCurCntryLoc_dtl = com.priravik.rate.express.Entities.LacCurCntryLoc_dtl;
	
	/// <summary> Load routines for LacCurCntryLoc entities. The load function
	/// takes a path to a filename as an argument, reads the file specified
	/// at that path and closes the file before returning.
	/// </summary>
	public partial class LacCurCntryLocDataAccess
	{
		
		private DataAccessHelper helper;
		
		public LacCurCntryLocDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
			return ;
		}
		
		/// <summary>
		/// Same layout as the other table loaders: fix up the extension, skip a leading "default"
		/// line, read one header, then detail lines in file order.
		/// </summary>
		public virtual LacCurCntryLoc load(System.String filename)
		{
			LacCurCntryLoc header = null;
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
				throw new RatingException(999, ioe.Message);
			}
			try
			{
				// read the header file
				System.String line = input.ReadLine();
				// An empty file makes line null here, so StartsWith throws instead of returning a
				// RatingException.
				if (line.StartsWith("default"))
					line = input.ReadLine();
				header = dllImport(line);
				// now read table details
				int i = 0;
				while (input.Peek() >= 0)
				{
					line = input.ReadLine();
					if (line == null)
					{
						break;
					}
					LacCurCntryLoc_dtl dtl = LacCurCntryLoc_dtlDataAccess.dllImport(line);
					// The detail index follows line order, so a blank line in the file still takes
					// up an index.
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
				input.Close();
			}
			catch (System.IO.IOException ioe)
			{
				// do nothing
			}
			return header;
		}

		// Record fields: no header fields; each later line is a LacCurCntryLoc_dtl record
		public virtual Entities.LacCurCntryLoc dllImport(System.String line)
		{
			Entities.LacCurCntryLoc entity = new Entities.LacCurCntryLoc();
			return entity;
		}
	}
}
