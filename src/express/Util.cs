using System;

namespace com.priravik.rate.express
{
	public partial class Util
	{
		public com.priravik.rate.service.DataAccessHelper dah = null;
		public System.String accountNumber = null;
		public System.String meterNumber = null;
		public com.priravik.rate.logging.Logger logger = null;
		public Util(com.priravik.rate.service.DataAccessHelper dah, System.String accountNumber, System.String meterNumber, com.priravik.rate.logging.Logger logger)
		{
			this.dah = dah;
			this.accountNumber = accountNumber;
			this.meterNumber = meterNumber;
			this.logger = logger;
		}
		/// <summary> Gets a Table</summary>
		/// <param name="tableName">The name of the table to retrieve</param>
		/// <param name="dataComponentClass">The class definition for the data component</param>
		/// <returns> An 'RateScaleTable' object containing the contents of the specified table
		/// </returns>
		/// <exception cref="RatingException">If an error occurs while attempting to retrieve table.
		/// </exception>
		public virtual System.Object openTable(System.String tableName, java.lang.Class dataComponentClass)
		{
			// By default the table is mandatory, with error code 502.
			return openTable(tableName, dataComponentClass, true, 502);
		}
		/// <summary> Gets a Table</summary>
		/// <param name="tableName">The name of the table to retrieve
		/// </param>
		/// <param name="dataComponentClass">The class definition for the data component
		/// </param>
		/// <param name="mandatory">Set false if it's not necessary to complain if the file does not exist
		/// </param>
		/// <param name="errorCode">The error code to display if the file does not exist
		/// @return An 'RateScaleTable' object containing the contents of the specified table
		/// </param>
		/// <exception cref="RatingException">If an error occurs while attempting to retrieve table.
		/// </exception>
		public virtual System.Object openTable(System.String tableName, java.lang.Class dataComponentClass, bool mandatory, int errorCode)
		{
			// The five-argument overload takes the meter number.
			return openTable(tableName, dataComponentClass, mandatory, errorCode, meterNumber);
		}
		
		/// <summary> Gets a Table from the given meter directory ("" for the data directory itself).</summary>
		/// <exception cref="RatingException">errorCode if a mandatory table cannot be loaded.
		/// </exception>
		public virtual System.Object openTable(System.String tableName, java.lang.Class dataComponentClass, bool mandatory, int errorCode, System.String meterNumber)
		{
			return openTable(tableName, java.lang.Class.ToType(dataComponentClass), mandatory, errorCode, meterNumber);
		}
		
		public virtual System.Object openTable(System.String tableName, System.Type dataComponentClass, bool mandatory, int errorCode)
		{
			return openTable(tableName, dataComponentClass, mandatory, errorCode, meterNumber);
		}
		
		/// <summary> Builds the data component with the helper and loads "meter/table" through it.
		/// Table files are kept under lower-case names (as service/ImportMeter writes them and
		/// implementRates renames them) and the loaders add ".tbl", so "CUST.tbl", "CUST" and
		/// "cust" are one file and one cache entry, "meter/cust"; the loaders that open through
		/// System.IO rather than java.io need the name as it is on disk. A table that cannot be
		/// loaded gives null when it is optional.
		/// </summary>
		public virtual System.Object openTable(System.String tableName, System.Type dataComponentClass, bool mandatory, int errorCode, System.String meterNumber)
		{
			System.String name = tableName.ToLower();
			if (name.EndsWith(".tbl"))
				name = name.Substring(0, name.Length - 4);
			try
			{
				System.Object component = System.Activator.CreateInstance(dataComponentClass, new System.Object[] { dah });
				System.Reflection.MethodInfo load = dataComponentClass.GetMethod("load", new System.Type[] { typeof(System.String), typeof(System.String), typeof(System.String) });
				return load.Invoke(component, new System.Object[] { meterNumber, accountNumber, name });
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				if (!mandatory)
					return null;
				throw new RatingException(errorCode, "Missing Rating Table " + meterNumber + "/" + name + ": " + e.InnerException.Message);
			}
		}
		
		public virtual System.String getMeterNumber()
		{
			return meterNumber;
		}
		
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		public virtual com.priravik.rate.service.DataAccessHelper getDataAccessHelper()
		{
			return dah;
		}
	}
}
