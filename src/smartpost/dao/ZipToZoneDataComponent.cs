using System.Runtime.CompilerServices;

namespace com.priravik.rate.smartpost.dao
{

	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	
	
	public partial class ZipToZoneDataComponent
	{
		/// <summary>
		/// One shared instance for the process, built from the helper passed on the first call.
		/// </summary>
		private static ZipToZoneDataComponent singleton;
		
		private ZipToZoneDataAccessInterface dao = null;
		private DataAccessHelper dah = null;
		
		/// <summary>
		/// Synchronized so that two first callers cannot both build an instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public static ZipToZoneDataComponent getInstance(DataAccessHelper dah)
		{
            // Later calls keep the first instance and ignore the helper they pass.
            if (singleton == null)
                singleton = new ZipToZoneDataComponent(dah);
            
            return singleton;
		}

		/// <summary>
		/// Reads through the flat-file ZipToZoneDataAccess for helper type "ascii", else through the sql one.
		/// </summary>
		public ZipToZoneDataComponent(DataAccessHelper dah)
		{
			this.dah = dah;
			if (dah.getHelperType().Equals("ascii"))
				dao = new com.priravik.rate.smartpost.dao.@file.ZipToZoneDataAccess(dah);
			else
				dao = new com.priravik.rate.smartpost.dao.sql.ZipToZoneDataAccess(dah);
		}

		/// <summary>
		/// The zone row of the postal type and origin whose destination range holds the
		/// destination, or null. The whole table is cached in the helper's cache.
		/// </summary>
		public virtual com.priravik.rate.smartpost.Entities.ZipToZone findZone(System.String postalType, int originZip, int destinationZip)
		{
			return load().findZone(postalType, originZip, destinationZip);
		}

		private com.priravik.rate.smartpost.Entities.ZipToZoneCollection load()
		{
			System.String key = "smartpost_zip_zone";
			com.priravik.rate.smartpost.Entities.ZipToZoneCollection col = (com.priravik.rate.smartpost.Entities.ZipToZoneCollection) dah.getCache().get(key);
			if (col == null)
			{
				try
				{
					col = dao.load();
				}
				catch (java.io.IOException e)
				{
					throw new com.priravik.rate.RatingException(208, "Unable to access SmartPost data", e);
				}
				dah.getCache().put(key, col);
			}
			return col;
		}
    }
}
