/*
 * Reads ground list fuel rows, each an operating company, start date, end date and fuel percent,
 * from the ground_list_fuel table over JDBC. load returns every row and lookUpGroundListFuel only
 * rows for one company whose date range covers a ship date. Both borrow a connection from the
 * helper, map columns 1 to 4 into GroundListFuel entities and turn SQLException into
 * RatingException 208. In finally they close the result set and statement before handing the
 * connection back with putConnection.
 */
using System;

namespace com.priravik.rate.ground.dao.sybase
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/GroundListFuelDataAccessInterface;")]
	public class GroundListFuelDataAccess : com.priravik.rate.ground.dao.GroundListFuelDataAccessInterface
	{
		private com.priravik.rate.ground.dao.DataAccessHelper helper = null;
		
		public GroundListFuelDataAccess(com.priravik.rate.ground.dao.DataAccessHelper helper)
		{
			this.helper = helper;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundListFuelCollection load()
		{
			java.sql.Connection con = null;
			java.sql.PreparedStatement pStmt = null;
			java.sql.ResultSet res = null;
			try
			{
				con = helper.getConnection();
				// No WHERE clause and no caching here, so every call queries the whole table.
				pStmt = con.prepareStatement("select operating_company_cd,start_dt,end_dt,fuel_pct from " + "ground_list_fuel ");
				com.priravik.rate.ground.Entities.GroundListFuelCollection lfColl = new com.priravik.rate.ground.Entities.GroundListFuelCollection();
				res = pStmt.executeQuery();
				com.priravik.rate.ground.Entities.GroundListFuel lf = null;
				while (res.next())
				{
					lf = new com.priravik.rate.ground.Entities.GroundListFuel();
					lf.setOperatingCompany(res.getString(1));
					lf.setStartDate(res.getString(2));
					lf.setEndDate(res.getString(3));
					lf.setFuelPercent(res.getInt(4));
					lfColl.add(lf);
				}
				// Returning inside try still runs the finally block, so cleanup happens on success
				// and on failure.
				return (lfColl);
			}
			catch (java.sql.SQLException ex)
			{
				// Only the driver's message is passed on, without the SQLException as cause.
				throw new com.priravik.rate.RatingException(208, ex.getMessage());
			}
			finally
			{
				// Close errors are ignored so they cannot replace the returned collection or the
				// exception already thrown.
				if (res != null)
				{
					try
					{
						res.close();
					}
					catch (java.sql.SQLException ex)
					{
						//Nothing to worry it. clean up issues
					}
				}
				if (pStmt != null)
				{
					try
					{
						pStmt.close();
					}
					catch (java.sql.SQLException ex)
					{
						//Nothing to worry it. clean up issues
					}
				}
				// The connection goes back to the helper rather than being closed here.
				if (con != null)
					helper.putConnection(con);
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundListFuelCollection lookUpGroundListFuel(System.String operatingCompany, System.String ship_date)
		{
			
			com.priravik.rate.ground.Entities.GroundListFuelCollection lfColl = new com.priravik.rate.ground.Entities.GroundListFuelCollection();
			
			java.sql.Connection con = null;
			
			java.sql.PreparedStatement pStmt = null;
			
			java.sql.ResultSet res = null;

			try
			{
				con = helper.getConnection();
				// BETWEEN is inclusive, so a ship date equal to start_dt or end_dt matches; the
				// date string is compared as the database treats that column, so its format must
				// suit the column.
				pStmt = con.prepareStatement("select operating_company_cd,start_dt,end_dt,fuel_pct from " + "ground_list_fuel WHERE ? = operating_company_cd and ? between start_dt " + "and end_dt");
				pStmt.setString(1, operatingCompany);
				pStmt.setString(2, ship_date);
				lfColl = new com.priravik.rate.ground.Entities.GroundListFuelCollection();
				res = pStmt.executeQuery();
				com.priravik.rate.ground.Entities.GroundListFuel lf = null;
				while (res.next())
				{
					lf = new com.priravik.rate.ground.Entities.GroundListFuel();
					lf.setOperatingCompany(res.getString(1));
					lf.setStartDate(res.getString(2));
					lf.setEndDate(res.getString(3));
					lf.setFuelPercent(res.getInt(4));
					lfColl.add(lf);
				}
				return (lfColl);
			}
			catch (java.sql.SQLException ex)
			{
				throw new com.priravik.rate.RatingException(208, ex.getMessage());
			}
			finally
			{
				if (res != null)
				{
					try
					{
						res.close();
					}
					catch (java.sql.SQLException ex)
					{
						//Nothing to worry it. clean up issues
					}
				}
				if (pStmt != null)
				{
					try
					{
						pStmt.close();
					}
					catch (java.sql.SQLException ex)
					{
						//Nothing to worry it. clean up issues
					}
				}
				if (con != null)
					helper.putConnection(con);
			}
		}
	}
}
