using Microsoft.VisualJ.Runtime;
using java.sql;
using java.io;
using java.util;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.express.DataComponents
{
	/*
	 * IntraCountryRateScale_defaultDiscountBreakDataComponent is part of a 
	 * three-tier system.  It provides a mechanism to access data contained 
	 * within a PriraVik Express mainframe created flat file.  
	 * IntraCountryRateScale_defaultDiscountBreakDataComponent encapsulates caching and model creation.  
	 * IntraCountryRateScale_defaultDiscountBreakDataAccess encapsulates file access 
	 * and flat file parsing logic.
	 * @version 1.0
	 * @since 1.3
	 */
	public class IntraCountryRateScale_defaultDiscountBreakDataComponent
	{
		public IntraCountryRateScale_defaultDiscountBreakDataAccess data;
		private DataAccessHelper helper;

		/// <summary>
		/// Builds the data-access object from the same helper so both share its data directory and
		/// cache.
		/// </summary>
		public IntraCountryRateScale_defaultDiscountBreakDataComponent( DataAccessHelper helper) 
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			// Only the data-access object is created here; this component holds no load method of
			// its own.
			data = new IntraCountryRateScale_defaultDiscountBreakDataAccess(helper);
		}
	}
}
