/*
 * Reads service_level_info rows over connections borrowed from DataAccessHelper. load reads the
 * whole table, and lookUpServiceLevelInfo reads only the rows for one origin country and operating
 * company. Both copy the 22 selected columns, by position, into a fresh ServiceLevelInfo per row
 * and add it to a collection. SQL errors become RatingException 208, and the finally blocks close
 * the result set and statement, ignoring close errors, and return the connection to the helper.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao.sybase
{
    public class ServiceLevelInfoDataAccess : ServiceLevelInfoDataAccessInterface
    {
        DataAccessHelper helper = null;

        public ServiceLevelInfoDataAccess(DataAccessHelper helper)
        {
            this.helper = helper;
        }


        /// <summary>
        /// With no WHERE clause, every row of the table is returned, in whatever order the database
        /// yields them.
        /// </summary>
        public virtual ServiceLevelInfoCollection load()
        {
            java.sql.Connection con = null;
            java.sql.PreparedStatement stmt = null;
            java.sql.ResultSet rs = null;
            ServiceLevelInfoCollection col;
            ServiceLevelInfo sli;
            try
            {
                con = helper.getConnection();
                // Columns are read back by ordinal, so the select list order must match the getter
                // indexes below. Adding or moving a column means renumbering every later rs.get
                // call.
                stmt = con.prepareStatement("select svc_cd,max_pkg_size,max_pkg_1_side,os1,os1_wgt,os2,os2_wgt,os3,os3_wgt,max_pkg_wgt,max_pkg_xy_wgt,addl_hndlg_size,orig_cntry_cd,dest_cntry_cd,opco,svc_desc,grnd_svc_cd,max_cod_amt,max_cod_cash_amt,max_dec_val_amt,ahs_weight,ahs_width_dim from service_level_info ");
                col = new ServiceLevelInfoCollection();

                rs = stmt.executeQuery();

                sli = new ServiceLevelInfo();
                while (rs.next())
                {
                    // Column 1 is svc_cd and is kept as a string, while most of the size, weight
                    // and amount columns after it are read as ints.
                    sli.setServiceCode(rs.getString(1));
                    sli.setMaxPkgSize(rs.getInt(2));
                    sli.setMaxPkg1Side(rs.getInt(3));
                    sli.setOs1(rs.getInt(4));
                    sli.setOs1Wt(rs.getInt(5));
                    sli.setOs2(rs.getInt(6));
                    sli.setOs2Wt(rs.getInt(7));
                    sli.setOs3(rs.getInt(8));
                    sli.setOs3Wt(rs.getInt(9));
                    sli.setMaxPkgWt(rs.getInt(10));
                    sli.setMaxPkgXYWt(rs.getInt(11));
                    // Column 12, addl_hndlg_size, feeds the additional-handling size limit.
                    sli.setAddlHandlingSize(rs.getInt(12));
                    sli.setOriginCountry(rs.getString(13));
                    sli.setDestCountry(rs.getString(14));
                    sli.setOperatingCompany(rs.getString(15));
                    sli.setServiceDesc(rs.getString(16));
                    // Column 17, grnd_svc_cd, is read with getInt, so it is stored as a number
                    // rather than text.
                    sli.setGroundServiceCode(rs.getInt(17));
                    sli.setMaxCodAmount(rs.getInt(18));
                    sli.setMaxCodCashAmount(rs.getInt(19));
                    sli.setMaxDecValAmount(rs.getInt(20));
                    // Columns 21 and 22 are ahs_weight and ahs_width_dim; the width column goes to
                    // setAddlHandlingSecondDim.
                    sli.setAddlHandlingWeight(rs.getInt(21));
                    sli.setAddlHandlingSecondDim(rs.getInt(22));
                    col.add(sli);
                    // A new entity per row keeps each collection entry separate rather than one
                    // object overwritten by later rows.
                    sli = new ServiceLevelInfo();
                }
            }
            catch (java.sql.SQLException e)
            {
                // Any SQL failure, including a failed prepare or connect, surfaces as code 208
                // with the driver's message.
                throw new RatingException(208, e.getMessage());
            }
            finally
            {
                try
                {
                    if (rs != null) rs.close();
                }
                catch (java.sql.SQLException)
                {
                }
                try
                {
                    if (stmt != null) stmt.close();
                }
                catch (java.sql.SQLException)
                {
                }
                // The connection is returned only if one was obtained, whether or not the query
                // succeeded.
                if (con != null)
                    helper.putConnection(con);
            }
            return col;
        }

        /// <summary>
        /// Returns an empty collection when no row matches both the origin country and the
        /// operating company.
        /// </summary>
        public virtual ServiceLevelInfoCollection lookUpServiceLevelInfo(String originCountry, String operatingCompany)
        {
            ServiceLevelInfoCollection col = new ServiceLevelInfoCollection();

            java.sql.Connection con = null;
            java.sql.PreparedStatement stmt = null;
            java.sql.ResultSet rs = null;
            ServiceLevelInfo sli;

            try
            {
                con = helper.getConnection();
                // Same column list and order as load, so the ordinal reads below must be kept in
                // step with both queries.
                stmt = con.prepareStatement("select svc_cd,max_pkg_size,max_pkg_1_side,os1,os1_wgt,os2,os2_wgt,os3,os3_wgt,max_pkg_wgt,max_pkg_xy_wgt,addl_hndlg_size,orig_cntry_cd,dest_cntry_cd,opco,svc_desc,grnd_svc_cd,max_cod_amt,max_cod_cash_amt,max_dec_val_amt,ahs_weight,ahs_width_dim from service_level_info WHERE orig_cntry_cd = ? AND opco = ?");

                // Parameter 1 binds orig_cntry_cd and parameter 2 binds opco, following the order
                // of the placeholders.
                stmt.setString(1, originCountry);
                stmt.setString(2, operatingCompany);

                col = new ServiceLevelInfoCollection();

                rs = stmt.executeQuery();

                sli = new ServiceLevelInfo();
                while (rs.next())
                {
                    sli.setServiceCode(rs.getString(1));
                    sli.setMaxPkgSize(rs.getInt(2));
                    sli.setMaxPkg1Side(rs.getInt(3));
                    sli.setOs1(rs.getInt(4));
                    sli.setOs1Wt(rs.getInt(5));
                    sli.setOs2(rs.getInt(6));
                    sli.setOs2Wt(rs.getInt(7));
                    sli.setOs3(rs.getInt(8));
                    sli.setOs3Wt(rs.getInt(9));
                    sli.setMaxPkgWt(rs.getInt(10));
                    sli.setMaxPkgXYWt(rs.getInt(11));
                    sli.setAddlHandlingSize(rs.getInt(12));
                    sli.setOriginCountry(rs.getString(13));
                    sli.setDestCountry(rs.getString(14));
                    sli.setOperatingCompany(rs.getString(15));
                    sli.setServiceDesc(rs.getString(16));
                    sli.setGroundServiceCode(rs.getInt(17));
                    sli.setMaxCodAmount(rs.getInt(18));
                    sli.setMaxCodCashAmount(rs.getInt(19));
                    sli.setMaxDecValAmount(rs.getInt(20));
                    sli.setAddlHandlingWeight(rs.getInt(21));
                    sli.setAddlHandlingSecondDim(rs.getInt(22));
                    col.add(sli);
                    // Fresh entity after each add, as in load.
                    sli = new ServiceLevelInfo();
                }
            }
            catch (java.sql.SQLException e)
            {
                throw new RatingException(208, e.getMessage());
            }
            finally
            {
                try
                {
                    if (rs != null) rs.close();
                }
                catch (java.sql.SQLException)
                {
                }
                try
                {
                    if (stmt != null) stmt.close();
                }
                catch (java.sql.SQLException)
                {
                }
                // Connection handed back to the helper on every exit path where one was obtained.
                if (con != null)
                    helper.putConnection(con);
            }
            return col;
        }
    }
}
