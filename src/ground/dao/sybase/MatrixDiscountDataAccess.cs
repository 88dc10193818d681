/*
 * Reads rows of the matrix_discount table into a MatrixDiscountCollection. The rows are selected
 * by account, service code and country, or by those keys plus a zone number. Both query methods
 * take a connection from the shared DataAccessHelper, bind a prepared statement, map each row onto
 * a new MatrixDiscount and hand the connection back in finally. A SQLException is rethrown as a
 * RatingException with code 208 and the driver's message. A query that matches nothing returns an
 * empty collection, not null.
 */
namespace com.priravik.rate.ground.dao.sybase
{
	public class MatrixDiscountDataAccess : com.priravik.rate.ground.dao.MatrixDiscountDataAccessInterface
	{

		/// <summary>
		/// Shared by both query methods, which call getConnection and putConnection on it without a
		/// null check.
		/// </summary>
		private DataAccessHelper helper;
		public MatrixDiscountDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}


		/// <summary>
		/// Returns every row matching all three keys, one MatrixDiscount per stored zone and weight
		/// band, in the order the driver returns them.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.MatrixDiscountCollection load(string accountNumber, int serviceCode, string countryCode)
		{
			java.sql.Connection connection = null;
			java.sql.PreparedStatement preparedstatement = null;
			java.sql.ResultSet resultset = null;
			com.priravik.rate.ground.Entities.MatrixDiscountCollection matrixdiscountcollection;
			com.priravik.rate.ground.Entities.MatrixDiscount matrixdiscount;
			try
			{
				connection = helper.getConnection();
				// The order of this select list fixes the 1-based column indexes read below, so
				// reordering columns means changing the getX calls too.
				preparedstatement = connection.prepareStatement("select account_number,service_code,country_code,zone_num,unit_of_measure,from_weight,to_weight,discount_percent from matrix_discount WHERE account_number = ? AND service_code = ? AND country_code = ?");
				preparedstatement.setString(1, accountNumber);
				preparedstatement.setInt(2, serviceCode);
				preparedstatement.setString(3, countryCode);
				matrixdiscountcollection = new com.priravik.rate.ground.Entities.MatrixDiscountCollection();
				resultset = preparedstatement.executeQuery();
				// The condition advances the cursor, the body fills a new object, and the update
				// clause adds it, so each row adds exactly one entry; if the first next() is false
				// nothing is added.
				for (matrixdiscount = null; resultset.next(); matrixdiscountcollection.add(matrixdiscount))
				{
					matrixdiscount = new com.priravik.rate.ground.Entities.MatrixDiscount();
					matrixdiscount.setAccountNumber(resultset.getString(1));
					matrixdiscount.setServiceCode(resultset.getInt(2));
					matrixdiscount.setCountryCode(resultset.getString(3));
					matrixdiscount.setZoneNum(resultset.getInt(4));
					matrixdiscount.setUnitOfMeasure(resultset.getString(5));
					matrixdiscount.setFromWeight(resultset.getInt(6));
					matrixdiscount.setToWeight(resultset.getInt(7));
					matrixdiscount.setDiscountPercent(resultset.getDouble(8));
				}

				return matrixdiscountcollection;
			}

			catch (java.sql.SQLException sqlexception)
			{
				// Callers see only RatingException; the driver exception's message is kept, not
				// the exception itself.
				throw new RatingException(208, sqlexception.getMessage());
			}

			finally
			{
				// Runs on both return and throw: result set, then statement, then connection.
				// Close failures are ignored so the connection is still handed back.
				if (resultset != null)
				{
					try
					{
						resultset.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				if (preparedstatement != null)
				{
					try
					{
						preparedstatement.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				// The null check covers a getConnection that threw before assigning.
				if (connection != null)
					helper.putConnection(connection);
			}
		}


		/// <summary>
		/// Same query and row mapping as load with zone number bound as a fourth parameter, so it
		/// yields load's rows for that one zone.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.MatrixDiscountCollection lookUpMatrixDiscount(string accountNumber, int serviceCode, string countryCode, int zoneNum)
		{
			com.priravik.rate.ground.Entities.MatrixDiscountCollection matrixdiscountcollection = new com.priravik.rate.ground.Entities.MatrixDiscountCollection();
			java.sql.Connection connection = null;
			java.sql.PreparedStatement preparedstatement = null;
			java.sql.ResultSet resultset = null;
			com.priravik.rate.ground.Entities.MatrixDiscount matrixdiscount;
			try
			{
				connection = helper.getConnection();
				preparedstatement = connection.prepareStatement("select account_number,service_code,country_code,zone_num,unit_of_measure,from_weight,to_weight,discount_percent from matrix_discount WHERE account_number = ? AND service_code = ? AND country_code = ? AND zone_num = ?");
				preparedstatement.setString(1, accountNumber);
				preparedstatement.setInt(2, serviceCode);
				preparedstatement.setString(3, countryCode);
				preparedstatement.setInt(4, zoneNum);
				matrixdiscountcollection = new com.priravik.rate.ground.Entities.MatrixDiscountCollection();
				resultset = preparedstatement.executeQuery();
				for (matrixdiscount = null; resultset.next(); matrixdiscountcollection.add(matrixdiscount))
				{
					matrixdiscount = new com.priravik.rate.ground.Entities.MatrixDiscount();
					matrixdiscount.setAccountNumber(resultset.getString(1));
					matrixdiscount.setServiceCode(resultset.getInt(2));
					matrixdiscount.setCountryCode(resultset.getString(3));
					matrixdiscount.setZoneNum(resultset.getInt(4));
					matrixdiscount.setUnitOfMeasure(resultset.getString(5));
					matrixdiscount.setFromWeight(resultset.getInt(6));
					matrixdiscount.setToWeight(resultset.getInt(7));
					matrixdiscount.setDiscountPercent(resultset.getDouble(8));
				}

				return matrixdiscountcollection;
			}

			catch (java.sql.SQLException sqlexception)
			{
				throw new RatingException(208, sqlexception.getMessage());
			}

			finally
			{
				if (resultset != null)
				{
					try
					{
						resultset.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				if (preparedstatement != null)
				{
					try
					{
						preparedstatement.close();
					}
					catch (java.sql.SQLException)
					{
					}
				}
				if (connection != null)
					helper.putConnection(connection);
			}
		}
	}
}
