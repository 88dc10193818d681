using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.util;
using System;
namespace com.priravik.rate.express.DataAccess{
	/// <summary>
	/// Only stores the helper it is given; no queries are defined here.
	/// </summary>
	public class RSLocationIdService_dtlDataAccess : System.Object
	{
		private static int MAX_NUMBER_OF_FIELDS;
		
		public RSLocationIdService_dtlDataAccess(DataAccessHelper helper)
		{
			this.
				helper = helper;
		}
		private DataAccessHelper helper = null;
	}
}
