using System;
using som.middleware.util;
using com.priravik.rate;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class DomesticRateTable_detailsDataAccess
	{
		/// <summary>
		/// Never assigned in this class, so it stays zero.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS;
		
		private DataAccessHelper helper = null;
		
		/// <summary>
		/// Keeps the caller's helper as given; no loading is done here.
		/// </summary>
		public DomesticRateTable_detailsDataAccess(DataAccessHelper helper)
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
