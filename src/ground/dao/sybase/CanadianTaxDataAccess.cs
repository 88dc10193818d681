/*
 * Reads every row of the canadian_tax table into a CanadianTaxCollection, one CanadianTax per row.
 * Each holds the province, tax type and tax percent in the select's column order. The connection
 * comes from the DataAccessHelper and goes back through putConnection in the finally block, after
 * the result set and statement are closed.
 */
namespace com.priravik.rate.ground.dao.sybase {
	public class CanadianTaxDataAccess : com.priravik.rate.ground.dao.CanadianTaxDataAccessInterface {
		private DataAccessHelper helper = null;
		public CanadianTaxDataAccess(DataAccessHelper helper)  {
			this.helper = helper;
		}
		public virtual com.priravik.rate.ground.Entities.CanadianTaxCollection load() {
			java.sql.Connection conn = null;
			java.sql.PreparedStatement pstmt = null;
			java.sql.ResultSet result = null;
			com.priravik.rate.ground.Entities.CanadianTaxCollection Entities = new com.priravik.rate.ground.Entities.CanadianTaxCollection();
			
			com.priravik.rate.ground.Entities.CanadianTax Entity;
			
			try {
				conn = helper.getConnection();
				pstmt = conn.prepareStatement("select province,tax_type,tax_percent from canadian_tax ");
				result = pstmt.executeQuery();
				Entity = null;
				while (result.next()) {
					Entity = new com.priravik.rate.ground.Entities.CanadianTax();
					Entity.setProvince(result.getString(1));
					Entity.setTaxType(result.getString(2));
					Entity.setTaxPercent(result.getDouble(3));
					Entities.add(Entity);
				}
			}
			catch (java.sql.SQLException e) {
				// Any SQLException becomes RatingException 208. An empty table returns an empty
				// collection, not null.
				throw new com.priravik.rate.RatingException(208, e.getMessage());
			}
			finally {
				if (result != null) {
					try {
						result.close();
					}
					catch (java.sql.SQLException) {
					}
				}
				if (pstmt != null) {
					try {
						pstmt.close();
					}
					catch (java.sql.SQLException) {
					}
				}
				// When getConnection throws, conn is still null and nothing is handed back to the
				// helper.
				if (conn != null)helper.putConnection(conn);
			}
			return Entities;
		}
	}
}
