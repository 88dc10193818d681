/*
 * Builds an IntlRateTable_weightBreakDataAccess from the given DataAccessHelper and exposes it
 * through the public data field; the helper is kept but not used again here.
 */
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents {
	public class IntlRateTable_weightBreakDataComponent {
		public IntlRateTable_weightBreakDataAccess data;
		private DataAccessHelper helper;
		public IntlRateTable_weightBreakDataComponent(DataAccessHelper helper) {
			data = null;
			this.helper = null;

			this.helper = helper;
			data = new IntlRateTable_weightBreakDataAccess(helper);
		}
	}
}
