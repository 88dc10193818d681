namespace com.priravik.rate.ground.dao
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
	using OversizeExceptionsCollection = com.priravik.rate.ground.Entities.OversizeExceptionsCollection;
	using RatingException = com.priravik.rate.RatingException;
	
	/// <summary> This is data component-level class for loading OversizeExceptions from the data store.
	/// </summary>
	public class OversizeExceptionsDataComponent
	{
		
		/// <summary> This member is used to store OversizeExceptions data.</summary>
		public OversizeExceptionsDataAccessInterface data;
		
		private DataAccessHelper helper;

		/// <summary> Uses the OversizeExceptionsDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public OversizeExceptionsDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (OversizeExceptionsDataAccessInterface) helper.getDataAccess("OversizeExceptionsDataAccess");
		}
		
		/// <summary> Load an OversizeExceptionsCollection object for use.</summary>
		public virtual OversizeExceptionsCollection load(System.String accountNumber)
		{
			// Delegates straight to data.
			return data.load(accountNumber);
		}
		
		/// <summary> Look up OversizeExceptions based on an account number.</summary>
		public virtual OversizeExceptionsCollection lookUpOverSizeExceptions(System.String accountNumber)
		{
			// No caching at this level; each call goes to the data access implementation.
			return data.lookUpOverSizeExceptions(accountNumber);
		}
	}
}
