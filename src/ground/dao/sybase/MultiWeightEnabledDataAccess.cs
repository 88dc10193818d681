/*
 * Reads account numbers from the view vw_multi_weight_distinct and wraps each row in a
 * MultiWeightEnabled entity. load returns every row, while lookUpMultiWeightEnabled binds the
 * account number as a query parameter and returns only matching rows. Both borrow a connection
 * from the helper and turn any SQLException into RatingException code 208 carrying the driver's
 * message. In finally, both close the result set and statement before giving the connection back
 * with putConnection.
 */
using System;
using System.Timers;
namespace com.priravik.rate.ground.dao.sybase
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/MultiWeightEnabledDataAccessInterface;")]
	public class MultiWeightEnabledDataAccess:MultiWeightEnabledDataAccessInterface
	{
		private DataAccessHelper helper;
		public MultiWeightEnabledDataAccess(DataAccessHelper helper)
		{
			InitializeInstanceFields();
			this.helper = helper;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection  load()
		{
			java.sql.Connection con = null;
			java.sql.PreparedStatement ps = null;
			java.sql.ResultSet rs = null;
			com.priravik.rate.ground.Entities.MultiWeightEnabledCollection multiWeightEnabledCollection;
			try
			{
				con = helper.getConnection();
				ps = con.prepareStatement("select account_number from vw_multi_weight_distinct ");
				// A new collection is built on every call; nothing is kept between calls here.
				multiWeightEnabledCollection = new com.priravik.rate.ground.Entities.MultiWeightEnabledCollection();
				rs = ps.executeQuery();
				com.priravik.rate.ground.Entities.MultiWeightEnabled srv = null;
				while (rs.next())
				{
					srv = new com.priravik.rate.ground.Entities.MultiWeightEnabled();
					// Only column 1, account_number, is read from each row.
					srv.setAccountNumber(rs.getString(1));
					multiWeightEnabledCollection.add(srv);
				}
			}
			catch (java.sql.SQLException se)
			{
				throw new RatingException(208, se.getMessage());
			}
			finally
			{
				// Close errors are swallowed so that the connection is still handed back below.
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (java.sql.SQLException _ex)
					{
					}
				}
				if (ps != null)
				{
					try
					{
						ps.close();
					}
					catch (java.sql.SQLException _ex)
					{
					}
				}
				// Runs on success and failure alike, but only if getConnection succeeded;
				// otherwise there is nothing to hand back.
				if (con != null)
					helper.putConnection(con);
			}
			
			return multiWeightEnabledCollection;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection  lookUpMultiWeightEnabled(System.String accountNumber)
		{
			com.priravik.rate.ground.Entities.MultiWeightEnabledCollection multiWeightEnabledCollection = new com.priravik.rate.ground.Entities.MultiWeightEnabledCollection();
			java.sql.Connection con = null;
			java.sql.PreparedStatement ps = null;
			java.sql.ResultSet rs = null;
			try
			{
				con = helper.getConnection();
				
				ps = con.prepareStatement("select account_number from vw_multi_weight_distinct WHERE account_number = ?");
				// Binding the value as parameter 1 keeps the account number out of the SQL text.
				ps.setString(1, accountNumber);
				multiWeightEnabledCollection = new com.priravik.rate.ground.Entities.MultiWeightEnabledCollection();
				rs = ps.executeQuery();
				com.priravik.rate.ground.Entities.MultiWeightEnabled srv = null;
				// When no row matches, the result is an empty collection, not null or an
				// exception.
				while (rs.next())
				{
					srv = new com.priravik.rate.ground.Entities.MultiWeightEnabled();
					srv.setAccountNumber(rs.getString(1));
					multiWeightEnabledCollection.add(srv);
				}
			}
			catch (java.sql.SQLException se)
			{
				throw new RatingException(208, se.getMessage());
			}
			finally
			{
				if (rs != null)
				{
					try
					{
						rs.close();
					}
					catch (java.sql.SQLException _ex)
					{
					}
				}
				if (ps != null)
				{
					try
					{
						ps.close();
					}
					catch (java.sql.SQLException _ex)
					{
					}
				}
				if (con != null)
					helper.putConnection(con);
			}
			
			return multiWeightEnabledCollection;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		private void  InitializeInstanceFields()
		{
			helper = null;
		}
	}
}
