/*
 * Works as a thin facade. At construction it fetches a MultiWeightDataAccessInterface from a
 * DataAccessHelper by name, then forwards load and lookUpMultiWeight calls to it with their
 * arguments unchanged.
 */
using System;
using com.priravik.rate.ground.Entities;
using java.util;
using com.priravik.rate.service;
using com.priravik.rate;

namespace com.priravik.rate.ground.dao
{
	public class MultiWeightDataComponent
	{
		public MultiWeightDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the MultiWeightDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public MultiWeightDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// If the helper returns an object of another type, the cast throws here during
			// construction. A null result passes the cast and fails only at the first load or
			// lookup.
			data = (MultiWeightDataAccessInterface) helper.getDataAccess("MultiWeightDataAccess");
		}

        public virtual MultiWeightCollection load(String accountNumber, int serviceCode, String countryCode)
		{
			return data.load(accountNumber, serviceCode, countryCode);

		}

		public virtual MultiWeightCollection lookUpMultiWeight(String accountNumber, int serviceCode, String countryCode, int zoneNum)
		{
			return data.lookUpMultiWeight(accountNumber, serviceCode, countryCode, zoneNum);

		}
	}
}
