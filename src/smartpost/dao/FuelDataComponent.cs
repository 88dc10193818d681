using com.priravik.rate.ground.dao;

namespace com.priravik.rate.smartpost.dao
{
    public partial class FuelDataComponent
    {
        private DataAccessHelper dah;
        private FuelDataAccessInterface dao;
        /// <summary>
        /// One instance per process; the first caller's helper is kept and later helpers are
        /// ignored.
        /// </summary>
        private static FuelDataComponent singleton;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static FuelDataComponent getInstance(DataAccessHelper dah)
        {
            // The method is already synchronized, and this lock takes the same type-level monitor
            // again.
            lock (typeof(FuelDataComponent))
            {
                if (singleton == null)
                    singleton = new FuelDataComponent(dah);
                return singleton;
            }
        }
    }
}
