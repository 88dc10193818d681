/*
 * Reads rows of the international_zip_to_zone table through a JDBC connection borrowed from the
 * helper and turns each row into an InternationalZipToZone added to a collection. load fetches
 * every row for an origin and destination country pair, while lookUpIntlZone also keeps only rows
 * whose origin and destination zip ranges contain the given zips. Both methods hand the borrowed
 * connection back to the helper in their finally blocks, whether the query succeeds or fails.
 */
using System;
using java.sql;
using java.lang;
using com.priravik.rate.ground.Entities;
using com.priravik.rate;

namespace com.priravik.rate.ground.dao.sybase
{
	public class InternationalZipToZoneDataAccess : InternationalZipToZoneDataAccessInterface
	{

		private DataAccessHelper helper;
		
		public InternationalZipToZoneDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		/// <summary>
		/// Returns an empty collection, not null, when the country pair has no rows.
		/// </summary>
		public virtual InternationalZipToZoneCollection load(System.String originCountryCode, System.String destinationCountryCode)
		{
			
			java.sql.Connection conn = null;
			java.sql.PreparedStatement stmt = null;
			java.sql.ResultSet rs = null;
		
			InternationalZipToZoneCollection izcollection = new InternationalZipToZoneCollection();
			try
			{
				conn = helper.getConnection();
				stmt = conn.prepareStatement("select orig_cntry_cd,dest_cntry_cd,orig_zip_low,orig_zip_high,dest_zip_low,dest_zip_high,zone,srchg_cd from international_zip_to_zone WHERE orig_cntry_cd = ? AND dest_cntry_cd = ?");
				// Parameter indexes are 1-based and follow the order of the placeholders in the
				// statement text.
				stmt.setString(1, originCountryCode);
				stmt.setString(2, destinationCountryCode);

				izcollection = new InternationalZipToZoneCollection();
				rs = stmt.executeQuery();
				while (rs.next())
				{
					InternationalZipToZone iz = new InternationalZipToZone();
					// Columns are read by position, so these calls must stay in the same order as
					// the select list.
					iz.setOriginCountryCode(rs.getString(1));
					iz.setDestinationCountryCode(rs.getString(2));
					iz.setOriginZipLow(rs.getInt(3));
					iz.setOriginZipHigh(rs.getInt(4));
					iz.setDestZipLow(rs.getInt(5));
					iz.setDestZipHigh(rs.getInt(6));
					iz.setZone(rs.getInt(7));
					iz.setSurchargeCode(rs.getInt(8));
					
					izcollection.add(iz);
				}
				
			}
			catch (java.sql.SQLException ex)
			{
				// Any SQL failure while preparing, binding or reading becomes RatingException code
				// 208 carrying the driver's message; the finally block still runs before it
				// propagates.
				throw new RatingException(208, ex.getMessage());
			}
			finally 
			{
				// Closes the result set before its statement, then returns the connection; close
				// failures are swallowed so the connection is still handed back.
				if(null != rs) 
				{
					try { rs.close(); }
					catch (java.sql.SQLException) { }
				}
				if(null != stmt)
				{
					try { stmt.close(); }
					catch (java.sql.SQLException) { }
				}
				if(null != conn)
					helper.putConnection(conn);
			}
			return izcollection;
		}

		/// <summary>
		/// Zips are compared as integers, so callers pass them already converted to numbers.
		/// </summary>
		public virtual InternationalZipToZoneCollection lookUpIntlZone(System.String originCountryCode, System.String destinationCountryCode, System.Int32 orig_zip, System.Int32 dest_zip)
		{
			InternationalZipToZoneCollection izcollection = new InternationalZipToZoneCollection();
			java.sql.Connection conn = null;
			java.sql.PreparedStatement stmt = null;
			java.sql.ResultSet rs = null;
			try
			{
				conn = helper.getConnection();
				// BETWEEN includes both ends: with orig_zip 30000, a row whose origin range is
				// 30000 to 30999 matches. Overlapping rows can all match, and every one is added
				// to the collection.
				stmt = conn.prepareStatement("select orig_cntry_cd,dest_cntry_cd,orig_zip_low,orig_zip_high,dest_zip_low,dest_zip_high,zone,srchg_cd from international_zip_to_zone WHERE (? = orig_cntry_cd and ? = dest_cntry_cd) and (? between orig_zip_low and orig_zip_high) and (? between dest_zip_low and dest_zip_high)");
				stmt.setString(1, originCountryCode);
				stmt.setString(2, destinationCountryCode);
				stmt.setInt(3, orig_zip);
				stmt.setInt(4, dest_zip);

				izcollection = new InternationalZipToZoneCollection();
				rs = stmt.executeQuery();
				while (rs.next())
				{
					InternationalZipToZone iz = new InternationalZipToZone();
					iz.setOriginCountryCode(rs.getString(1));
					iz.setDestinationCountryCode(rs.getString(2));
					iz.setOriginZipLow(rs.getInt(3));
					iz.setOriginZipHigh(rs.getInt(4));
					iz.setDestZipLow(rs.getInt(5));
					iz.setDestZipHigh(rs.getInt(6));
					iz.setZone(rs.getInt(7));
					iz.setSurchargeCode(rs.getInt(8));
					
					izcollection.add(iz);
				}
				
			}
			catch (java.sql.SQLException ex)
			{
				throw new RatingException(208, ex.getMessage());
			}
			finally 
			{
				if(null != rs) 
				{
					try { rs.close(); }
					catch (java.sql.SQLException) { }
				}
				if(null != stmt)
				{
					try { stmt.close(); }
					catch (java.sql.SQLException) { }
				}
				if(null != conn)
					helper.putConnection(conn);
			}
			return izcollection;
		}
	}
}
