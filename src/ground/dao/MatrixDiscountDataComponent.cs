using System;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.ground.dao
{
	/// <summary>
	/// Passes matrix discount queries through to the data field unchanged.
	/// </summary>
	public class MatrixDiscountDataComponent
	{
		public virtual com.priravik.rate.ground.Entities.MatrixDiscountCollection load(string accountNumber, int serviceCode, string countryCode)
		{
			return data.load(accountNumber, serviceCode, countryCode);
		}

		/// <summary>
		/// zoneNum narrows the result to one zone, where load returns all zones for the account,
		/// service and country.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.MatrixDiscountCollection lookUpMatrixDiscount(string accountNumber, int serviceCode, string countryCode, int zoneNum)
		{
			return data.lookUpMatrixDiscount(accountNumber, serviceCode, countryCode, zoneNum);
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

		public MatrixDiscountDataAccessInterface data;

		private DataAccessHelper helper;

		/// <summary> Uses the MatrixDiscountDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public MatrixDiscountDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (MatrixDiscountDataAccessInterface) helper.getDataAccess("MatrixDiscountDataAccess");
		}
	}
}
