namespace com.priravik.rate.express.DataAccess
{

using IntlRateTable = com.priravik.rate.express.Entities.IntlRateTable;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using BufferedReader = java.io.BufferedReader;
using FileReader = java.io.FileReader;
using IOException = java.io.IOException;
using ArrayList = java.util.ArrayList;

public partial class IntlRateTableDataAccess
{
	private static int MAX_NUMBER_OF_FIELDS;

	public IntlRateTableDataAccess(DataAccessHelper helper)
	{
	}

	/// <summary>
	/// Loads a rate table file; a name without a .tbl, .new or .fut extension, compared
	/// case-insensitively, gets ".tbl" appended.
	/// </summary>
	public virtual IntlRateTable load(string filename)
	{
		IntlRateTable returnTable = null;
		BufferedReader bReader = null;
		string toLowerFileName = filename.ToLower();

		if (!toLowerFileName.EndsWith(".tbl") && !toLowerFileName.EndsWith(".new") 
			&& !toLowerFileName.EndsWith(".fut"))
		{
			filename = filename + ".tbl";
		}

		try
		{
			bReader = new BufferedReader(new FileReader(filename));
		}
		catch (IOException fioe)
		{
			throw new RatingException(999, fioe.Message);
		}
		try
		{
			// The first line, or the second one when the first starts with "default", is the
			// header passed to dllImport; every later line is a detail record.
			string line = bReader.readLine();

			// check for the default header line    
			if (line.StartsWith("default"))
			{
				line = bReader.readLine() ; // skip the default header line
			}
			returnTable = dllImport(line) ;
			ArrayList recordsList = new ArrayList();

			// Reading stops when ready() reports false or readLine returns null.
			while (bReader.ready())
			{
				line = bReader.readLine();
				if (line == null)
				{
					break;
				}
				recordsList.add(line);
			}//while

			SpecialTables.handleIntlRateTableDetails(returnTable, (string[]) recordsList.toArray(new string[recordsList.size()]));
		}
		catch (IOException fioe)
		{
			throw new RatingException(999, fioe.Message);
		}
		try
		{
			// Errors on close are ignored because the table is already built.
			bReader.close();
		}
		catch (IOException fioe)
		{
		}
		return returnTable;
	}

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override string ToString()
	{
		return base.ToString();
	}
}
}
