/*
 * Loads the SmartPost master hub collection through a file or sql data access chosen from the
 * helper type. The result is cached in the helper's cache under one fixed key. getInstance hands
 * out one shared instance built with the first helper passed in. load checks the cache, reads on a
 * miss and stores the result.
 */
namespace com.priravik.rate.smartpost.dao
{
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.smartpost.Entities;
	public partial class HubDetailDataComponent
	{
		private DataAccessHelper dah;
		private HubDetailDataAccessInterface dao;
		private static HubDetailDataComponent singleton;

		/// <summary>
		/// The Synchronized attribute and the lock both guard creation. The helper argument is used
		/// only on the first call; later calls get the same instance even when they pass a
		/// different helper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static HubDetailDataComponent getInstance(DataAccessHelper dah)
		{
			lock(typeof(HubDetailDataComponent))
			{
				if (HubDetailDataComponent.singleton == null)
					HubDetailDataComponent.singleton = new HubDetailDataComponent(dah);
				return HubDetailDataComponent.singleton;
			}
		}

		/// <summary>
		/// Reads through the flat-file HubDetailDataAccess for helper type "ascii", else through the sql one.
		/// </summary>
		public HubDetailDataComponent(DataAccessHelper dah)
		{
			this.dah = dah;
			if (dah.getHelperType().Equals("ascii"))
				dao = new com.priravik.rate.smartpost.dao.@file.HubDetailDataAccess(dah);
			else
				dao = new com.priravik.rate.smartpost.dao.sql.HubDetailDataAccess(dah);
		}

		/// <summary>
		/// All hubs of the master hub table, cached in the helper's cache.
		/// </summary>
		public virtual HubDetailCollection load()
		{
			// The key is fixed, so all users of the same cache share one hub collection.
			System.String key = "smartpost_master_hub";
			HubDetailCollection col = (HubDetailCollection) dah.getCache().get(key);
			if (col == null)
			{
				try
				{
					col = dao.load();
				}
				catch (java.io.IOException e)
				{
					// The throw happens before the put below, so nothing is cached and the next
					// call reads again.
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
