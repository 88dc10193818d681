/*
 * Reads ground customer profile rows for one account and ship country from a SQL database through
 * JDBC. Both methods run the same parameterized query, map the thirteen selected columns by
 * position into GroundCustomerProfile objects, and return them in a collection that is empty when
 * no row matches. Each call borrows a connection from the shared DataAccessHelper and gives it
 * back with putConnection in a finally block instead of closing it.
 */
using System;
using java.sql;

namespace com.priravik.rate.ground.dao.sybase
{
	
	public class GroundCustomerProfileDataAccess : com.priravik.rate.ground.dao.GroundCustomerProfileDataAccessInterface
	{
		/// <summary>
		/// Supplies pooled connections through getConnection and takes them back through
		/// putConnection; it is the only state the class keeps.
		/// </summary>
		private DataAccessHelper helper;
		
		public GroundCustomerProfileDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		
		public virtual com.priravik.rate.ground.Entities.GroundCustomerProfileCollection load(System.String accountNumber, System.String shipCountryCode)
		{
			Connection sqlCon = null;
			PreparedStatement sqlStmt = null;
			ResultSet rs = null;
			try
			{
				sqlCon = this.helper.getConnection();
				// The order of the select list fixes the column indexes used with getString and
				// getInt below, so adding or reordering a column means changing both places.
				sqlStmt = sqlCon.prepareStatement("select account_number,customer_type,ship_country_code,bill_country_code,national_country_code,rating_table_code,extra_service_code,fhd_extra_service_code,dom_dim_divsr,intl_dim_divsr,os_dim_flg,dom_dim_thrsh,intl_dim_thrsh from ground_customer_profile WHERE account_number = ? AND ship_country_code = ?");
				// The account and country are bound as statement parameters at positions 1 and 2,
				// in the order the WHERE clause names them.
				sqlStmt.setString(1, accountNumber);
				sqlStmt.setString(2, shipCountryCode);
				com.priravik.rate.ground.Entities.GroundCustomerProfileCollection collection = new com.priravik.rate.ground.Entities.GroundCustomerProfileCollection();
				rs = sqlStmt.executeQuery();
				com.priravik.rate.ground.Entities.GroundCustomerProfile profile = null;
				while (rs.next())
				{
					profile = new com.priravik.rate.ground.Entities.GroundCustomerProfile();
					profile.setAccountNumber(rs.getString(1));
					profile.setCustomerType(rs.getString(2));
					profile.setShipCountryCode(rs.getString(3));
					profile.setBillCountryCode(rs.getString(4));
					profile.setNationalCountryCode(rs.getString(5));
					profile.setRatingTableCode(rs.getString(6));
					profile.setExtraServiceCode(rs.getString(7));
					profile.setFhdExtraServiceCode(rs.getString(8));
					// JDBC getInt returns 0 when the column is SQL NULL, so a missing divisor or
					// threshold shows up as 0 in the profile.
					profile.setDomesticDimDivisor(rs.getInt(9));
					profile.setInternationalDimDivisor(rs.getInt(10));
					profile.setOsDimFlag(rs.getString(11));
					profile.setDomesticDimThreshold(rs.getInt(12));
					profile.setInternationalDimThreshold(rs.getInt(13));
					collection.add(profile);
				}
				
				// The finally block below still runs after this return, so the result set, the
				// statement and the connection are all dealt with first.
				return collection;
			}
			catch (SQLException e)
			{
				// Only the message goes into RatingException 208; the SQLException itself is not
				// attached as a cause.
				throw new RatingException(208, e.getMessage());
			}
			finally
			{
				// Resources are released in reverse order: result set, then statement, then
				// connection. Close failures are ignored, so the connection is still handed back
				// to the helper.
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (SQLException)
					{
					}
				}
				if (sqlStmt != null)
				{
					try
					{
						sqlStmt.close();
					}
					catch (SQLException)
					{
					}
				}
				if (sqlCon != null)
					this.helper.putConnection(sqlCon);
			}
		}
		
		/// <summary>
		/// Runs the same query and mapping as load, but returns after the finally block instead of
		/// from inside the try.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.GroundCustomerProfileCollection lookUpGroundCustomerProfile(System.String accountNumber, System.String shipCountryCode)
		{
			com.priravik.rate.ground.Entities.GroundCustomerProfileCollection groundcustomerprofiles = new com.priravik.rate.ground.Entities.GroundCustomerProfileCollection();
			Connection sqlCon = null;
			PreparedStatement sqlStmt = null;
			ResultSet rs = null;
			try
			{
				sqlCon = this.helper.getConnection();
				sqlStmt = sqlCon.prepareStatement("select account_number,customer_type,ship_country_code,bill_country_code,national_country_code,rating_table_code,extra_service_code,fhd_extra_service_code,dom_dim_divsr,intl_dim_divsr,os_dim_flg,dom_dim_thrsh,intl_dim_thrsh from ground_customer_profile WHERE account_number = ? AND ship_country_code = ?");
				sqlStmt.setString(1, accountNumber);
				sqlStmt.setString(2, shipCountryCode);
				groundcustomerprofiles = new com.priravik.rate.ground.Entities.GroundCustomerProfileCollection();
				rs = sqlStmt.executeQuery();
				com.priravik.rate.ground.Entities.GroundCustomerProfile profile = null;
				while (rs.next())
				{
					profile = new com.priravik.rate.ground.Entities.GroundCustomerProfile();
					profile.setAccountNumber(rs.getString(1));
					profile.setCustomerType(rs.getString(2));
					profile.setShipCountryCode(rs.getString(3));
					profile.setBillCountryCode(rs.getString(4));
					profile.setNationalCountryCode(rs.getString(5));
					profile.setRatingTableCode(rs.getString(6));
					profile.setExtraServiceCode(rs.getString(7));
					profile.setFhdExtraServiceCode(rs.getString(8));
					profile.setDomesticDimDivisor(rs.getInt(9));
					profile.setInternationalDimDivisor(rs.getInt(10));
					profile.setOsDimFlag(rs.getString(11));
					profile.setDomesticDimThreshold(rs.getInt(12));
					profile.setInternationalDimThreshold(rs.getInt(13));
					groundcustomerprofiles.add(profile);
				}
			}
			catch (SQLException sqle)
			{
				throw new RatingException(208, sqle.getMessage());
			}
			finally
			{
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (SQLException)
					{
					}
				}
				if (sqlStmt != null)
				{
					try
					{
						sqlStmt.close();
					}
					catch (SQLException)
					{
					}
				}
				if (sqlCon != null)
					this.helper.putConnection(sqlCon);
			}
			return groundcustomerprofiles;
		}
	}
}
