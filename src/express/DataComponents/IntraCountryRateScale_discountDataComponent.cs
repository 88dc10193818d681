/*
 * Holds an IntraCountryRateScale_discountDataAccess built from the same DataAccessHelper and
 * exposes it through the public data field. The constructor is the only logic here. It stores the
 * helper and creates the data access object, so all work on these records is reached through data.
 */
namespace com.priravik.rate.express.DataComponents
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
	using IntraCountryRateScale_discountDataAccess = com.priravik.rate.express.DataAccess.IntraCountryRateScale_discountDataAccess;
	using IntraCountryRateScale_discount = com.priravik.rate.express.Entities.IntraCountryRateScale_discount;
	using IntraCountryRateScale_discountCollection = com.priravik.rate.express.Entities.IntraCountryRateScale_discountCollection;
	using RatingException = com.priravik.rate.RatingException;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	
	/// <summary> This is a component-level class for loading and saving IntraCountryRateScale_discount.
	/// </summary>
	
	public class IntraCountryRateScale_discountDataComponent
	{
		
		/// <summary> This member is used to store data</summary>
		public IntraCountryRateScale_discountDataAccess data;
		
		/// <summary>
		/// Stored next to data so that both refer to the same helper. No other code in this class
		/// reads it.
		/// </summary>
		private DataAccessHelper helper;
		
		/// <summary> Constructor for creating an IntraCountryRateScale_discountDataComponent instance</summary>
		public IntraCountryRateScale_discountDataComponent(DataAccessHelper helper)
		{
			// Both fields are reset before being assigned. After the constructor finishes, data is
			// never null, because it is created unconditionally at the end.
			data = null;
			this.helper = null;
			this.helper = helper;
			// Created last, from the constructor's own helper argument. Whatever was passed,
			// including null, reaches the data access constructor unchanged.
			data = new IntraCountryRateScale_discountDataAccess(helper);
		}
	}
}
