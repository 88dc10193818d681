/*
 * Reads every row of the ground_tax table into a GroundTaxCollection. load borrows a connection
 * from the helper, runs one select with a fixed column list and maps each row by column position
 * into a GroundTax. It closes the result set and statement and then hands the connection back to
 * the helper. Database errors surface as RatingException 208 carrying the driver's message.
 */
namespace com.priravik.rate.ground.dao.sybase
{
	using System.Collections;
	using Directory = System.IO.Directory;
	using File = System.IO.File;
	using FileInfo = System.IO.FileInfo;
	using FileNotFoundException = System.IO.FileNotFoundException;
	using IOFile = System.IO.File;
	using InputStream = System.IO.Stream;
	using OutputStream = System.IO.Stream;
	using PrintStream = System.IO.StreamWriter;
	using StreamReader = System.IO.StreamReader;
	using StreamWriter = System.IO.StreamWriter;
	using StringReader = System.IO.StringReader;
	using StringWriter = System.IO.StringWriter;
	using Connection = java.sql.Connection;
	using PreparedStatement = java.sql.PreparedStatement;
	using ResultSet = java.sql.ResultSet;
	using SQLException = java.sql.SQLException;
	using Statement = java.sql.Statement;
	using Hashtable = java.util.Hashtable;
	using Vector = java.util.Vector;
	using ZipInputStream = java.util.zip.ZipInputStream;
	using ZipOutputStream = java.util.zip.ZipOutputStream;
	using StringTokenizer = java.util.StringTokenizer;
	using RatingException = com.priravik.rate.RatingException;
	using GroundTax = com.priravik.rate.ground.Entities.GroundTax;
	using GroundTaxCollection = com.priravik.rate.ground.Entities.GroundTaxCollection;
	using Text = com.priravik.rate.util.Text;
	
	/// <summary> GroundTaxDataAccess concrete implementation for a Sybase style data store.
	/// </summary>
	public class GroundTaxDataAccess : GroundTaxDataAccessInterface
	{
		
		/// <summary>
		/// Provides the connections. Each one taken with getConnection is returned with
		/// putConnection.
		/// </summary>
		private DataAccessHelper helper;
		
		/// <summary> GroundTaxDataAccess concrete data access object
		/// </summary>
		
		public GroundTaxDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		
		/// <summary> Load a GroundTax from the database.</summary>
		public virtual GroundTaxCollection load()
		{
			Connection con = null;
			PreparedStatement ps = null;
			ResultSet rs = null;
			
			try
			{
				// The connection is taken inside the try, so the finally block returns it even
				// when preparing or running the query fails.
				con = helper.getConnection();
				// The column order in this select fixes the index of each getter below: 1 is
				// orig_cntry_cd and 11 is end_dt. Adding or moving a column means renumbering
				// them.
				ps = con.prepareStatement("select orig_cntry_cd,orig_st_or_prov_cd,dest_cntry_cd,dest_st_or_prov_cd,chrg_min_amt,chrg_max_amt,tax_type_cd,tax_sub_type_cd,tax_pct,start_dt,end_dt from ground_tax ");
				
				GroundTaxCollection data = new GroundTaxCollection();
				rs = ps.executeQuery();
				GroundTax value = null;
				
				while (rs.next())
				{
					value = new GroundTax();
					value.setOriginCountryCode(rs.getString(1));
					value.setOriginStateOrProvince(rs.getString(2));
					value.setDestinationCountryCode(rs.getString(3));
					value.setDestinationStateOrProvince(rs.getString(4));
					// The charge limits and tax percentage (columns 5, 6 and 9) are read as
					// doubles, while the sub-type code in column 8 is read as an int.
					value.setChargeMinimumAmount(rs.getDouble(5));
					value.setChargeMaximumAmount(rs.getDouble(6));
					value.setTaxTypeCode(rs.getString(7));
					value.setTaxSubTypeCode(rs.getInt(8));
					value.setTaxPercentage(rs.getDouble(9));
					value.setStartDate(rs.getString(10));
					value.setEndDate(rs.getString(11));
					
					data.add(value);
				}
				
				// Returned from inside the try. The finally block still closes the result set and
				// statement and hands back the connection first.
				return data;
			}
			catch (SQLException e)
			{
				// Only the message of the SQLException is passed on with code 208. The original
				// exception is not attached.
				throw new RatingException(208, e.getMessage());
			}
			finally
			{
				
				// Close errors are ignored so they cannot replace the result or the exception
				// being thrown. Each resource is checked for null because a failure may occur
				// before it is created.
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (SQLException e)
					{
					}
				}
				
				if (ps != null)
				{
					try
					{
						ps.close();
					}
					catch (SQLException e)
					{
					}
				}
				
				// The connection goes back to the helper rather than being closed, and only if one
				// was actually obtained.
				if (con != null)
					helper.putConnection(con);
			}

		}
	}
}
