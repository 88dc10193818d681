namespace com.priravik.rate.express.DataAccess {
	using System;
	using java.io;
	using java.util;
	using com.priravik.rate;
	using com.priravik.rate.express.Entities;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	
	//---------------------------------------------------------------
	public partial class CustomerDataAccess
	{
		
		//---------------------------------------------------------------
		private com.priravik.rate.service.DataAccessHelper helper;
		
		/// <summary>
		/// This field is not read by any method shown here.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 5790;
		
		
		//---------------------------------------------------------------
		/// <summary> Constructs a new CustomerDataAccess object.</summary>
		/// <param name="helper">The default data access helper
		/// </param>
		//---------------------------------------------------------------
		public CustomerDataAccess(com.priravik.rate.service.DataAccessHelper helper):base()
		{
			this.helper = null;
			this.helper = helper;
		}
		
		
		/// <summary> Loads a customer from a file.</summary>
		/// <param name="filename">the customer data file to open
		/// </param>
		/// <returns> a fully populated customer object
		/// </returns>
		/// <throws>  RatingException is thrown if there were any errors </throws>
		//---------------------------------------------------------------
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual Customer load(System.String filename)
		{
			// Stays null if the header line yields no customer from dllImport.
			Customer cust = null;
			java.io.BufferedReader in_Renamed = null;
			try
			{
				//
				// Add .tbl extension if not present
				//
				System.String lcName = StringImpl.toLowerCase(filename);
				// The check ignores case, and .new and .fut are kept as given. For example, "cust"
				// becomes "cust.tbl" while "CUST.NEW" is opened unchanged.
				if (!StringImpl.endsWith(lcName, ".tbl") && !StringImpl.endsWith(lcName, ".new") && !StringImpl.endsWith(lcName, ".fut"))
					filename = new java.lang.StringBuffer().append(filename).append(".tbl").ToString();
				
				//
				// Open buffer file
				//
				in_Renamed = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException e)
			{
				// A missing file is reported as a RatingException with code 999 and the I/O
				// message.
				throw new RatingException(999, e.getMessage());
			}
			
			try
			{
				//
				// Read header line
				//
				System.String line = in_Renamed.readLine();
				
				// Only one leading line that starts with "default" is skipped. The next line is
				// always taken as the header.
				if (StringImpl.startsWith(line, "default"))
					line = in_Renamed.readLine();
				
				// Only the header line is parsed for a customer. Any later lines in the file are
				// not read.
				cust = dllImport(line);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			
			try
			{
				//
				// then close the file
				//
				in_Renamed.close();
			}
			catch (java.io.IOException e)
			{
				// Close failures are ignored because the customer has already been read.
				;
			}
			
			return cust;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			Object __jclone_this_result = ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
