using System;
using com.priravik.rate.service;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds only a helper; MAX_NUMBER_OF_FIELDS keeps its default of zero because nothing here
	/// assigns it.
	/// </summary>
	public class IntlRateTable_weightBreakDataAccess
	{
		public IntlRateTable_weightBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		private DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
