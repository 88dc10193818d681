namespace com.priravik.rate.smartpost.dao
{
    public partial class ExtraServiceDataComponent
    {
        private com.priravik.rate.ground.dao.DataAccessHelper dah;
        private ExtraServiceDataAccessInterface dao;
        private static ExtraServiceDataComponent singleton;

        /// <summary>
        /// Both the method attribute and the inner lock serialize callers, so only one instance is
        /// ever made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static ExtraServiceDataComponent getInstance(com.priravik.rate.ground.dao.DataAccessHelper dah)
        {
            // The helper from the first call is kept; helpers passed on later calls are ignored.
            lock (typeof(com.priravik.rate.smartpost.dao.ExtraServiceDataComponent))
            {
                if (singleton == null)
                {
                    singleton = new ExtraServiceDataComponent(dah);
                }
                return singleton;
            }
        }
    }
}
