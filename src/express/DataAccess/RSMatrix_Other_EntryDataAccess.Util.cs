/*
 * Stores the DataAccessHelper given at construction; the class defines no methods beyond its
 * constructor.
 */
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess {
	
	public class Rsmatrix_Other_EntryDataAccess {
		private DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;

		public Rsmatrix_Other_EntryDataAccess(DataAccessHelper helper) {
			this.helper = null;
			this.helper = helper;
			return;
		}
	}
}
