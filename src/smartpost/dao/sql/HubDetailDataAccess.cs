/*
 * Loads SmartPost hub rows from the smartpost_master_hub table into a HubDetailCollection: load
 * runs one SELECT through SqlQuery with no parameters and hands each row to read, which builds a
 * HubDetail from the columns by position. The import, save and export methods throw
 * RuntimeException, so load is the only working operation in this layer.
 */
namespace com.priravik.rate.smartpost.dao.sql {
	using System;
	using com.priravik.rate.smartpost.Entities;
	using com.priravik.rate.ground.dao;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary> <p>HubDetailDataAccess</p></summary>
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/HubDetailDataAccessInterface;")]
	public class HubDetailDataAccess : HubDetailDataAccessInterface
	{
		private DataAccessHelper dah;
		
		/// <summary> Construct Hub Detail Data Access Object</summary>
		/// <param name="dah">default data access helper</param>
		public HubDetailDataAccess(DataAccessHelper dah):base()
		{
			this.dah = null;
			this.dah = dah;
		}

		/// <summary> Load all Hub Detail elements</summary>
		/// <returns> every row of smartpost_master_hub
		/// </returns>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual HubDetailCollection load()
		{
			HubDetailCollection col = new HubDetailCollection();
			// Column order in this SELECT must match the indexes in read, since adding or moving a
			// column shifts every later setter.
			col.setHubDetailList(SqlQuery.select(dah, "select hub_nm, state_cd, hub_id_cd, hub_postal_cd, hub_nbr, location_id_cd, abbr_hub_nm, start_dt, end_dt, last_update_tmstp from smartpost_master_hub", new System.Object[0], new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// ResultSet columns are numbered from 1 in select order, so column 4 is hub_postal_cd and
		/// column 5 is hub_nbr.
		/// </summary>
		private static System.Object read(java.sql.ResultSet rs)
		{
			HubDetail hd = new HubDetail();
			hd.setHubName(rs.getString(1));
			hd.setStateCode(rs.getString(2));
			hd.setHubId(rs.getString(3));
			// The hub postal code is stored as an int, so a code written with a leading zero such
			// as 01234 becomes 1234.
			hd.setHubZip(rs.getInt(4));
			hd.setHubNumber(rs.getInt(5));
			hd.setLocationId(rs.getString(6));
			hd.setHubAbbreviation(rs.getString(7));
			hd.setStartDate(rs.getString(8));
			hd.setEndDate(rs.getString(9));
			hd.setLastUpdate(rs.getString(10));
			return hd;
		}
		
		/// <summary> Import Hub Detail Data</summary>
		/// <returns> hub detail
		/// </returns>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual HubDetailCollection importText()
		{
			// Callers holding the interface get an unchecked RuntimeException here rather than the
			// declared IOException.
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		
		/// <param name="col">HubDetailCollection
		/// </param>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void save(HubDetailCollection col)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		
		/// <param name="col">HubDetailCollection
		/// </param>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void exportText(HubDetailCollection col)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The returned copy is base.MemberwiseClone's shallow one and shares the same dah
			// reference.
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
