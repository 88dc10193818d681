namespace com.priravik.rate.express.DataAccess
{
	using Dataset				= System.Data.DataSet;
	using SqlConnection			= System.Data.SqlClient.SqlConnection;
	using SqlDataAdapter		= System.Data.SqlClient.SqlDataAdapter;
	using DataRow				= System.Data.DataRow;
	using DataTable				= System.Data.DataTable;
	
	using EarnedDiscount_dtl	= com.priravik.rate.express.Entities.EarnedDiscount_dtl;
	
	using DataAccessHelper		= com.priravik.rate.service.DataAccessHelper;
	
	using ArrayList				= java.util.ArrayList;
	using PriraVikException		= com.priravik.rate.util.PriraVikException;
	using Debug					= com.priravik.rate.util.Debug;
	using DatabaseManager		= com.priravik.rate.util.DatabaseManager;
	using Config				= com.priravik.rate.util.Config;
	
	/// <summary>
	/// Holds the DataAccessHelper passed in; no queries are made by the code shown here.
	/// </summary>
	public class Round_dtlDataAccess
	{
		
		// instantiate all variables here
		private DataAccessHelper helper = null;
		
		/// <summary>
		/// Static, so it is shared by every instance and stays zero unless assigned.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS;
		
		public Round_dtlDataAccess(DataAccessHelper helper)
		{
			// The helper is stored as given, so a null helper is kept as null.
			this.helper = helper;
		}
	}
}
