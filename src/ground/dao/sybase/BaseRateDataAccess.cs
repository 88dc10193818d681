/*
 * Reads base rates from the base_rate table. Each method borrows a connection from the helper,
 * runs a parameterized select, turns every returned row into a BaseRate and adds it to a new
 * BaseRateCollection. load filters by origin, destination and rating table only, so it returns
 * every zone and weight for that lane; lookUpBaseRate also fixes zone and weight. Both map SQL
 * errors to RatingException code 208. Both close the result set and statement and hand the
 * connection back in finally, even when the query fails.
 */
namespace com.priravik.rate.ground.dao.sybase
{
	using System;
    using BaseRateCollection = com.priravik.rate.ground.Entities.BaseRateCollection;
    using BaseRate = com.priravik.rate.ground.Entities.BaseRate;
    using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;

	#region BaseRateDATAACCESS_CLASS
	/// <summary>
	/// BaseRateDataAccess
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/BaseRateDataAccessInterface;")]
    public class BaseRateDataAccess : BaseRateDataAccessInterface
	{
		#region BaseRateDataAccess_MEMBERS
		private DataAccessHelper helper = null;
		#endregion //BaseRateDataAccess_MEMBERS

		#region BaseRateDataAccess_Constructor
		//-------- Constructor --------//
		public BaseRateDataAccess(DataAccessHelper helper) { this.helper = helper; }
		#endregion //Constructor

		#region BaseRateDataAccess_METHODS

        /// <summary>
        /// The parameter order here is origin, destination, table, unlike lookUpBaseRate, which
        /// starts with the table code. The positional setString calls below follow the order of the
        /// WHERE clause, not the method signature.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual BaseRateCollection load(System.String originCountryCode, System.String destinationCountryCode, System.String ratingTableCode)
		{
            java.sql.Connection con = null;
			java.sql.PreparedStatement ps = null;
            java.sql.ResultSet rs = null;
			BaseRateCollection brc;
			BaseRate br;

			try
			{
				con = helper.getConnection();
                ps = con.prepareStatement("select rating_table_code,origin_country_code,destination_country_code,zone_num,weight,base_rate,effective_date,end_date from base_rate WHERE origin_country_code = ? AND destination_country_code = ? AND rating_table_code = ?");
                ps.setString(1, originCountryCode);
                ps.setString(2, destinationCountryCode);
                ps.setString(3, ratingTableCode);

                brc = new BaseRateCollection();
				rs = ps.executeQuery();
				br = null;
				// Column indexes 1 to 8 follow the order of the select list, so changing that list
				// means renumbering these getters. When no row matches, the collection is returned
				// empty, not null.
				while (rs.next())
				{               
					br = new BaseRate();
                    br.setRatingTableCode(rs.getString(1));
                    br.setOriginCountryCode(rs.getString(2));
                    br.setDestinationCountryCode(rs.getString(3));
                    br.setZoneNum(rs.getInt(4));
                    br.setWeight(rs.getInt(5));
                    br.setBaseRate(rs.getDouble(6));
                    br.setEffectiveDate(rs.getString(7));
                    br.setEndDate(rs.getString(8));
                    brc.add(br);
				}//end while(rs.next())
			}//end try
            catch (java.sql.SQLException se)
			{				
			    // The SQL message becomes the exception text, and any rows collected so far are
			    // dropped.
			    throw new RatingException(208, se.getMessage());
			}
			finally
			{
				// Close errors are ignored so that the connection is still handed back to the
				// helper on the following line.
				if(rs!=null) {try {rs.close();}catch(java.sql.SQLException ex){};}
                if (ps != null) { try { ps.close(); } catch (java.sql.SQLException ex){} }
				// If getConnection fails, con stays null and nothing is handed back to the helper.
				if(con!=null) helper.putConnection(con);
			}
			return brc;
		}

        /**
        *
        * DESCRIPTION: load base rate collection for a specified origin/destinaion pair
        *            SPECIFICATION DOCUMENT:
        */
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual BaseRateCollection lookUpBaseRate(System.String ratingTableCode, System.String originCountryCode, System.String destinationCountryCode, int zoneNum, int weight)
        {
            BaseRateCollection brc = new  BaseRateCollection();
            java.sql.Connection con = null;
            java.sql.PreparedStatement ps = null;
            java.sql.ResultSet rs = null;
			BaseRate br;

            try
            {
                con = helper.getConnection();                
				// All five key columns must match exactly. Nothing here limits the result to one
				// row, so duplicate rows in the table all come back.
				ps = con.prepareStatement("select rating_table_code,origin_country_code,destination_country_code,zone_num,weight,base_rate,effective_date,end_date from base_rate WHERE rating_table_code = ? AND origin_country_code = ? AND destination_country_code = ? AND zone_num = ? AND weight = ?");
                ps.setString(1, ratingTableCode);
                ps.setString(2, originCountryCode);
                ps.setString(3, destinationCountryCode);
                ps.setInt(4, zoneNum);
                ps.setInt(5, weight);

                brc = new BaseRateCollection();
                rs = ps.executeQuery();
                br = null;
                while (rs.next())
                {                
			        br = new BaseRate();
                    br.setRatingTableCode(rs.getString(1));
                    br.setOriginCountryCode(rs.getString(2));
                    br.setDestinationCountryCode(rs.getString(3));
                    br.setZoneNum(rs.getInt(4));
                    br.setWeight(rs.getInt(5));
                    br.setBaseRate(rs.getDouble(6));
                    br.setEffectiveDate(rs.getString(7));
                    br.setEndDate(rs.getString(8));
                    brc.add(br);
                }//end while(rs.next())
            }//end try
            catch (java.sql.SQLException se)
            {                	
			    throw new RatingException(208, se.getMessage());
			}
            finally
            {
				if(rs!=null) {try {rs.close();}catch(java.sql.SQLException ex){};}
                if (ps != null) { try { ps.close(); } catch (java.sql.SQLException ex){} }
                if (con != null) helper.putConnection(con);
            }
            return brc;
        }
		#endregion //BaseRateDataAccess_METHODS
	}
	#endregion //BaseRateDATAACCESS_CLASS
}
