namespace com.priravik.rate.express.DataAccess
{
	using com.priravik.rate.service;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
	using RatingException = com.priravik.rate.RatingException;
	using Logger = com.priravik.rate.logging.Logger;
	using RSPostalService_dtl = com.priravik.rate.express.Entities.RSPostalService_dtl;
	
	/// <summary> Data access routines for RSPostalService_dtl entities.
	/// </summary>
	public class RSPostalService_dtlDataAccess
	{
		
		private DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;
		
		/// <summary>
		/// Only keeps the helper. The class defines no other members.
		/// </summary>
		public RSPostalService_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
			return ;
		}
	}
}
