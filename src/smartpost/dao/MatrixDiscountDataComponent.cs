/*
 * Loads SmartPost matrix discounts for an account, product code and origin country through a file
 * or sql data access picked by helper type. Each result is cached in the helper's cache under a
 * key built from those three values. getInstance hands out one shared instance built with the
 * first helper. The load method reads the cache first, queries the data access on a miss, then
 * stores the collection.
 */
namespace com.priravik.rate.smartpost.dao
{
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.smartpost.Entities;
	public partial class MatrixDiscountDataComponent
	{
		private DataAccessHelper dah;
		private MatrixDiscountDataAccessInterface dao;
		private static MatrixDiscountDataComponent singleton;

		/// <summary>
		/// The first call's helper fixes the data access and the cache for all later callers,
		/// whatever helper they pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static MatrixDiscountDataComponent getInstance(DataAccessHelper dah)
		{
			lock(typeof(MatrixDiscountDataComponent))
			{
				if (MatrixDiscountDataComponent.singleton == null)
					MatrixDiscountDataComponent.singleton = new MatrixDiscountDataComponent(dah);
				return MatrixDiscountDataComponent.singleton;
			}
		}

		/// <summary>
		/// Reads through the flat-file MatrixDiscountDataAccess for helper type "ascii", else through the sql one.
		/// </summary>
		public MatrixDiscountDataComponent(DataAccessHelper dah)
		{
			this.dah = dah;
			if (dah.getHelperType().Equals("ascii"))
				dao = new com.priravik.rate.smartpost.dao.@file.MatrixDiscountDataAccess(dah);
			else
				dao = new com.priravik.rate.smartpost.dao.sql.MatrixDiscountDataAccess(dah);
		}

		/// <summary>
		/// Matrix discounts of the account for the product and origin country, cached in the
		/// helper's cache.
		/// </summary>
		public virtual MatrixDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(System.String accountNumber, System.String productCode, System.String originCountryCode)
		{
			// The parts are joined with "-", so account "A1", product "P" and origin "US" give
			// "smartpost_matrix_discount-A1-P-US". A null part adds nothing, so null and empty
			// strings map to the same entry.
			System.String key = "smartpost_matrix_discount-" + accountNumber + "-" + productCode + "-" + originCountryCode;
			MatrixDiscountCollection col = (MatrixDiscountCollection) dah.getCache().get(key);
			if (col == null)
			{
				try
				{
					col = dao.loadByAccountNumberAndProductCodeAndOriginCountryCode(accountNumber, productCode, originCountryCode);
				}
				catch (java.io.IOException e)
				{
					// The cause is attached to the RatingException. Nothing is cached on failure,
					// so the next call tries the data access again.
					throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
				}
				dah.getCache().put(key, col);
			}
			return col;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
