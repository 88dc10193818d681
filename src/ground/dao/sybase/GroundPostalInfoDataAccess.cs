/*
 * Reads the ground_postal_info table into GroundPostalInfo entities: every row through load, or
 * the rows for one country and postal code through lookUpGroundPostalInfo. Both methods take a
 * connection from the shared helper, run one prepared query and map the twelve columns by
 * position. In finally they close the result set, then the statement, then hand the connection
 * back to the helper. Any SQLException from the query work becomes a RatingException with code 208
 * that carries the driver's message.
 */
using System;
using dao = com.priravik.rate.ground.dao;
using Entities = com.priravik.rate.ground.Entities;
namespace com.priravik.rate.ground.dao.sybase
{
	
	
	public class GroundPostalInfoDataAccess : GroundPostalInfoDataAccessInterface
	{
		/// <summary>
		/// Supplies and takes back connections, and each method pairs one getConnection with one
		/// putConnection.
		/// </summary>
		private DataAccessHelper helper = null;
		
		public GroundPostalInfoDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

        /// <summary>
        /// Loads the whole table. The flags are read with getBoolean here, while
        /// lookUpGroundPostalInfo reads the same columns as "Y" strings, so these reads depend on
        /// what the provider returns for those columns.
        /// </summary>
        public virtual Entities.GroundPostalInfoCollection load()
        {
            // These start as null so the finally block can tell which resources were actually
            // opened before a failure.
            java.sql.Connection con = null;
            java.sql.PreparedStatement stmt = null;
            java.sql.ResultSet rs = null;
            Entities.GroundPostalInfoCollection gpiCol;
            Entities.GroundPostalInfo gpi;
            try
            {
                con = helper.getConnection();
                // The column order here fixes the indexes read below: 1 is the country, 2 the
                // postal code, and 3 to 12 the eligibility flags.
                stmt = con.prepareStatement("select cntry_cd,pstl_cd,ads_elig_flg,cartage_elig_flg,rural_flg,sat_del_elig_flg,usps_elig_flg,mbg_elig_flg,fhd_prem_svc_flg,ak_urban_flg,hi_urban_flg,intra_oahu_flg from ground_postal_info ");
                gpiCol = new Entities.GroundPostalInfoCollection();
                rs = stmt.executeQuery();
                gpi = null;
                while (rs.next())
                {
                    gpi = new Entities.GroundPostalInfo();
                    gpi.setCountryCode(rs.getString(1));
                    // Postal codes are handled as int throughout this class, both in this read and
                    // in the lookup's parameter.
                    gpi.setPostalCode(rs.getInt(2));
                    gpi.setAdsEligible(rs.getBoolean(3));
                    gpi.setCartageEligible(rs.getBoolean(4));
                    gpi.setRural(rs.getBoolean(5));
                    gpi.setSatDeliveryEligible(rs.getBoolean(6));
                    gpi.setUspsEligible(rs.getBoolean(7));
                    gpi.setMbgEligible(rs.getBoolean(8));
                    gpi.setFhdPremiumSvcEligible(rs.getBoolean(9));
                    gpi.setAkUrban(rs.getBoolean(10));
                    gpi.setHiUrban(rs.getBoolean(11));
                    gpi.setIntraOahu(rs.getBoolean(12));
                    gpiCol.add(gpi);
                }
            }
            catch (java.sql.SQLException se)
            {
                // Because this always throws, every path that reaches the return has assigned
                // gpiCol.
                throw new com.priravik.rate.RatingException(208, se.getMessage());
            }
            finally
            {
                // Close errors are swallowed so they cannot replace the method's result or a
                // RatingException already in flight.
                if (rs != null)
                {
                    try
                    {
                        rs.close();
                    }
                    catch (java.sql.SQLException se_0)
                    {
                    }
                }
                if (stmt != null)
                {
                    try
                    {
                        stmt.close();
                    }
                    catch (java.sql.SQLException se_1)
                    {
                    }
                }
                // The connection goes back to the helper rather than being closed, and only if
                // getConnection succeeded.
                if (con != null)
                    helper.putConnection(con);
            }

            return gpiCol;
        }

        public virtual Entities.GroundPostalInfoCollection lookUpGroundPostalInfo(System.String countryCode, int postalCode)
        {
            Entities.GroundPostalInfoCollection col = new Entities.GroundPostalInfoCollection();
            java.sql.Connection con = null;
            java.sql.PreparedStatement stmt = null;
            java.sql.ResultSet rs = null;
            Entities.GroundPostalInfo gpi;
            try
            {
                con = helper.getConnection();
                // Uses positional ? markers: 1 is the country, 2 the postal code.
                stmt = con.prepareStatement("select cntry_cd,pstl_cd,ads_elig_flg,cartage_elig_flg,rural_flg,sat_del_elig_flg,usps_elig_flg,mbg_elig_flg,fhd_prem_svc_flg,ak_urban_flg,hi_urban_flg,intra_oahu_flg from ground_postal_info WHERE cntry_cd = ? AND pstl_cd = ?");
                stmt.setString(1, countryCode);
                stmt.setInt(2, postalCode);
                // Replaces the collection created at declaration with a fresh one, so the result
                // is empty, not null, when no row matches.
                col = new Entities.GroundPostalInfoCollection();
                rs = stmt.executeQuery();
                gpi = null;
                while (rs.next())
                {
                    gpi = new Entities.GroundPostalInfo();
                    gpi.setCountryCode(rs.getString(1));
                    gpi.setPostalCode(rs.getInt(2));
                    // A flag is true only when the column's string equals "Y". Any other value,
                    // including null, gives false.
                    gpi.setAdsEligible(rs.getString(3) == "Y");
                    gpi.setCartageEligible(rs.getString(4) == "Y");
                    gpi.setRural(rs.getString(5) == "Y");
                    gpi.setSatDeliveryEligible(rs.getString(6) == "Y");
                    gpi.setUspsEligible(rs.getString(7) == "Y");
                    gpi.setMbgEligible(rs.getString(8) == "Y");
                    gpi.setFhdPremiumSvcEligible(rs.getString(9) == "Y");
                    gpi.setAkUrban(rs.getString(10) == "Y");
                    gpi.setHiUrban(rs.getString(11) == "Y");
                    gpi.setIntraOahu(rs.getString(12) == "Y");
                    col.add(gpi);
                }
            }
            catch (java.sql.SQLException se)
            {
                // This uses the same code 208 as load, so the driver's message is the only detail
                // that tells the failures apart.
                throw new com.priravik.rate.RatingException(208, se.getMessage());
            }
            finally
            {
                if (rs != null)
                {
                    try
                    {
                        rs.close();
                    }
                    catch (java.sql.SQLException se_0)
                    {
                    }
                }
                if (stmt != null)
                {
                    try
                    {
                        stmt.close();
                    }
                    catch (java.sql.SQLException se_1)
                    {
                    }
                }
                if (con != null)
                    helper.putConnection(con);
            }

            return col;
        }
	}
}
