namespace com.priravik.rate.smartpost.dao.@file
{
	using System;
	using BaseRate = com.priravik.rate.smartpost.Entities.BaseRate;
	using BaseRateCollection = com.priravik.rate.smartpost.Entities.BaseRateCollection;
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;

	/// <summary>
	/// File-backed SmartPost base rates: the whole table in shared/smartpost_base_rate, or one
	/// file per rate table, origin and destination country in
	/// shared/smartpost_base_rate-&lt;table&gt;-&lt;origin&gt;-&lt;destination&gt;.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/smartpost/dao/BaseRateDataAccessInterface;")]
	public class BaseRateDataAccess : FileDataAccessBase, BaseRateDataAccessInterface
	{
		public BaseRateDataAccess(DataAccessHelper dah) : base(dah)
		{
			// The five arrays are parallel and indexed by field position.
			defined_field_count = 10;
			sql_field_names = new System.String[]{"rate_tbl_cd", "origin_country_cd", "destination_country_cd", "zone_nbr", "unit_of_measure_cd", "wgt", "base_rate_amt", "start_dt", "end_dt", "last_update_tmstp"};
			java_field_names = new System.String[]{"rateTable", "originCountry", "destinationCountry", "zoneNum", "unitOfMeasure", "weight", "baseRate", "startDate", "endDate", "lastUpdate"};
			field_types = new sbyte[]{1, 4, 4, 1, 7, 2, 1, 4, 4, 4};
			field_defaults = new System.String[]{"0", "", "", "0", "", "0", "0", "", "", ""};
			entity_class = java.lang.Class.FromType(typeof(BaseRate));
			findSetMethods();
			findGetMethods();
		}

		private System.String getPath()
		{
			return dah.getDataDirectory() + "/shared/smartpost_base_rate";
		}

		private System.String getPath(int rateTable, System.String originCountry, System.String destinationCountry)
		{
			return getPath() + "-" + rateTable + "-" + originCountry + "-" + destinationCountry;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual BaseRateCollection load()
		{
			BaseRateCollection col = new BaseRateCollection();
			col.setBaseRateList(load(getPath()));
			return col;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual BaseRateCollection loadByRateTableAndOriginCountryAndDestinationCountry(int rateTable, System.String originCountry, System.String destinationCountry)
		{
			BaseRateCollection col = new BaseRateCollection();
			col.setBaseRateList(load(getPath(rateTable, originCountry, destinationCountry)));
			return col;
		}

		/// <summary>
		/// Loads the file of the rate table and country pair and returns its row for the zone,
		/// unit, weight and ship date (start and end date inclusive), or null.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual BaseRate findBaseRate(int rateTable, System.String originCountry, System.String destCountry, int zoneNum, char uomCode, long weight, System.String shipDate)
		{
			return loadByRateTableAndOriginCountryAndDestinationCountry(rateTable, originCountry, destCountry).findBaseRate(rateTable, originCountry, destCountry, zoneNum, uomCode, weight, shipDate);
		}
	}
}
