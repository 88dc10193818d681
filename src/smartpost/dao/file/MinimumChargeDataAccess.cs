namespace com.priravik.rate.smartpost.dao.@file {
	using System;
	using com.priravik.rate.smartpost.Entities;
	using com.priravik.rate.smartpost.dao;
	using com.priravik.rate.ground.dao;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary> <p>MinimumChargeDataAccess</p>
	/// </summary>
	[JavaInterfaces("1;com/priravik/rate/smartpost/dao/MinimumChargeDataAccessInterface;")]
	public class MinimumChargeDataAccess:FileDataAccessBase, com.priravik.rate.smartpost.dao.MinimumChargeDataAccessInterface
	{
		/// <summary> Constructor for the MinimumChargeDataAccess object</summary>
		/// <param name="dah">data access helper</param>
		//-------------------------------------------------------------
		public MinimumChargeDataAccess(DataAccessHelper dah):base(dah)
		{
			//first the class specific fields
			defined_field_count = 8;
			// This array and the four below line up by position: index i in each describes the
			// same field. Their length must equal defined_field_count, which is 8.
			this.sql_field_names = new System.String[]{"account_nbr", "product_cd", "country_cd", "zone_nbr", "minimum_rate_amt", "start_dt", "end_dt", "last_update_tmstp"};
			
			// Each name must match a get and set pair on MinimumCharge, because findSetMethods and
			// findGetMethods look up accessors from these names.
			this.java_field_names = new System.String[]{"accountNumber", "productCode", "originCountryCode", "zoneNum", "minimumRate", "startDate", "endDate", "lastUpdate"};
			
			// The type codes are positional. zoneNum and minimumRate share one code, and the other
			// six share another.
			this.field_types = new sbyte[]{4, 4, 4, 1, 1, 4, 4, 4};
			
			// Used when a field is missing. The two fields typed 1 default to "0" and the rest to
			// "".
			this.field_defaults = new System.String[]{"", "", "", "0", "0", "", "", ""};
			
			// This must be set before findSetMethods and findGetMethods, because those reflect
			// over entity_class.
			entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.MinimumCharge));
			findSetMethods();
			findGetMethods();
		}
		
		//----------------------------------------------------------------
		/// <summary> Load Minimum Rate Details</summary>
		/// <param name="account">number
		/// </param>
		/// <param name="product">code
		/// </param>
		/// <param name="origin">country code
		/// </param>
		/// <returns> minimum rate
		/// </returns>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual MinimumChargeCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(System.String accountNumber, System.String productCode, System.String originCountryCode)
		{
			// Data is kept in one file per account, product and origin. For example, data
			// directory "/d", account "123", product "A" and origin "US" give
			// "/d/123/smartpost_minimum_charge-A-US".
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_minimum_charge").append("-").append(productCode).append("-").append(originCountryCode).ToString();
			MinimumChargeCollection col = new MinimumChargeCollection();
			col.setMinimumChargeList(load(data_file_path_name));
			return col;
		}
		
		//----------------------------------------------------------------
		/// <summary> Import Minimum Charge Data</summary>
		/// <param name="account">number
		/// </param>
		/// <param name="product">code
		/// </param>
		/// <param name="origin">country code
		/// </param>
		/// <returns> minimum rate
		/// </returns>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual MinimumChargeCollection importTextByAccountNumberAndProductCodeAndOriginCountryCode(System.String accountNumber, System.String productCode, System.String originCountryCode)
		{
			// The path is built the same way as in load, so import reads the same file that load
			// and save use.
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_minimum_charge").append("-").append(productCode).append("-").append(originCountryCode).ToString();
			MinimumChargeCollection col = new MinimumChargeCollection();
			col.setMinimumChargeList(importText(data_file_path_name));
			return col;
		}
		
		//----------------------------------------------------------------
		/// <summary> Save Minimum Rate</summary>
		/// <param name="minimum">charge collection
		/// </param>
		/// <param name="account">number
		/// </param>
		/// <param name="product">code
		/// </param>
		/// <param name="origin">country code
		/// </param>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void saveByAccountNumberAndProductCodeAndOriginCountryCode(MinimumChargeCollection col, System.String accountNumber, System.String productCode, System.String originCountryCode)
		{
			// This must keep the same path rule as load, or saved data will not be found when
			// loaded again.
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_minimum_charge").append("-").append(productCode).append("-").append(originCountryCode).ToString();
			save(col.getMinimumChargeList(), data_file_path_name);
		}
		
		//----------------------------------------------------------------
		/// <summary> Export Minimum Charge Data</summary>
		/// <param name="minimum">charge collection
		/// </param>
		/// <param name="account">number
		/// </param>
		/// <param name="product">code
		/// </param>
		/// <param name="origin">country code
		/// </param>
		/// <throws>  IOException cannot access the data files </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void exportTextByAccountNumberAndProductCodeAndOriginCountryCode(MinimumChargeCollection col, System.String accountNumber, System.String productCode, System.String originCountryCode)
		{
			// Export writes to the same per-account file path that load reads.
			System.String data_file_path_name = new java.lang.StringBuffer().append(dah.getDataDirectory()).append("/").append(accountNumber).append("/smartpost_minimum_charge").append("-").append(productCode).append("-").append(originCountryCode).ToString();
			exportText(col.getMinimumChargeList(), data_file_path_name);
		}
	}
}
