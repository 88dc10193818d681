using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.util;
using System;
namespace com.priravik.rate.smartpost.dao.sql{
	/// <summary>
	/// This SQL layer rejects import, save and export by account number. Each of these always
	/// throws a RuntimeException, so callers must not route these operations here.
	/// </summary>
	public class OversizeExceptionsDataAccess : OversizeExceptionsDataAccessInterface
	{
		//////////////////////////////////////////////////////////////
		// FILE NAME   : OversizeExceptionsDataAccess.java
		// DESCRIPTION : SQL data access object
		//////////////////////////////////////////////////////////////
		
		public OversizeExceptionsDataAccess(DataAccessHelper dah)
		{
			this.dah = dah;
		}
		
		public virtual OversizeExceptionsCollection importTextByAccountNumber(System.String accountNumber)
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		
		public virtual void  saveByAccountNumber(OversizeExceptionsCollection col, System.String accountNumber)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		
		public virtual void  exportTextByAccountNumber(OversizeExceptionsCollection col, System.String accountNumber)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		private DataAccessHelper dah = null;
	}
}
