/*
 * Gives access to multiweight-enabled records through whichever
 * MultiWeightEnabledDataAccessInterface implementation the DataAccessHelper returns by name. load
 * fetches the full collection, and lookUpMultiWeightEnabled fetches the collection for one account
 * number; both simply return what the data access returns.
 */
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	public class MultiWeightEnabledDataComponent
	{
		public MultiWeightEnabledDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the MultiWeightEnabledDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public MultiWeightEnabledDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// The cast throws if the helper returns an object that does not implement
			// MultiWeightEnabledDataAccessInterface.
			data = (MultiWeightEnabledDataAccessInterface) helper.getDataAccess("MultiWeightEnabledDataAccess");
		}

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public virtual MultiWeightEnabledCollection load()
		{
			MultiWeightEnabledCollection multiWeightEnabledCollection = data.load();
			return multiWeightEnabledCollection;
		}

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public virtual MultiWeightEnabledCollection lookUpMultiWeightEnabled(string accountNumber)
		{
			// Lookup and any RatingException are left to the data-access implementation.
			MultiWeightEnabledCollection multiWeightEnabledCollection = data.lookUpMultiWeightEnabled(accountNumber);
			return multiWeightEnabledCollection;
		}

	}
}
