/*
 * Looks up earned discounts for one account, product and discount code over SQL.
 * loadByAccountNumberAndProductCodeAndDiscountCode runs a single parameterized select through
 * SqlQuery with the stored helper, and wraps the mapped rows in an EarnedDiscountCollection. The
 * static read method is the row mapper, turning each result row into an EarnedDiscount.
 */
#region Using directives

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using JavaLangRuntimeException = java.lang.RuntimeException;
using JavaRateEarnedDiscountsEntitiesEarnedDiscounts = com.priravik.rate.smartpost.Entities.EarnedDiscountCollection;
using JavaIoIOException = java.io.IOException;

#endregion

namespace com.priravik.rate.smartpost.dao.sql
{
	// Reads the earned discounts from the smartpost_earned_discount table. Its import, save
	// and export operations throw a RuntimeException when invoked.
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/EarnedDiscountDataAccessInterface;")]
	public class EarnedDiscountDataAccess : EarnedDiscountDataAccessInterface
	{
		/// <summary>
		/// Helper handed to SqlQuery.select on each load; the constructor sets it once.
		/// </summary>
		private com.priravik.rate.ground.dao.DataAccessHelper dah;

		public EarnedDiscountDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah)
		{
			this.dah = null;
			this.dah = dah;
		}

		/// <summary> Rows of smartpost_earned_discount for the account, product and discount code.</summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual JavaRateEarnedDiscountsEntitiesEarnedDiscounts loadByAccountNumberAndProductCodeAndDiscountCode(string accountNumber,string productCode,string discountCode)
		{
			JavaRateEarnedDiscountsEntitiesEarnedDiscounts col = new JavaRateEarnedDiscountsEntitiesEarnedDiscounts();
			// The three arguments bind in order to the three ? placeholders for account, product
			// and discount code, which keeps caller values out of the SQL text. read is passed as
			// the row mapper. The resulting list goes on a fresh collection, so each call returns
			// a new collection.
			col.setEarnedDiscountList(SqlQuery.select(dah, "select account_nbr, product_cd, discount_cd, discount_pct, discount_amt, start_dt, end_dt, last_update_tmstp from smartpost_earned_discount where account_nbr = ? and product_cd = ? and discount_cd = ?", new object[]{accountNumber, productCode, discountCode}, new SqlQuery.RowReader(read)));
			return col;
		}

		/// <summary>
		/// Positions 1 to 8 are 1-based JDBC column indexes that follow the select list order.
		/// Reordering or adding columns in the query means updating these indexes. The percentage
		/// and amount are read with getInt; the start date, end date and last update are read with
		/// getString.
		/// </summary>
		private static object read(java.sql.ResultSet rs)
		{
			com.priravik.rate.smartpost.Entities.EarnedDiscount ed = new com.priravik.rate.smartpost.Entities.EarnedDiscount();
			ed.setAccountNumber(rs.getString(1));
			ed.setProductCode(rs.getString(2));
			ed.setDiscountCode(rs.getString(3));
			ed.setDiscountPct(rs.getInt(4));
			ed.setDiscountAmt(rs.getInt(5));
			ed.setStartDate(rs.getString(6));
			ed.setEndDate(rs.getString(7));
			ed.setLastUpdate(rs.getString(8));
			return ed;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual JavaRateEarnedDiscountsEntitiesEarnedDiscounts importTextByAccountNumberAndProductCodeAndDiscountCode(string accountNumber,string productCode,string discountCode)
		{
			throw new JavaLangRuntimeException("importText operations not supported in sql data access layer");
		}
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void saveByAccountNumberAndProductCodeAndDiscountCode(JavaRateEarnedDiscountsEntitiesEarnedDiscounts col,string accountNumber,string productCode,string discountCode)
		{
			throw new JavaLangRuntimeException("save operations not supported in sql data access layer");
		}
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void exportTextByAccountNumberAndProductCodeAndDiscountCode(JavaRateEarnedDiscountsEntitiesEarnedDiscounts col,string accountNumber,string productCode,string discountCode)
		{
			throw new JavaLangRuntimeException("exportText operations not supported in sql data access layer");
		}

		/// <summary>
		/// Calls ObjectImpl.clone and discards its result, then returns base.MemberwiseClone().
		/// That is a shallow copy, so the clone shares the same helper.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Delegates string formatting to ObjectImpl.jloToString.
		/// </summary>
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
