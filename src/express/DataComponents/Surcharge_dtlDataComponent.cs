using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.priravik.rate.service;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.DataComponents
{
	
	/// <summary> DataComponents get and insert data to and from backend database.
	/// The data component is the last stop before data is returned from/passed to the database.
	/// </summary>
	/// <seealso cref="Surcharge_dtlDataAccess">
	/// </seealso>
	public class Surcharge_dtlDataComponent
	{
		public Surcharge_dtlDataAccess data;
		private DataAccessHelper helper;
		
		/// <summary> Constructor This constructor instantiates the data access object.
		/// 
		/// </summary>
		/// <param name="helper">DataAccessHelper Object
		/// </param>
		public Surcharge_dtlDataComponent(DataAccessHelper helper)
		{
			// Both fields are cleared before assignment so they are set in the same order as the
			// Java field initialisers this class follows.
			data = null;
			this.helper = null;
			this.helper = helper;
			// The data access object is built from the same helper kept in this.helper, so both
			// share one connection context.
			data = new Surcharge_dtlDataAccess(helper);
		}
		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary> Overrides the standard toString() function
		/// </summary>
		/// <returns> String       
		/// </returns>
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
