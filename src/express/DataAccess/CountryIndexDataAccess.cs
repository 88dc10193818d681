/*
 * Reads a tilde-separated country index table file into a CountryIndex. The first data line
 * becomes the header through dllImport, and each following line is parsed by
 * CountryIndex_dtlDataAccess.dllImport and stored as a detail record in file order. Failures to
 * open or read the file are rethrown as RatingException with code 999.
 */
using com.priravik.rate.express.Entities;
using CountryIndex = com.priravik.rate.express.Entities.CountryIndex;
using CountryIndex_dtl = com.priravik.rate.express.Entities.CountryIndex_dtl;
namespace com.priravik.rate.express.DataAccess
{
	
	
	public partial class CountryIndexDataAccess
	{
		
		private com.priravik.rate.service.DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS = 7;
		
		public CountryIndexDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual CountryIndex load(string filename)
		{
			CountryIndex theObject = null;
			java.io.BufferedReader f = null;
			string lowerCaseFilename;
			java.io.IOException e;
			string line;
			int index;
			CountryIndex_dtl ctryIndx_dtl;
			java.io.IOException ie;
			try
			{
				lowerCaseFilename = com.ms.vjsharp.lang.StringImpl.toLowerCase(filename);
				// The extension check is case-insensitive. A name not ending in .tbl, .new or .fut
				// gets .tbl appended: "ctry" becomes "ctry.tbl", while "CTRY.NEW" is opened
				// unchanged.
				if (!com.ms.vjsharp.lang.StringImpl.endsWith(lowerCaseFilename, ".tbl") && !com.ms.vjsharp.lang.StringImpl.endsWith(lowerCaseFilename, ".new") && !com.ms.vjsharp.lang.StringImpl.endsWith(lowerCaseFilename, ".fut"))
					filename = new java.lang.StringBuffer().append(filename).append(".tbl").ToString();
				f = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException ioe1)
			{
				e = ioe1;
				throw new RatingException(999, e.getMessage());
			}
			try
			{
				line = f.readLine();
				// A first line beginning with "default" is skipped once, so the header is then
				// taken from the second line.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(line, "default"))
					line = f.readLine();
				theObject = dllImport(line);
				index = 0;
				// Reading stops when the reader is no longer ready or readLine returns null.
				// Detail indexes start at 0, so the third line after the header is stored at index
				// 2.
				while (f.ready())
				{
					line = f.readLine();
					if (line == null)
					{
						break;
					}
					ctryIndx_dtl = CountryIndex_dtlDataAccess.dllImport(line);
					theObject.setDetailRecord(index++, ctryIndx_dtl);
				}
			}
			catch (java.io.IOException ioe3)
			{
				ie = ioe3;
				throw new RatingException(999, ie.getMessage());
			}
			try
			{
				// An error while closing is swallowed, so a fully read table is still returned.
				f.close();
			}
			catch (java.io.IOException)
			{
			}
			return theObject;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public  override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: startDate~endDate~accountNumber~nUnknown~cpkWeightLimit~cpkWeightTypeLbKg~ratingCurrency
		public virtual Entities.CountryIndex dllImport(System.String line)
		{
			// Splits into at most seven fields in the order startDate, endDate, accountNumber,
			// nUnknown, cpkWeightLimit, cpkWeightTypeLbKg, ratingCurrency. Fields 3 and 5 keep
			// only their first character, and field 4 is parsed as an int.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.CountryIndex entity = new Entities.CountryIndex();
			entity.setStartDate(fields[0]);
			entity.setEndDate(fields[1]);
			entity.setAccountNumber(fields[2]);
			entity.setNUnknown(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setCpkWeightLimit(com.priravik.rate.util.Text.parseInt(fields[4]));
			entity.setCpkWeightTypeLbKg(com.priravik.rate.util.Text.getFirstChar(fields[5]));
			entity.setRatingCurrency(fields[6]);
			return entity;
		}
	}
}
