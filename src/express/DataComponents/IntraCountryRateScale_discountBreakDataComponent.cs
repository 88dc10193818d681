/*
 * Pairs a discount-break data access object with the helper it was built from; the constructor
 * creates it with that same helper and exposes it through the public data field.
 */
namespace com.priravik.rate.express.DataComponents
{
	public class IntraCountryRateScale_discountBreakDataComponent
	{
		public com.priravik.rate.express.DataAccess.IntraCountryRateScale_discountBreakDataAccess data;
		
		private com.priravik.rate.service.DataAccessHelper helper = null;
		
		public IntraCountryRateScale_discountBreakDataComponent(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
			data = new com.priravik.rate.express.DataAccess.IntraCountryRateScale_discountBreakDataAccess(helper);
		}
	}
}
