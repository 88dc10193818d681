/*
 * Reads SmartPost customer profiles from a SQL database, keyed by account number and ship country.
 * The query goes to SqlQuery.select with its two parameters and the static read method as row
 * reader, and the returned list is placed into a new CustomerProfileCollection. Import, save and
 * export are not available here: each one throws SystemException with a message naming the
 * operation.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.smartpost.Entities;
namespace com.priravik.rate.smartpost.dao.sql
{
	
	
	public class CustomerProfileDataAccess : CustomerProfileDataAccessInterface
	{
		private com.priravik.rate.ground.dao.DataAccessHelper dah = null;
		
		public CustomerProfileDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah)
		{
			this.dah = dah;
		}

		/// <summary> Rows of smartpost_customer_profile for the account and ship country.</summary>
		public virtual CustomerProfileCollection loadByAccountNumberAndShipCountryCode(System.String accountNumber, System.String shipCountryCode)
		{
			CustomerProfileCollection col = new CustomerProfileCollection();
			// The parameter array's order matches the ? markers, account number first and ship
			// country second.
			col.setCustomerProfileList(SqlQuery.select(dah, "select account_nbr, ship_country_cd, origin_postal_cd, rate_from_flg, sub_lb_flg, rate_tbl_cd, extra_svc_tbl_cd, last_update_tmstp from smartpost_customer_profile where account_nbr = ? and ship_country_cd = ?", new System.Object[]{accountNumber, shipCountryCode}, new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// Maps one result row by column position to the select list above. The origin postal code
		/// and both table codes become ints, sub_lb_flg goes through Text.parseBoolean, and the
		/// last-update timestamp stays a string.
		/// </summary>
		private static System.Object read(java.sql.ResultSet rs)
		{
			CustomerProfile cp = new CustomerProfile();
			cp.setAccountNumber(rs.getString(1));
			cp.setShipCountryCode(rs.getString(2));
			cp.setOriginZip(rs.getInt(3));
			cp.setRateFromFlag(rs.getString(4));
			cp.setSubPoundFlag(com.priravik.rate.util.Text.parseBoolean(rs.getString(5)));
			cp.setRateTable(rs.getInt(6));
			cp.setExtraServiceCode(rs.getInt(7));
			cp.setLastUpdate(rs.getString(8));
			return cp;
		}
		
		public virtual CustomerProfileCollection importTextByAccountNumberAndShipCountryCode(System.String accountNumber, System.String shipCountryCode)
		{
			throw new System.SystemException("importText operations not supported in sql data access layer");
		}
		
		public virtual void saveByAccountNumberAndShipCountryCode(CustomerProfileCollection col, System.String accountNumber, System.String shipCountryCode)
		{
			throw new System.SystemException("save operations not supported in sql data access layer");
		}
		
		public virtual void exportTextByAccountNumberAndShipCountryCode(CustomerProfileCollection col, System.String accountNumber, System.String shipCountryCode)
		{
			throw new System.SystemException("exportText operations not supported in sql data access layer");
		}
	}
}
