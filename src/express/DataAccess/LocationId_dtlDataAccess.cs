/*
 * Builds a LocationId_dtl entity from one '~'-separated text record. dllImport splits the line and
 * assigns 23 values in order: the country code at index 0 and the location id at index 1. From
 * index 2 on it uses the same rate-scale and flag layout as the country-level record, each value
 * one place later. It returns the entity, and the instance's helper field takes no part in this
 * static method.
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
	using LocationId_dtl = com.priravik.rate.express.Entities.LocationId_dtl;
	using LocationId_dtlCollection = com.priravik.rate.express.Entities.LocationId_dtlCollection;
	using RatingException = com.priravik.rate.RatingException;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	/// <summary> This class is used as a utility to load and save LocationId_dtl</summary>
	public class LocationId_dtlDataAccess
	{
		
		/// <summary>
		/// Helper handed in by the constructor; dllImport is static and does not use it.
		/// </summary>
		private DataAccessHelper helper;
		/// <summary> This is used to specify the max number of fields for LocationId_dtl.</summary>
		private static int MAX_NUMBER_OF_FIELDS = 39;
		
		/// <summary> Constructor for creating an LocationId_dtlDataAccess instance.</summary>
		public LocationId_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		// Record fields: countryCode~locId~ipRatescale~cpkRatescale~olRatescale~iesRatescale~ipfsRatescale~filRatescale~fipRatescale~fiRatescale~_10kgBox~_25kgBox~hvywtDiscFlag~docDiscFalg~ieRatescale~iefAtaRatescale~iefDtaRatescale~iefAtdRatescale~iefDtdRatescale~ipfAtaRatescale~ipfDtaRatescale~ipfAtdRatescale~ipfDtdRatescale
		public static Entities.LocationId_dtl dllImport(System.String line)
		{
			// The limit given to Text.split is MAX_NUMBER_OF_FIELDS (39). This record reads
			// positions 0 to 22, which is 23 columns.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.LocationId_dtl entity = new Entities.LocationId_dtl();
			entity.setCountryCode(fields[0]);
			// Because the location id sits at index 1, every later column is one position further
			// on than in the country-level record. For example, ipRatescale is fields[2] here
			// rather than fields[1].
			entity.setLocId(fields[1]);
			entity.setIpRatescale(fields[2]);
			entity.setCpkRatescale(fields[3]);
			entity.setOlRatescale(fields[4]);
			entity.setIesRatescale(fields[5]);
			entity.setIpfsRatescale(fields[6]);
			entity.setFilRatescale(fields[7]);
			entity.setFipRatescale(fields[8]);
			entity.setFiRatescale(fields[9]);
			entity.set_10kgBox(fields[10]);
			entity.set_25kgBox(fields[11]);
			// Indexes 12 and 13 are the two discount flags, set through Text.getFirstChar rather
			// than as raw strings.
			entity.setHvywtDiscFlag(com.priravik.rate.util.Text.getFirstChar(fields[12]));
			entity.setDocDiscFalg(com.priravik.rate.util.Text.getFirstChar(fields[13]));
			// Index 14 onward holds the rest of the rate scales, up to ipfDtdRatescale at index
			// 22.
			entity.setIeRatescale(fields[14]);
			entity.setIefAtaRatescale(fields[15]);
			entity.setIefDtaRatescale(fields[16]);
			entity.setIefAtdRatescale(fields[17]);
			entity.setIefDtdRatescale(fields[18]);
			entity.setIpfAtaRatescale(fields[19]);
			entity.setIpfDtaRatescale(fields[20]);
			entity.setIpfAtdRatescale(fields[21]);
			entity.setIpfDtdRatescale(fields[22]);
			// Values after fields[22] are not read, so the returned entity holds only the 23
			// listed columns.
			return entity;
		}
	}
}
