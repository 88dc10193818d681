/*
 * Loads a PostalServiceTable by meter number and object name, caching each result in the helper's
 * shared cache. The constructor creates a PostalServiceTableDataAccess that does the file reading.
 * load forms a "meter/object" key, returns the cached object when there is one and otherwise reads
 * the file at dataDirectory/key and caches it. The whole check-and-load runs inside a lock on the
 * helper.
 */
namespace com.priravik.rate.express.DataComponents
{
	using System;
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
	using PostalServiceTableDataAccess = com.priravik.rate.express.DataAccess.PostalServiceTableDataAccess;
	using PostalServiceTable = com.priravik.rate.express.Entities.PostalServiceTable;
	using PostalServiceTableCollection = com.priravik.rate.express.Entities.PostalServiceTableCollection;
	using RatingException = com.priravik.rate.RatingException;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	/// <summary> This is a component-level class for loading and saving PostalServiceTable.
	/// </summary>
	
	public class PostalServiceTableDataComponent
	{
		
		/// <summary> This member is used to store data</summary>
		public PostalServiceTableDataAccess data;
		
		/// <summary>
		/// The helper whose cache, data directory and lock object load relies on. The constructor
		/// also passes it to the data access object.
		/// </summary>
		private DataAccessHelper helper;
		
		/// <summary> Constructor for creating an PostalServiceTableDataComponent instance</summary>
		public PostalServiceTableDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new PostalServiceTableDataAccess(helper);
		}
		
		/// <summary> This method loads a PostalServiceTable from a file.</summary>
		public virtual PostalServiceTable load(System.String meterNumber, System.String accountNumber, System.String objectName)
		{
			// Example: meter "555" with object "postal" gives the key "555/postal". The account
			// number is not part of it, so different accounts on one meter share one cached table.
			System.String theKey = meterNumber + "/" + objectName;
			PostalServiceTable value = null;
			
			// The helper is the lock, so every component locking on the same helper is serialized.
			// This keeps two callers from loading and caching the same key at the same time.
			lock (helper)
			{
				value = (PostalServiceTable) helper.getCache().get(theKey);
				
				if (value == null)
				{
					// On a miss the file path is built from the data directory and the key, for
					// example "<dataDir>/555/postal". The loaded object is then stored under the
					// key alone.
					value = data.load(helper.getDataDirectory() + "/" + theKey);
					helper.getCache().put(theKey, value);
				}
			}
			
			// Returns the cached object when there is one, otherwise the one just loaded.
			return value;
		}
	}
}
