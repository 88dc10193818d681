using System;
using Microsoft.VisualJ.Runtime;
using java.sql;
using java.io;
using java.util;
using com.priravik.rate.ground.Entities;
using com.priravik.rate;

namespace com.priravik.rate.ground.dao
{
	public class MinimumChargeDataComponent
	{
		
		public MinimumChargeDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the MinimumChargeDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public MinimumChargeDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			data = (MinimumChargeDataAccessInterface) helper.getDataAccess("MinimumChargeDataAccess");
		}
		
		/// <summary>
		/// Delegates to the data field.
		/// </summary>
		virtual public MinimumChargeCollection load(System.String accountNumber, System.String countryCode, System.Int32 serviceCode)
		{
			return data.load(accountNumber, countryCode, serviceCode);
		}
		
		virtual public MinimumChargeCollection lookUpMinimumCharge(System.String accountNumber, System.String countryCode, System.Int32 serviceCode, System.Int32 zoneNum)
		{
			return data.lookUpMinimumCharge(accountNumber, countryCode, serviceCode, zoneNum);
		}
	}
}
