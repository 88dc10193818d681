using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.smartpost.Entities;
namespace com.priravik.rate.smartpost.dao.sql
{
	
	
	/// <summary>
	/// SQL-backed profile access that supports none of the import, save or export operations.
	/// </summary>
	public class CustomerProfileDataAccess : CustomerProfileDataAccessInterface
	{
		private com.priravik.rate.ground.dao.DataAccessHelper dah = null;
		
		public CustomerProfileDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah)
		{
			this.dah = dah;
		}
		
		/// <summary>
		/// Every call throws, so callers must not route text import to this layer.
		/// </summary>
		public virtual CustomerProfileCollection importTextByAccountNumberAndShipCountryCode(System.String accountNumber, System.String shipCountryCode)
		{
			throw new System.SystemException("importText operations not supported in sql data access layer");
		}
		
		/// <summary>
		/// Always throws; nothing is written.
		/// </summary>
		public virtual void saveByAccountNumberAndShipCountryCode(CustomerProfileCollection col, System.String accountNumber, System.String shipCountryCode)
		{
			throw new System.SystemException("save operations not supported in sql data access layer");
		}
		
		/// <summary>
		/// Always throws; nothing is exported.
		/// </summary>
		public virtual void exportTextByAccountNumberAndShipCountryCode(CustomerProfileCollection col, System.String accountNumber, System.String shipCountryCode)
		{
			throw new System.SystemException("exportText operations not supported in sql data access layer");
		}
	}
}
