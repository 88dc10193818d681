namespace com.priravik.rate.smartpost.dao.sql
{
	using System;
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.smartpost.Entities;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	/// <summary>
	/// SQL-backed discount access; text import, export and save are not available here and each
	/// throws a RuntimeException.
	/// </summary>
	[
	JavaInterfaces("1;com/priravik/rate/smartpost/dao/BaseDiscountDataAccessInterface;")]
	public class BaseDiscountDataAccess : BaseDiscountDataAccessInterface
	{
		private DataAccessHelper dah = null;
		public BaseDiscountDataAccess(DataAccessHelper dah)
		{
			this.dah = dah;
		}

		/// <summary>
		/// Always throws, so callers must load discounts through a different data access layer.
		/// </summary>
		public virtual BaseDiscountCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode)
		{
			throw new java.lang.RuntimeException("importText operations not supported in sql data access layer");
		}

		/// <summary>
		/// Always throws; nothing is persisted by this class.
		/// </summary>
		public virtual void  saveByAccountNumberAndProductCodeAndOriginCountryCode(BaseDiscountCollection col, String accountNumber, String productCode, String originCountryCode)
		{
			throw new java.lang.RuntimeException("save operations not supported in sql data access layer");
		}

		public virtual void  exportTextByAccountNumberAndProductCodeAndOriginCountryCode(BaseDiscountCollection col, String accountNumber, String productCode, String originCountryCode)
		{
			throw new java.lang.RuntimeException("exportText operations not supported in sql data access layer");
		}
	}
}
