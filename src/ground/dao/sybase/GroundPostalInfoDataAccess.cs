using System;
using dao = com.priravik.rate.ground.dao;
using Entities = com.priravik.rate.ground.Entities;
namespace com.priravik.rate.ground.dao.sybase
{
	
	
	/// <summary>
	/// Reads ground postal-code eligibility flags; the two methods read the flag columns
	/// differently.
	/// </summary>
	public class GroundPostalInfoDataAccess : GroundPostalInfoDataAccessInterface
	{
		private DataAccessHelper helper = null;
		
		public GroundPostalInfoDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

        /// <summary>
        /// Loads the whole table. The flags are read with GetBoolean here, while
        /// lookUpGroundPostalInfo reads the same columns as "Y" strings, so these reads depend on
        /// what the provider returns for those columns.
        /// </summary>
        public virtual Entities.GroundPostalInfoCollection load()
        {
            System.Data.IDbConnection con = null;
            System.Data.IDbCommand stmt = null;
            System.Data.IDataReader rs = null;
            Entities.GroundPostalInfoCollection gpiCol;
            Entities.GroundPostalInfo gpi;
            try
            {
                con = helper.getConnection();
                stmt = con.CreateCommand();
                stmt.CommandText = "select cntry_cd,pstl_cd,ads_elig_flg,cartage_elig_flg,rural_flg,sat_del_elig_flg,usps_elig_flg,mbg_elig_flg,fhd_prem_svc_flg,ak_urban_flg,hi_urban_flg,intra_oahu_flg from ground_postal_info ";
                gpiCol = new Entities.GroundPostalInfoCollection();
                rs = stmt.ExecuteReader();
                gpi = null;
                while (rs.Read())
                {
                    gpi = new Entities.GroundPostalInfo();
                    gpi.setCountryCode(rs.GetString(0));
                    // The postal code is read as an int, so the column must hold numeric codes.
                    gpi.setPostalCode(rs.GetInt32(1));
                    gpi.setAdsEligible(rs.GetBoolean(2));
                    gpi.setCartageEligible(rs.GetBoolean(3));
                    gpi.setRural(rs.GetBoolean(4));
                    gpi.setSatDeliveryEligible(rs.GetBoolean(5));
                    gpi.setUspsEligible(rs.GetBoolean(6));
                    gpi.setMbgEligible(rs.GetBoolean(7));
                    gpi.setFhdPremiumSvcEligible(rs.GetBoolean(8));
                    gpi.setAkUrban(rs.GetBoolean(9));
                    gpi.setHiUrban(rs.GetBoolean(10));
                    gpi.setIntraOahu(rs.GetBoolean(11));
                    gpiCol.add(gpi);
                }
            }
            catch (System.Data.Common.DbException se)
            {
                throw new com.priravik.rate.RatingException(208, se.Message);
            }
            finally
            {
                if (rs != null)
                {
                    try
                    {
                        rs.Close();
                    }
                    catch (System.Data.Common.DbException se_0)
                    {
                    }
                }
                if (stmt != null)
                {
                    try
                    {
                        stmt.Dispose();
                    }
                    catch (System.Data.Common.DbException se_1)
                    {
                    }
                }
                if (con != null)
                    helper.putConnection((System.Data.IDbConnection)con);
            }

            return gpiCol;
        }

        /// <summary>
        /// Exact lookup by country and numeric postal code; the result is empty when no row
        /// matches.
        /// </summary>
        public virtual Entities.GroundPostalInfoCollection lookUpGroundPostalInfo(System.String countryCode, int postalCode)
        {
            Entities.GroundPostalInfoCollection col = new Entities.GroundPostalInfoCollection();
            System.Data.IDbConnection con = null;
            System.Data.IDbCommand stmt = null;
            System.Data.IDataReader rs = null;
            Entities.GroundPostalInfo gpi;
            try
            {
                con = helper.getConnection();
                stmt = con.CreateCommand();
                // Uses positional ? markers, so the parameters must be added in this order:
                // country, then postal code.
                stmt.CommandText = "select cntry_cd,pstl_cd,ads_elig_flg,cartage_elig_flg,rural_flg,sat_del_elig_flg,usps_elig_flg,mbg_elig_flg,fhd_prem_svc_flg,ak_urban_flg,hi_urban_flg,intra_oahu_flg from ground_postal_info WHERE cntry_cd = ? AND pstl_cd = ?";
                System.Data.IDbDataParameter countryParam = stmt.CreateParameter();
                countryParam.Value = countryCode;
                stmt.Parameters.Add(countryParam);
                System.Data.IDbDataParameter postalParam = stmt.CreateParameter();
                postalParam.Value = postalCode;
                stmt.Parameters.Add(postalParam);
                col = new Entities.GroundPostalInfoCollection();
                rs = stmt.ExecuteReader();
                gpi = null;
                while (rs.Read())
                {
                    gpi = new Entities.GroundPostalInfo();
                    gpi.setCountryCode(rs.GetString(0));
                    gpi.setPostalCode(rs.GetInt32(1));
                    // Only an exact "Y" counts as true; "y", a padded value or anything else reads
                    // as false.
                    gpi.setAdsEligible(rs.GetString(2) == "Y");
                    gpi.setCartageEligible(rs.GetString(3) == "Y");
                    gpi.setRural(rs.GetString(4) == "Y");
                    gpi.setSatDeliveryEligible(rs.GetString(5) == "Y");
                    gpi.setUspsEligible(rs.GetString(6) == "Y");
                    gpi.setMbgEligible(rs.GetString(7) == "Y");
                    gpi.setFhdPremiumSvcEligible(rs.GetString(8) == "Y");
                    gpi.setAkUrban(rs.GetString(9) == "Y");
                    gpi.setHiUrban(rs.GetString(10) == "Y");
                    gpi.setIntraOahu(rs.GetString(11) == "Y");
                    col.add(gpi);
                }
            }
            catch (System.Data.Common.DbException se)
            {
                throw new com.priravik.rate.RatingException(208, se.Message);
            }
            finally
            {
                if (rs != null)
                {
                    try
                    {
                        rs.Close();
                    }
                    catch (System.Data.Common.DbException se_0)
                    {
                    }
                }
                if (stmt != null)
                {
                    try
                    {
                        stmt.Dispose();
                    }
                    catch (System.Data.Common.DbException se_1)
                    {
                    }
                }
                if (con != null)
                    helper.putConnection((System.Data.IDbConnection)con);
            }

            return col;
        }
	}
}
