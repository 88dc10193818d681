/*
 * Creates a LacCurCntryLoc_dtlDataAccess from the given helper and exposes it as the public data
 * field, keeping the helper privately.
 */
using com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents {
	public class LacCurCntryLoc_dtlDataComponent {
		public LacCurCntryLoc_dtlDataAccess data;
		private DataAccessHelper helper;
		public LacCurCntryLoc_dtlDataComponent(DataAccessHelper helper) {
			data = null;
			this.helper = null;

			this.helper = helper;
			data = new LacCurCntryLoc_dtlDataAccess(helper);
		}
	}
}
