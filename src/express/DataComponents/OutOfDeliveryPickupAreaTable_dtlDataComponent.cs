/*
 * Builds one data-access object from the given helper and exposes it through the public data
 * field, which is never null after construction.
 */
using com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;
namespace com.priravik.rate.express.DataComponents
{
	public class OutOfDeliveryPickupAreaTable_dtlDataComponent
	{
		public OutOfDeliveryPickupAreaTable_dtlDataAccess data;
		private DataAccessHelper helper = null;
		public OutOfDeliveryPickupAreaTable_dtlDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = helper;
			data = new OutOfDeliveryPickupAreaTable_dtlDataAccess(helper);
		}
	}
}
