using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds the helper only and has no query methods. MAX_NUMBER_OF_FIELDS stays at its default of
	/// zero.
	/// </summary>
	public class ProvinceServiceTable_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS;
		public ProvinceServiceTable_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		[JavaFlags(4227077)]
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
