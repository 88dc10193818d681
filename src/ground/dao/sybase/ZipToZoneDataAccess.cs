/*
 * Reads rows of the zip_to_zone table through connections borrowed from a DataAccessHelper and
 * turns each row into a ZipToZone entity in a ZipToZoneCollection. load returns every row, while
 * lookUpDomZone returns only rows whose orig_zip equals the origin and whose dest_zip_low to
 * dest_zip_high range holds the destination. Both methods close the result set and statement and
 * give the connection back to the helper in finally blocks, so the connection is returned whether
 * the query succeeds or throws. SQL failures surface as RatingException code 208.
 */
namespace com.priravik.rate.ground.dao.sybase
{
	using System;

	/// <summary>
	/// Provides database access facilities for the zip_to_zone table.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/ZipToZoneDataAccessInterface;")]
	public class ZipToZoneDataAccess : ZipToZoneDataAccessInterface
	{
		/// <summary>
		/// Source and sink of connections for both queries; each method takes one and puts it back
		/// before returning.
		/// </summary>
		private DataAccessHelper helper;

		public ZipToZoneDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ZipToZoneCollection load()
		{
			java.sql.Connection connection = (java.sql.Connection)null;
			java.sql.PreparedStatement statement = (java.sql.PreparedStatement)null;
			java.sql.ResultSet rs = (java.sql.ResultSet)null;
			com.priravik.rate.ground.Entities.ZipToZoneCollection rv;
			com.priravik.rate.ground.Entities.ZipToZone ztz;
			try
			{
				connection = helper.getConnection();
				statement = connection.prepareStatement("select orig_zip,dest_zip_low,dest_zip_high,zone from zip_to_zone ");
				rv = new com.priravik.rate.ground.Entities.ZipToZoneCollection();
				rs = statement.executeQuery();
				ztz = null;
					// The update clause runs after the body, so each rs.next() first creates a
					// fresh ZipToZone, then columns 1 to 4 fill it and it is added; every row gets
					// its own entity, and an empty result gives an empty collection.
					for (;rs.next();ztz.setOriginZip(rs.getInt(1)), ztz.setDestZipLow(rs.getInt(2)), ztz.setDestZipHigh(rs.getInt(3)), ztz.setZone(rs.getInt(4)), rv.add(ztz))
					{
						ztz = new com.priravik.rate.ground.Entities.ZipToZone();
					}
			}
			catch (java.sql.SQLException e)
			{
				// Only the driver's message is carried over; the SQLException itself is not passed
				// to the RatingException.
				throw new RatingException(208, e.getMessage());
			}
			finally
			{
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				if (statement != null)
				{
					try
					{
						statement.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				// The connection is handed back to the helper rather than closed here.
				if (connection != null)
				{
					helper.putConnection(connection);
				}
			}

			return (com.priravik.rate.ground.Entities.ZipToZoneCollection)rv;
		}

		/// <summary>
		/// Returns a collection of the zone.
		/// </summary>
		/// <param name="originZip">Origin zipcode</param>
		/// <param name="dest_zip">Destination zipcode</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ZipToZoneCollection lookUpDomZone(int 
			originZip, int dest_zip)
		{
			com.priravik.rate.ground.Entities.ZipToZoneCollection zipToZoneCol = new com.priravik.rate.ground.Entities.ZipToZoneCollection();
			java.sql.Connection connection = (java.sql.Connection)null;
			java.sql.PreparedStatement statement = (java.sql.PreparedStatement)null;
			java.sql.ResultSet rs = (java.sql.ResultSet)null;
			com.priravik.rate.ground.Entities.ZipToZone entity;
			try
			{
				connection = helper.getConnection();
				// BETWEEN is inclusive: for origin 100 and destination 250, a row 100/200/299
				// matches, as do destinations 200 and 299 exactly; every overlapping row that
				// matches is returned.
				statement = connection.prepareStatement("select orig_zip,dest_zip_low,dest_zip_high,zone from zip_to_zone WHERE ? = orig_zip and ? between dest_zip_low and dest_zip_high");
				statement.setInt(1, originZip);
				statement.setInt(2, dest_zip);
				zipToZoneCol = new com.priravik.rate.ground.Entities.ZipToZoneCollection();
				rs = statement.executeQuery();
				entity = null;
					// Same row-to-entity pattern as in load, one new entity per matching row.
					for (;rs.next();entity.setOriginZip(rs.getInt(1)), entity.setDestZipLow(rs.getInt(2)), entity.setDestZipHigh(rs.getInt(3)), entity.setZone(rs.getInt(4)), zipToZoneCol.add(entity))
					{
						entity = new com.priravik.rate.ground.Entities.ZipToZone();
					}
			}
			catch (java.sql.SQLException e)
			{
				throw new RatingException(208, e.getMessage());
			}
			finally
			{
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				if (statement != null)
				{
					try
					{
						statement.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				if (connection != null)
				{
					helper.putConnection(connection);
				}
			}

			return (com.priravik.rate.ground.Entities.ZipToZoneCollection)zipToZoneCol;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			// Text comes from ObjectImpl.jloToString rather than from any field of this class.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
