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
    }
}
