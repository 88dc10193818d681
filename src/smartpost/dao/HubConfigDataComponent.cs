using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.txn;
using java.io;
using java.util;
using java.lang;
using System.Runtime.CompilerServices;

namespace com.priravik.rate.smartpost.dao
{
    public partial class HubConfigDataComponent
    {
        private DataAccessHelper dah;
        private  HubConfigDataAccessInterface dao;

        private static HubConfigDataComponent singleton = null;

        /// <summary>
        /// Only the first call's helper is used; later helpers are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static HubConfigDataComponent getInstance(DataAccessHelper dah)
        {
            // Check and create run under the method lock, so only one instance is ever created.
            if (singleton == null)
                singleton = new HubConfigDataComponent(dah);
            return singleton;
        }
    }
}
