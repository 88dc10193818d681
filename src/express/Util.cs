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
			// The five-argument overload, which takes the meter number, is defined elsewhere in
			// this partial class.
			return openTable(tableName, dataComponentClass, mandatory, errorCode, meterNumber);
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
