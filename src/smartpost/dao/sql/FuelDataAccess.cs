/*
 * SQL implementation of FuelDataAccessInterface for smartpost fuel surcharge rows.
 * loadByAccountNumber runs one parameterised select through SqlQuery, using the DataAccessHelper
 * given to the constructor, and read turns each result row into a Fuel object.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
namespace com.priravik.rate.smartpost.dao.sql
{
	/// <summary>
	/// This SQL layer only loads; it refuses import, save and export. Callers must use another
	/// data access implementation for those.
	/// </summary>
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/FuelDataAccessInterface;")]
	public class FuelDataAccess : FuelDataAccessInterface
	{
		/// <summary>
		/// Connection helper for every query; it is passed to SqlQuery.select unchanged and is only
		/// set in the constructor.
		/// </summary>
		private DataAccessHelper dah = null;
		//	Public methods
		public FuelDataAccess(DataAccessHelper dah)
		{
			this.dah = dah;
		}

		/// <summary> Rows of smartpost_fuel_surcharge for the account.</summary>
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual FuelCollection loadByAccountNumber(System.String accountNumber)
		{
			FuelCollection col = new FuelCollection();
			// The account number is passed as the value for the single ? placeholder rather than
			// joined into the SQL text, and the list that SqlQuery.select returns becomes the
			// collection's list.
			col.setFuelList(SqlQuery.select(dah, "select account_nbr, discount_pct, start_dt, end_dt, last_update_tmstp from smartpost_fuel_surcharge where account_nbr = ?", new System.Object[]{accountNumber}, new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// Reads by column position, 1 to 5, matching the order of the select list, so reordering
		/// or inserting columns in the query shifts values into the wrong setters; discount_pct
		/// reaches the fuel percentage through getInt, and the three date columns are kept as
		/// strings.
		/// </summary>
		private static System.Object read(java.sql.ResultSet rs)
		{
			Fuel f = new Fuel();
			f.setAccountNumber(rs.getString(1));
			f.setFuelPercentage(rs.getInt(2));
			f.setStartDate(rs.getString(3));
			f.setEndDate(rs.getString(4));
			f.setLastUpdate(rs.getString(5));
			return f;
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual FuelCollection importTextByAccountNumber(System.String accountNumber)
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual void saveByAccountNumber(FuelCollection col, System.String accountNumber)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}
		/// <exception cref="java.io.IOException">Thrown: java/io/IOException</exception>
		public virtual void exportTextByAccountNumber(FuelCollection col, System.String accountNumber)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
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
