/*
 * Reads a postal service table text file into a PostalServiceTable entity. load resolves the file
 * name and parses the first usable line as the master record with dllImport. Each following line
 * goes to PostalServiceTable_dtlDataAccess.dllImport and is stored as a detail record in file
 * order. An IOException while opening or reading is rethrown as a RatingException with code 999
 * and the original message.
 */
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using System;
using System.IO;
namespace com.priravik.rate.express.DataAccess
{

public partial class PostalServiceTableDataAccess
{
	private com.priravik.rate.service.DataAccessHelper helper;
	/// <summary>
	/// Set Max number of fields
	/// </summary>
	private static int MAX_NUMBER_OF_FIELDS = 17;
	/// <summary>
	/// PostalServiceTableDataAccess constructor comment.
	/// </summary>
	/// <param name="helper"> com.priravik.rate.service.DataAccessHelper </param>
	public PostalServiceTableDataAccess(com.priravik.rate.service.DataAccessHelper helper)
	{
		this.helper = null;
		this.helper = helper;
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
	public virtual PostalServiceTable load(System.String filename)
	{
		PostalServiceTable aPostalServiceTable = null;
		java.io.BufferedReader masterFile = null;
		try
		{
			System.String lowerName = com.ms.vjsharp.lang.StringImpl.toLowerCase(filename);
			// The suffix check runs on a lowercased copy, so "RATES.TBL", "a.New" and "a.fut" are
			// opened as given, while "rates" becomes "rates.tbl" with the caller's casing kept.
			if ((!com.ms.vjsharp.lang.StringImpl.endsWith(lowerName, ".tbl")) && (!com.ms.vjsharp.lang.StringImpl.endsWith(lowerName, ".new")) && (!com.ms.vjsharp.lang.StringImpl.endsWith(lowerName, ".fut")))
				filename = new java.lang.StringBuffer().append(filename).append(".tbl").ToString();
			masterFile = new java.io.BufferedReader(new java.io.FileReader(filename));
		}
		catch (java.io.IOException ioe)
		{
			throw new RatingException(999, ioe.getMessage());
		}

		try
		{
			//reads first line and loads master object
			System.String newline = masterFile.readLine();
			// A first line starting with "default" is skipped once, and the line after it is
			// parsed as the master record whatever it holds.
			if (com.ms.vjsharp.lang.StringImpl.startsWith(newline, "default"))
				newline = masterFile.readLine();
			aPostalServiceTable = PostalServiceTableDataAccess.dllImport(newline);
			//reads detail lines and loads detail objects
			int detailRecordCount = 0;
			// Lines are read while the reader reports input ready, and the null check also ends
			// the loop at end of file. Details are inserted at indexes 0, 1, 2 and so on, so they
			// keep file order.
			while (masterFile.ready())
			{
				newline = masterFile.readLine();
				if (newline == null)
				{
					break;
				}
				PostalServiceTable_dtl aPostalServiceTable_dtl = com.priravik.rate.express.DataAccess.PostalServiceTable_dtlDataAccess.dllImport(newline);
				aPostalServiceTable.setDetailRecord(detailRecordCount++, aPostalServiceTable_dtl);
			}
		}
		catch (java.io.IOException le)
		{
			throw new RatingException(999, le.getMessage());
		}

		//closes file
		try
		{
			// A failure while closing is ignored, because the table is already fully built by this
			// point.
			masterFile.close();
		}
		catch (java.io.IOException)
		{
		}
		return aPostalServiceTable;
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
        com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// Returns a shallow copy that shares the helper reference with the original.
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	// Record fields: accountNumber~startDate~endDate
	public static Entities.PostalServiceTable dllImport(System.String line)
	{
		// Only the first three '~'-separated fields are used, and 17 is passed through to
		// Text.split. For example, "ACC~S~E" sets account number ACC, start date S and end date E.
		System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
		Entities.PostalServiceTable entity = new Entities.PostalServiceTable();
		entity.setAccountNumber(fields[0]);
		entity.setStartDate(fields[1]);
		entity.setEndDate(fields[2]);
		return entity;
	}
}
}
