/*
 * Reads smartpost_extra_service through SQL. Both load methods run one shared SELECT through
 * SqlQuery.select with positional parameters, and each row becomes an ExtraService in read. They
 * differ only in the optional where clause.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;

namespace com.priravik.rate.smartpost.dao.sql
{
	
	/// <summary>
	/// Loads read the smartpost_extra_service table. Every import, save and export operation
	/// throws java.lang.RuntimeException, whatever the table number or country codes, so callers
	/// get an unchecked exception instead of an empty collection or a silent no-op.
	/// </summary>
	public class ExtraServiceDataAccess : ExtraServiceDataAccessInterface
	{
		public ExtraServiceDataAccess(DataAccessHelper dah)
		{
			// The helper is stored without a null check and is used by both queries.
			this.dah = null;
			this.dah = dah;
		}

		/// <summary>
		/// read fetches columns by position, so it depends on this column order: adding or moving a
		/// column here requires changing the indices in read to match.
		/// </summary>
		private const System.String SELECT = "select extra_svc_tbl_cd, origin_country_cd, destination_country_cd, extra_svc_cd, extra_svc_amt, start_dt, end_dt, last_update_tmstp from smartpost_extra_service";

		/// <summary> All rows of smartpost_extra_service.</summary>
		public virtual ExtraServiceCollection load()
		{
			ExtraServiceCollection col = new ExtraServiceCollection();
			// With an empty parameter array and no where clause, the query returns the whole
			// table.
			col.setExtraServiceList(SqlQuery.select(dah, SELECT, new System.Object[0], new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary> Rows of smartpost_extra_service for the extra service table and country pair.</summary>
		public virtual ExtraServiceCollection loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			ExtraServiceCollection col = new ExtraServiceCollection();
			// The three placeholders are bound in order: table code, origin country, destination
			// country.
			col.setExtraServiceList(SqlQuery.select(dah, SELECT + " where extra_svc_tbl_cd = ? and origin_country_cd = ? and destination_country_cd = ?", new System.Object[]{extraServiceTable, originCountryCode, destinationCountryCode}, new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// Maps columns 1–8 in SELECT order. The table code and the amount are read with getInt;
		/// the codes and dates are read as strings.
		/// </summary>
		private static System.Object read(java.sql.ResultSet rs)
		{
			ExtraService es = new ExtraService();
			es.setExtraServiceTable(rs.getInt(1));
			es.setOriginCountryCode(rs.getString(2));
			es.setDestinationCountryCode(rs.getString(3));
			es.setExtraServiceType(rs.getString(4));
			es.setAmount(rs.getInt(5));
			es.setStartDate(rs.getString(6));
			es.setEndDate(rs.getString(7));
			es.setLastUpdate(rs.getString(8));
			return es;
		}
		public virtual ExtraServiceCollection  importText()
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		public virtual ExtraServiceCollection  importTextByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		public virtual void  save(ExtraServiceCollection col)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		public virtual void  exportText(ExtraServiceCollection col)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		public virtual void  saveByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(ExtraServiceCollection col, int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		public virtual void  exportTextByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(ExtraServiceCollection col, int extraServiceTable, System.String originCountryCode, System.String destinationCountryCode)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		
		private DataAccessHelper dah = null;
	}
}
