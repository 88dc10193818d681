using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds the helper for country detail loading; no loading method is defined in this part of
	/// the class.
	/// </summary>
	public class Country_dtlDataAccess
	{
		private DataAccessHelper helper = null;
		
		private static int MAX_NUMBER_OF_FIELDS;
		
		public Country_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
