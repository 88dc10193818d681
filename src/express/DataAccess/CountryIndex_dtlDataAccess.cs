/*
 * Turns one '~'-delimited text record into a CountryIndex_dtl entity. The static dllImport splits
 * the line, copies positions 0 to 21 in record order into the matching setters and returns the new
 * entity. The helper given to the constructor is kept in a field but plays no part in dllImport,
 * which can be called without an instance.
 */
namespace com.priravik.rate.express.DataAccess
{
	using System.Collections;
	using Directory = System.IO.Directory;
	using File = System.IO.File;
	using FileInfo = System.IO.FileInfo;
	using FileNotFoundException = System.IO.FileNotFoundException;
	using IOFile = System.IO.File;
	using InputStream = System.IO.Stream;
	using OutputStream = System.IO.Stream;
	using PrintStream = System.IO.StreamWriter;
	using StreamReader = System.IO.StreamReader;
	using StreamWriter = System.IO.StreamWriter;
	using StringReader = System.IO.StringReader;
	using StringWriter = System.IO.StringWriter;
	using IOException = java.io.IOException;
	using Enumeration = java.util.Enumeration;
	using GregorianCalendar = java.util.GregorianCalendar;
	using Hashtable = java.util.Hashtable;
	using Iterator = java.util.Iterator;
	using Vector = java.util.Vector;
	using ZipInputStream = java.util.zip.ZipInputStream;
	using ZipOutputStream = java.util.zip.ZipOutputStream;
	using Text = com.priravik.rate.util.Text;
	using CountryIndex_dtl = com.priravik.rate.express.Entities.CountryIndex_dtl;
	using CountryIndex_dtlCollection = com.priravik.rate.express.Entities.CountryIndex_dtlCollection;
	using RatingException = com.priravik.rate.RatingException;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	/// <summary> This class is used as a utility to load and save CountryIndex_dtl</summary>
	public class CountryIndex_dtlDataAccess
	{
		
		/// <summary>
		/// Helper supplied by the constructor; the static dllImport never reads it.
		/// </summary>
		private DataAccessHelper helper;
		/// <summary> This is used to specify the max number of fields for CountryIndex_dtl.</summary>
		private static int MAX_NUMBER_OF_FIELDS = 32;
		
		/// <summary> Constructor for creating an CountryIndex_dtlDataAccess instance.</summary>
		public CountryIndex_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		// Record fields: countryCode~ipRatescale~cpkRatescale~olRatescale~iesRatescale~ipfsRatescale~filRatescale~fipRatescale~fiRatescale~_10kgBox~_25kgBox~hvywtDiscFlag~docDiscFalg~ieRatescale~iefAtaRatescale~iefDtaRatescale~iefAtdRatescale~iefDtdRatescale~ipfAtaRatescale~ipfDtaRatescale~ipfAtdRatescale~ipfDtdRatescale
		public static Entities.CountryIndex_dtl dllImport(System.String line)
		{
			// Text.split is given '~' and MAX_NUMBER_OF_FIELDS (32) as its limit. This record
			// reads positions 0 to 21, which is 22 of them, in the order listed in the comment
			// above.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.CountryIndex_dtl entity = new Entities.CountryIndex_dtl();
			// Each setter takes the index that matches its place in the record, so inserting or
			// moving a column means shifting every index after it.
			entity.setCountryCode(fields[0]);
			entity.setIpRatescale(fields[1]);
			entity.setCpkRatescale(fields[2]);
			entity.setOlRatescale(fields[3]);
			entity.setIesRatescale(fields[4]);
			entity.setIpfsRatescale(fields[5]);
			entity.setFilRatescale(fields[6]);
			entity.setFipRatescale(fields[7]);
			entity.setFiRatescale(fields[8]);
			entity.set_10kgBox(fields[9]);
			entity.set_25kgBox(fields[10]);
			// Positions 11 and 12 hold the two discount flags. They go through Text.getFirstChar
			// instead of being set as whole strings like every other field.
			entity.setHvywtDiscFlag(com.priravik.rate.util.Text.getFirstChar(fields[11]));
			entity.setDocDiscFalg(com.priravik.rate.util.Text.getFirstChar(fields[12]));
			// From index 13 the record carries the remaining rate scales, ending with
			// ipfDtdRatescale at index 21.
			entity.setIeRatescale(fields[13]);
			entity.setIefAtaRatescale(fields[14]);
			entity.setIefDtaRatescale(fields[15]);
			entity.setIefAtdRatescale(fields[16]);
			entity.setIefDtdRatescale(fields[17]);
			entity.setIpfAtaRatescale(fields[18]);
			entity.setIpfDtaRatescale(fields[19]);
			entity.setIpfAtdRatescale(fields[20]);
			entity.setIpfDtdRatescale(fields[21]);
			// Nothing after index 21 is read, so any extra trailing values in the line are left
			// out of the entity.
			return entity;
		}
	}
}
