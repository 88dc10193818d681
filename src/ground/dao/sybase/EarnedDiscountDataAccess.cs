namespace com.priravik.rate.ground.dao.sybase
{

using EarnedDiscount = com.priravik.rate.ground.Entities.EarnedDiscount;
using EarnedDiscountCollection = com.priravik.rate.ground.Entities.EarnedDiscountCollection;
using Connection = java.sql.Connection;
using PreparedStatement = java.sql.PreparedStatement;
using ResultSet = java.sql.ResultSet;
using SQLException = java.sql.SQLException;

/// <summary>
/// This data access class provides access to the EARNED_DISCOUNT database table.
/// </summary>
public class EarnedDiscountDataAccess : EarnedDiscountDataAccessInterface
{
	/// <summary>
	/// Field helper </summary>
	private DataAccessHelper helper;

	/// <summary>
	/// Build a new DAO. </summary>
	/// <param name="helper">
	///            the DataAccessHelper object </param>
	public EarnedDiscountDataAccess(DataAccessHelper helper)
	{
		this.helper = null;
		this.helper = helper;
	}// end constructor

	/// <summary>
	/// Load the given EARNED_DISCOUNT record.
	/// </summary>
	/// <param name="accountNumber">
	///            the account number to be loaded.
	/// </param>
	/// <returns> EarnedDiscountCollection that maps to the record. </returns>
	/// <exception cref="Exception"> </exception>
	public virtual EarnedDiscountCollection load(string accountNumber)
	{
		Connection con = null;
		PreparedStatement ps = null;
		ResultSet rs = null;
		EarnedDiscountCollection earnedDiscounts ;

		try
		{
			con = helper.getConnection();
			ps = con.prepareStatement("select account_number,customer_type,discount_cd,service_code,grace_disc_pct,earned_disc_pct,us_disc_amt,can_disc_amt,earned_disc_start_dt,earned_disc_end_dt,grace_disc_start_dt,grace_disc_end_dt,rate_expr_dt from earned_discount WHERE account_number = ?");
			// Load the given record.
			ps.setString(1, accountNumber);

			earnedDiscounts = new EarnedDiscountCollection();
			rs = ps.executeQuery();

			EarnedDiscount earnedDiscount = null;
			// The column indexes follow the order of the select list; keep the two in step when
			// columns change.
			while (rs.next())
			{
				earnedDiscount = new EarnedDiscount();
				earnedDiscount.setAccountNumber(rs.getString(1));
				earnedDiscount.setCustomerType(rs.getString(2));
				earnedDiscount.setDiscountCd(rs.getString(3));
				earnedDiscount.setServiceCode(rs.getInt(4));
				earnedDiscount.setGraceDiscountPercent(rs.getDouble(5));
				earnedDiscount.setEarnedDiscountPercent(rs.getDouble(6));
				earnedDiscount.setUsdDiscountAmount(rs.getDouble(7));
				earnedDiscount.setCadDiscountAmount(rs.getDouble(8));
				earnedDiscount.setEarnedDiscountStartDate(rs.getString(9));
				earnedDiscount.setEarnedDiscountEndDate(rs.getString(10));
				earnedDiscount.setGraceDiscountStartDate(rs.getString(11));
				earnedDiscount.setGraceDiscountEndDate(rs.getString(12));
				earnedDiscount.setRateExpirationDate(rs.getString(13));
				earnedDiscounts.add(earnedDiscount);
			} // end of while loop
		}
		catch (SQLException sqle)
		{
			// SQL failures are reported as error 208 with the driver message.
			throw new RatingException(208, sqle.Message);
		}
		finally
		{
			if (rs != null)
			{
				try
				{
					rs.close();
				}
				catch (SQLException sqle)
				{
				}
			}
			if (ps != null)
			{
				try
				{
					ps.close();
				}
				catch (SQLException sqle)
				{
				}
			}
			if (con != null)
			{
				helper.putConnection(con);
			}
		}
		return earnedDiscounts;
	}//end load

//*********************************************************************
//	* Load a the given EARNED_DISCOUNT record.
//	* @param accountNumber the accountNumber to load
//	* @param discountCd the discountCd to load
//	* @param serviceCode the serviceCode to load
//	* @return the EarnedDiscountCollection mapped to the SQL result set.
//	* @throws Exception if a fatal error occurs
//	*********************************************************************
	public virtual EarnedDiscountCollection lookUpEarnedDiscount(string accountNumber, string discountCd, int serviceCode)
	{
		EarnedDiscountCollection earnedDiscounts = new EarnedDiscountCollection();
		Connection con = null;
		PreparedStatement ps = null;
		ResultSet rs = null;

		try
		{
			con = helper.getConnection();

			ps = con.prepareStatement("select account_number,customer_type,discount_cd,service_code,grace_disc_pct,earned_disc_pct,us_disc_amt,can_disc_amt,earned_disc_start_dt,earned_disc_end_dt,grace_disc_start_dt,grace_disc_end_dt,rate_expr_dt from earned_discount WHERE account_number = ? AND discount_cd = ? AND service_code = ?");
			// Load the given record.
			ps.setString(1, accountNumber);
			ps.setString(2, discountCd);
			ps.setInt(3, serviceCode);
			earnedDiscounts = new EarnedDiscountCollection();
			rs = ps.executeQuery();
			EarnedDiscount earnedDiscount = null;
			while (rs.next())
			{
				earnedDiscount = new EarnedDiscount();
				earnedDiscount.setAccountNumber(rs.getString(1));
				earnedDiscount.setCustomerType(rs.getString(2));
				earnedDiscount.setDiscountCd(rs.getString(3));
				earnedDiscount.setServiceCode(rs.getInt(4));
				earnedDiscount.setGraceDiscountPercent(rs.getDouble(5));
				earnedDiscount.setEarnedDiscountPercent(rs.getDouble(6));
				earnedDiscount.setUsdDiscountAmount(rs.getDouble(7));
				earnedDiscount.setCadDiscountAmount(rs.getDouble(8));
				earnedDiscount.setEarnedDiscountStartDate(rs.getString(9));
				earnedDiscount.setEarnedDiscountEndDate(rs.getString(10));
				earnedDiscount.setGraceDiscountStartDate(rs.getString(11));
				earnedDiscount.setGraceDiscountEndDate(rs.getString(12));
				earnedDiscount.setRateExpirationDate(rs.getString(13));
				earnedDiscounts.add(earnedDiscount);
			} // end of while loop
		} // end try
		catch (SQLException sqle)
		{
			throw new RatingException(208, sqle.Message);
		}
		finally
		{
			if (rs != null)
			{
				try
				{
					rs.close();
				}
				catch (SQLException sqle)
				{
				}
			}
			if (ps != null)
			{
				try
				{
					ps.close();
				}
				catch (SQLException sqle)
				{
				}
			}
			if (con != null)
			{
				helper.putConnection(con);
			}
		} //end finally
		return earnedDiscounts;
	}//End lookUpEarnedDiscount

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override string ToString()
	{
		return base.ToString();
	}
}
}
