/*
 * Reads clearance entry fee rows from the clrnc_entr_fee table through a connection borrowed from
 * the helper. load returns every row, and lookUpClearanceEntryFee returns only the rows for one
 * destination country and customs currency whose amount range holds a given amount. Both build a
 * ClearanceEntryFee per row from the same seven columns in the same order. Both wrap any
 * SQLException as RatingException 208 with the driver's message. In finally, both close the result
 * set and the statement and hand the connection back with putConnection.
 */
using System;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.ground.dao.sybase
{
	public class ClearanceEntryFeeDataAccess : com.priravik.rate.ground.dao.ClearanceEntryFeeDataAccessInterface
	{
		public ClearanceEntryFeeDataAccess(com.priravik.rate.ground.dao.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection load()
		{
			global::java.sql.Connection connection = null;
			global::java.sql.PreparedStatement preparedStatement = null;
			global::java.sql.ResultSet resultSet = null;
			try
			{
				// The connection is borrowed from the helper and handed back with putConnection in
				// finally rather than closed.
				connection = helper.getConnection();
				preparedStatement = connection.prepareStatement("select dest_cntry_cd,cstms_curr_type,cstms_min_amt,cstms_max_amt,clrnc_entr_fee_chrg_amt,cstms_incre_amt,clrnc_entr_fee_addl_chrg_amt from clrnc_entr_fee ");
				com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection clearanceEntryFeeCollection = new com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection();
				resultSet = preparedStatement.executeQuery();
				com.priravik.rate.ground.Entities.ClearanceEntryFee clearanceEntryFee = null;
				// Column positions 1 to 7 follow the select list; inserting a column shifts every
				// later index. With no rows the loop never runs, and an empty collection, not
				// null, is returned.
				while (resultSet.next())
				{
					clearanceEntryFee = new com.priravik.rate.ground.Entities.ClearanceEntryFee();
					clearanceEntryFee.setDestCountry(resultSet.getString(1));
					clearanceEntryFee.setCustomsCurrency(resultSet.getString(2));
					// Under JDBC, getDouble gives 0 for a SQL NULL, so a missing amount reads as
					// 0.
					clearanceEntryFee.setMinimum(resultSet.getDouble(3));
					clearanceEntryFee.setMaximum(resultSet.getDouble(4));
					clearanceEntryFee.setChargeAmt(resultSet.getDouble(5));
					clearanceEntryFee.setIncrement(resultSet.getDouble(6));
					clearanceEntryFee.setAdditionalChargeAmt(resultSet.getDouble(7));
					clearanceEntryFeeCollection.add(clearanceEntryFee);
				}
				return clearanceEntryFeeCollection;
			}
			catch (global::java.sql.SQLException sql_Exception)
			{
				throw new com.priravik.rate.RatingException(208, sql_Exception.getMessage());
			}
			finally
			{
				// Close errors are swallowed so that they cannot replace a RatingException already
				// in flight or stop the connection from going back to the helper.
				if (resultSet != null)
				{
					try
					{
						resultSet.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				if (preparedStatement != null)
				{
					try
					{
						preparedStatement.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				if (connection != null)
					helper.putConnection(connection);
			}
		}

		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection lookUpClearanceEntryFee(string destCountry, string customsCurrency, double cstms_amt)
		{
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection clearanceEntryFeeCollection = new com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection();
			global::java.sql.Connection connection = null;
			global::java.sql.PreparedStatement preparedStatement = null;
			global::java.sql.ResultSet resultSet = null;
			try
			{
				connection = helper.getConnection();
				// SQL BETWEEN is inclusive at both ends. With cstms_amt 500, a row with minimum 0
				// and maximum 500 and a row with minimum 500 and maximum 1000 both match, so the
				// result can hold more than one fee.
				preparedStatement = connection.prepareStatement("select dest_cntry_cd,cstms_curr_type,cstms_min_amt,cstms_max_amt,clrnc_entr_fee_chrg_amt,cstms_incre_amt,clrnc_entr_fee_addl_chrg_amt from clrnc_entr_fee WHERE ? = dest_cntry_cd and ? = cstms_curr_type and ? between cstms_min_amt and cstms_max_amt");
				preparedStatement.setString(1, destCountry);
				preparedStatement.setString(2, customsCurrency);
				preparedStatement.setDouble(3, cstms_amt);
				clearanceEntryFeeCollection =
				    new com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection();
				resultSet = preparedStatement.executeQuery();
				com.priravik.rate.ground.Entities.ClearanceEntryFee clearanceEntryFee = null;
				while (resultSet.next())
				{
					clearanceEntryFee = new com.priravik.rate.ground.Entities.ClearanceEntryFee();
					clearanceEntryFee.setDestCountry(resultSet.getString(1));
					clearanceEntryFee.setCustomsCurrency(resultSet.getString(2));
					clearanceEntryFee.setMinimum(resultSet.getDouble(3));
					clearanceEntryFee.setMaximum(resultSet.getDouble(4));
					clearanceEntryFee.setChargeAmt(resultSet.getDouble(5));
					clearanceEntryFee.setIncrement(resultSet.getDouble(6));
					clearanceEntryFee.setAdditionalChargeAmt(resultSet.getDouble(7));
					clearanceEntryFeeCollection.add(clearanceEntryFee);
				}
			}
			catch (global::java.sql.SQLException sql_Exception)
			{
				throw new com.priravik.rate.RatingException(208, sql_Exception.getMessage());
			}
			finally
			{
				if (resultSet != null)
				{
					try
					{
						resultSet.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				if (preparedStatement != null)
				{
					try
					{
						preparedStatement.close();
					}
					catch (global::java.sql.SQLException)
					{
					}
				}
				if (connection != null)
					helper.putConnection(connection);
			}
			// The collection is declared before try so that it can be returned after finally; on a
			// SQL error the throw leaves before this line.
			return clearanceEntryFeeCollection;
		}

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		private DataAccessHelper helper;
	}
}
