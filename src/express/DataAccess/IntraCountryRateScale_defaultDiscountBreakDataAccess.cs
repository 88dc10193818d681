using System;
using som.middleware.util;
using com.priravik.rate;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class IntraCountryRateScale_defaultDiscountBreakDataAccess
	{
		private static int MAX_NUMBER_OF_FIELDS;
		
		private DataAccessHelper helper = null;
		
		/// <context>
		/// <function name="IntraCountryRateScale_defaultDiscountBreakDataAccess" type="ctor">
		/// </function>
		/// <behavior>Constructor</behavior>
		/// <param name="helper">The helper for the calling DataAccess/Component</param>
		/// </context>
		public IntraCountryRateScale_defaultDiscountBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
