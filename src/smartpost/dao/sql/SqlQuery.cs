namespace com.priravik.rate.smartpost.dao.sql
{
	using System;
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;

	/// <summary>
	/// Runs one select of a SmartPost sql data access class over a connection of the helper's
	/// pool, with the values bound to its '?' parameters, and makes one entity of each row.
	/// </summary>
	internal sealed class SqlQuery
	{
		/// <summary> Makes the entity of the current row.</summary>
		internal delegate System.Object RowReader(java.sql.ResultSet rs);

		private SqlQuery()
		{
		}

		/// <summary>
		/// Parameters are bound in order: an int with setInt, anything else with setString. A
		/// failing query is reported as RatingException 208, as the ground sql classes do.
		/// </summary>
		/// <exception cref="com.priravik.rate.RatingException">the query failed</exception>
		internal static java.util.ArrayList select(DataAccessHelper dah, System.String sql, System.Object[] parameters, RowReader reader)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.sql.Connection conn = null;
			java.sql.PreparedStatement stmt = null;
			java.sql.ResultSet rs = null;
			try
			{
				conn = dah.getConnection();
				stmt = conn.prepareStatement(sql);
				for (int i = 0; i < parameters.Length; i++)
				{
					if (parameters[i] is int)
						stmt.setInt(i + 1, (int) parameters[i]);
					else
						stmt.setString(i + 1, (System.String) parameters[i]);
				}
				rs = stmt.executeQuery();
				while (rs.next())
					result.add(reader(rs));
			}
			catch (java.sql.SQLException e)
			{
				throw new com.priravik.rate.RatingException(208, e.getMessage());
			}
			finally
			{
				if (rs != null)
					try
					{
						rs.close();
					}
					catch (java.sql.SQLException)
					{
					}
				if (stmt != null)
					try
					{
						stmt.close();
					}
					catch (java.sql.SQLException)
					{
					}
				if (conn != null)
					dah.putConnection(conn);
			}
			return result;
		}
	}
}
