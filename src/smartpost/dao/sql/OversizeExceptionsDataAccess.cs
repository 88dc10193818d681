/*
 * Reads smartpost oversize exceptions for one account from the database. loadByAccountNumber runs
 * a parameterised query, and read turns each result row into an OversizeExceptions entity. The
 * import, save and export operations throw a RuntimeException here, so this class serves reads
 * only.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.util;
using System;
namespace com.priravik.rate.smartpost.dao.sql{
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

		/// <summary>
		/// Rows of smartpost_bal_ovr_exception for the account.
		/// </summary>
		public virtual OversizeExceptionsCollection loadByAccountNumber(System.String accountNumber)
		{
			OversizeExceptionsCollection col = new OversizeExceptionsCollection();
			// The account number is bound to the ? placeholder rather than pasted into the query
			// text. The list that SqlQuery.select returns becomes the collection's list.
			col.setOversizeExceptionsList(SqlQuery.select(dah, "select account_nbr, oversize_type_cd, oversize_wgt, start_dt, end_dt, last_update_tmstp from smartpost_bal_ovr_exception where account_nbr = ?", new System.Object[]{accountNumber}, new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// Column indexes start at 1 and follow the order of the select list, so reordering the
		/// columns there means changing these indexes as well. getInt turns a SQL NULL weight into
		/// 0.
		/// </summary>
		private static System.Object read(java.sql.ResultSet rs)
		{
			OversizeExceptions oe = new OversizeExceptions();
			oe.setAccountNumber(rs.getString(1));
			oe.setType(rs.getString(2));
			oe.setWeight(rs.getInt(3));
			oe.setStartDate(rs.getString(4));
			oe.setEndDate(rs.getString(5));
			oe.setLastUpdate(rs.getString(6));
			return oe;
		}
		
		/// <summary>
		/// Callers that need text import must use another data access layer; every call here
		/// throws.
		/// </summary>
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
