/*
 * Reads rows from the minimum_charge database table, each giving an account, unit of measure,
 * zone, country, service, minimum package weight and minimum rate. Both lookups take a connection
 * from the helper, run a parameterized query, copy each row into a MinimumCharge, and hand the
 * connection back through putConnection instead of closing it. load filters by account, country
 * and service; lookUpMinimumCharge also filters by zone.
 */
namespace com.priravik.rate.ground.dao.sybase {
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;com/priravik/rate/ground/dao/MinimumChargeDataAccessInterface;")]
	public class MinimumChargeDataAccess : System.Object, com.priravik.rate.ground.dao.MinimumChargeDataAccessInterface {
		private DataAccessHelper helper;

		public MinimumChargeDataAccess(
			DataAccessHelper helper) {
			this.helper = null;
			this.helper = helper;
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.MinimumChargeCollection
			load(System.String accountNumber, System.String countryCode,
			int serviceCode) {
			java.sql.Connection conn = null;
			java.sql.PreparedStatement stmt = null;
			java.sql.ResultSet rs = null;
			com.priravik.rate.ground.Entities.MinimumChargeCollection result;
			com.priravik.rate.ground.Entities.MinimumCharge entry;
			try {
				conn = helper.getConnection();
				// Parameters are bound by position below, so their order must follow the
				// placeholders: account, country, then service.
				stmt =
					conn.prepareStatement(
						"select account_number,unit_of_measure,zone_num,country_code,service_code," +
						"min_pkg_weight,min_rate from minimum_charge " +
						"WHERE account_number = ? AND country_code = ? AND service_code = ?");
				stmt.setString(1, accountNumber);
				stmt.setString(2, countryCode);
				stmt.setInt(3, serviceCode);
				result =
					new com.priravik.rate.ground.Entities.MinimumChargeCollection();
				rs = stmt.executeQuery();
				entry = null;
				// Columns are read by their position in the select list, so adding or reordering
				// columns in the query shifts every index. When no rows match, the result is an
				// empty collection rather than null.
				while (rs.next()) {
					entry =
						new com.priravik.rate.ground.Entities.MinimumCharge();
					entry.setAccountNumber(rs.getString(1));
					entry.setUnitOfMeasure(rs.getString(2));
					entry.setZoneNum(rs.getInt(3));
					entry.setCountryCode(rs.getString(4));
					entry.setServiceCode(rs.getInt(5));
					entry.setMinPkgWeight(rs.getInt(6));
					entry.setMinRate(rs.getDouble(7));
					result.add(entry);
				}
			} catch (java.sql.SQLException e) {
				// Only the SQL message is carried into RatingException 208; the SQLException
				// itself is not attached.
				throw new com.priravik.rate.RatingException(208, e.getMessage());
			} finally {
				// Cleanup runs after both success and failure. Errors from close are ignored so
				// they can't replace the original outcome, and the connection goes back to the
				// helper rather than being closed.
				if (rs != null)
					try {
						rs.close();
					} catch (java.sql.SQLException) {
					}
				if (stmt != null)
					try {
						stmt.close();
					} catch (java.sql.SQLException) {
					}
				if (conn != null)
					helper.putConnection(conn);
			}
			return result;
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.MinimumChargeCollection
			lookUpMinimumCharge(System.String accountNumber,
			System.String countryCode, int serviceCode, int zoneNum) {
			com.priravik.rate.ground.Entities.MinimumChargeCollection result =
				new com.priravik.rate.ground.Entities.MinimumChargeCollection();
			java.sql.Connection conn = null;
			java.sql.PreparedStatement stmt = null;
			java.sql.ResultSet rs = null;
			com.priravik.rate.ground.Entities.MinimumCharge entry;
			try {
				conn = helper.getConnection();
				// Same query as load with zone_num as a fourth bound parameter, so the result is
				// the subset of load's rows for that zone.
				stmt =
					conn.prepareStatement(
						"select account_number,unit_of_measure,zone_num,country_code,service_code," +
						"min_pkg_weight,min_rate from minimum_charge " +
						"WHERE account_number = ?" + " AND country_code = ?" +
						" AND service_code = ?" + " AND zone_num = ?");
				stmt.setString(1, accountNumber);
				stmt.setString(2, countryCode);
				stmt.setInt(3, serviceCode);
				stmt.setInt(4, zoneNum);
				result =
					new com.priravik.rate.ground.Entities.MinimumChargeCollection();
				rs = stmt.executeQuery();
				entry = null;
				while (rs.next()) {
					entry =
						new com.priravik.rate.ground.Entities.MinimumCharge();
					entry.setAccountNumber(rs.getString(1));
					entry.setUnitOfMeasure(rs.getString(2));
					entry.setZoneNum(rs.getInt(3));
					entry.setCountryCode(rs.getString(4));
					entry.setServiceCode(rs.getInt(5));
					entry.setMinPkgWeight(rs.getInt(6));
					entry.setMinRate(rs.getDouble(7));
					result.add(entry);
				}
			} catch (java.sql.SQLException e) {
				throw new com.priravik.rate.RatingException(208, e.getMessage());
			} finally {
				if (rs != null)
					try {
						rs.close();
					} catch (java.sql.SQLException) {
					}
				if (stmt != null)
					try {
						stmt.close();
					} catch (java.sql.SQLException) {
					}
				if (conn != null)
					helper.putConnection(conn);
			}
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new System.Object MemberwiseClone() {
			// Shallow copy, so the clone shares the same helper.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override System.String ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
