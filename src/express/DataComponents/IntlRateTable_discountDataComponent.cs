/*
 * Pairs an IntlRateTable_discountDataAccess with the DataAccessHelper it was built from; the
 * constructor creates both.
 */
namespace com.priravik.rate.express.DataComponents
{
	using com.priravik.rate.express.DataAccess;
	using com.priravik.rate.service;

	public class IntlRateTable_discountDataComponent
	{
		public IntlRateTable_discountDataAccess data;
		private DataAccessHelper helper;

		public IntlRateTable_discountDataComponent(DataAccessHelper helper)
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			data = new IntlRateTable_discountDataAccess(helper);
		}
	}
}
