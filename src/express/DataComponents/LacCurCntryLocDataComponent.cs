/*
 * Returns a LacCurCntryLoc for a meter number and object name. It reads the file under the
 * helper's data directory only when the helper's cache does not already hold that entry. The
 * constructor creates a LacCurCntryLocDataAccess for the file reading. load builds a
 * "meter/object" key, checks the shared cache and stores what it reads under that key, all while
 * holding the helper's lock.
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
	using LacCurCntryLocDataAccess = com.priravik.rate.express.DataAccess.LacCurCntryLocDataAccess;
	using LacCurCntryLoc = com.priravik.rate.express.Entities.LacCurCntryLoc;
	using LacCurCntryLocCollection = com.priravik.rate.express.Entities.LacCurCntryLocCollection;
	using RatingException = com.priravik.rate.RatingException;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	/// <summary> This is a component-level class for loading and saving LacCurCntryLoc.
	/// </summary>
	
	public class LacCurCntryLocDataComponent
	{
		
		/// <summary> This member is used to store data</summary>
		public LacCurCntryLocDataAccess data;
		
		private DataAccessHelper helper;
		
		/// <summary> Constructor for creating an LacCurCntryLocDataComponent instance</summary>
		public LacCurCntryLocDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new LacCurCntryLocDataAccess(helper);
		}
		
		/// <summary> This method loads a LacCurCntryLoc from a file.</summary>
		public virtual LacCurCntryLoc load(System.String meterNumber, System.String accountNumber, System.String objectName)
		{
			// Example: meter "123" and object "loc" give "123/loc". That string is both the cache
			// key and the file path below the data directory. accountNumber does not enter the
			// key.
			System.String theKey = meterNumber + "/" + objectName;
			LacCurCntryLoc value = null;
			
			// Locking on the shared helper turns the cache lookup, file read and put into one
			// step. Two threads asking for the same key therefore cannot both read the file.
			lock (helper)
			{
				value = (LacCurCntryLoc) helper.getCache().get(theKey);
				
				// A null from the cache means the entry has not been loaded yet, so the file is
				// read.
				if (value == null)
				{
					// The path is the data directory, a slash and the key, for example
					// "<dataDir>/123/loc". The result is cached under the bare key so the next
					// call with the same meter and object skips the file.
					value = data.load(helper.getDataDirectory() + "/" + theKey);
					helper.getCache().put(theKey, value);
				}
			}
			
			// Returned after the lock is released. Callers with the same key get the cached
			// instance.
			return value;
		}
	}
}
