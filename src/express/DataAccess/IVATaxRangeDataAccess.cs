using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Only stores the helper; no queries are defined here.
	/// </summary>
	public class IVATaxRangeDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS;
		
		public IVATaxRangeDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
		}
	}
}
