/*
 * Hands out a Fuel_dtlDataAccess built on the caller's DataAccessHelper through the public data
 * field and keeps the helper itself. The constructor is the only place either one is set.
 */
using com.priravik.rate.util;
using System;
using com.ms.vjsharp.cor;
using com.priravik.rate.express.Entities;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataComponents
{
	
	public class Fuel_dtlDataComponent
	{
		[JavaFlags(0)]
		public Fuel_dtlDataAccess data = null;
		
		private DataAccessHelper helper = null;
		
		public Fuel_dtlDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// The data access object gets the same helper instance this component keeps, so both
			// work through one helper.
			data = new Fuel_dtlDataAccess(helper);
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
