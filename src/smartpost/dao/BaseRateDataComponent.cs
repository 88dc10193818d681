using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using System.Threading;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.smartpost.dao
{
	public partial class BaseRateDataComponent
	{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(0x800a)]
		private static java.lang.Class cb = java.lang.Class.FromType(typeof(BaseRateDataComponent));
		private DataAccessHelper dah;
		private BaseRateDataAccessInterface dao;
		private static BaseRateDataComponent singleton;
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static BaseRateDataComponent getInstance(DataAccessHelper dah)
		{
			// The class-level lock is taken by hand and released in the finally block, so only one
			// instance is ever built even when several threads ask at once.
			Object lockObject = cb;
			Monitor.Enter(lockObject);
			try
			{
				// The helper passed on later calls is ignored once the singleton exists; the first
				// caller's helper is the one it keeps.
				if (singleton == null)
					singleton = new BaseRateDataComponent(dah);
				return singleton;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
		
		/// <summary>
		/// Reads through the flat-file BaseRateDataAccess for helper type "ascii", else through the sql one.
		/// </summary>
		public BaseRateDataComponent(DataAccessHelper dah)
		{
			this.dah = dah;
			if (dah.getHelperType().Equals("ascii"))
				dao = new com.priravik.rate.smartpost.dao.@file.BaseRateDataAccess(dah);
			else
				dao = new com.priravik.rate.smartpost.dao.sql.BaseRateDataAccess(dah);
		}

		/// <summary>
		/// Base rate of the rate table and country pair for the zone, unit, weight and ship date
		/// (start date &lt;= ship date &lt;= end date), or null. The rows of the table and country
		/// pair are cached in the helper's cache.
		/// </summary>
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.smartpost.Entities.BaseRate findBaseRate(int rateTable, String originCountry, String destCountry, int zoneNum, char uomCode, long weight, String shipDate)
		{
			return loadByRateTableAndOriginCountryAndDestinationCountry(rateTable, originCountry, destCountry).findBaseRate(rateTable, originCountry, destCountry, zoneNum, uomCode, weight, shipDate);
		}

		private com.priravik.rate.smartpost.Entities.BaseRateCollection loadByRateTableAndOriginCountryAndDestinationCountry(int rateTable, String originCountry, String destinationCountry)
		{
			String key = "smartpost_base_rate-" + rateTable + "-" + originCountry + "-" + destinationCountry;
			com.priravik.rate.smartpost.Entities.BaseRateCollection col = (com.priravik.rate.smartpost.Entities.BaseRateCollection) dah.getCache().get(key);
			if (col == null)
			{
				try
				{
					col = dao.loadByRateTableAndOriginCountryAndDestinationCountry(rateTable, originCountry, destinationCountry);
				}
				catch (java.io.IOException e)
				{
					throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
				}
				dah.getCache().put(key, col);
			}
			return col;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
