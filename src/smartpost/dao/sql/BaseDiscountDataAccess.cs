/*
 * SQL implementation of the smartpost base discount data access interface. Only the load method
 * works. It runs a parameterized select through SqlQuery.select and turns each result row into a
 * BaseDiscount through the read delegate. The import, save and export methods always throw
 * RuntimeException in this class.
 */
namespace com.priravik.rate.smartpost.dao.sql
{
	using System;
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.smartpost.Entities;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[
	JavaInterfaces("1;com/priravik/rate/smartpost/dao/BaseDiscountDataAccessInterface;")]
	public class BaseDiscountDataAccess : com.priravik.rate.smartpost.dao.BaseDiscountDataAccessInterface
	{
		private DataAccessHelper dah = null;
		public BaseDiscountDataAccess(DataAccessHelper dah)
		{
			this.dah = dah;
		}

		/// <summary> Rows of smartpost_base_discount for the account, product and country.</summary>
		public virtual BaseDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
		{
			BaseDiscountCollection col = new BaseDiscountCollection();
			// The three placeholders are bound in array order: account number, product code, then
			// origin country. The list returned by SqlQuery.select becomes the collection's
			// backing list.
			col.setBaseDiscountList(SqlQuery.select(dah, "select account_nbr, product_cd, country_cd, zone_nbr, discount_pct, start_dt, end_dt, last_update_tmstp from smartpost_base_discount where account_nbr = ? and product_cd = ? and country_cd = ?", new Object[]{accountNumber, productCode, originCountryCode}, new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// Columns are read by position, 1 to 8, so their order here must match the column order in
		/// the select statement. zone_nbr and discount_pct are read as ints, and the rest as
		/// strings.
		/// </summary>
		private static Object read(java.sql.ResultSet rs)
		{
			BaseDiscount bd = new BaseDiscount();
			bd.setAccountNumber(rs.getString(1));
			bd.setProductCode(rs.getString(2));
			bd.setOriginCountryCode(rs.getString(3));
			bd.setZoneNum(rs.getInt(4));
			bd.setDiscountPct(rs.getInt(5));
			bd.setStartDate(rs.getString(6));
			bd.setEndDate(rs.getString(7));
			bd.setLastUpdate(rs.getString(8));
			return bd;
		}

		public virtual BaseDiscountCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
		{
			// This method and the two below never touch the database; each throws as soon as it is
			// called.
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}

		public virtual void  saveByAccountNumberAndProductCodeAndOriginCountryCode(BaseDiscountCollection col, String accountNumber, String productCode, String originCountryCode)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}

		public virtual void  exportTextByAccountNumberAndProductCodeAndOriginCountryCode(BaseDiscountCollection col, String accountNumber, String productCode, String originCountryCode)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
	}
}
