using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.txn;
using java.io;
using java.util;
using System.Runtime.CompilerServices;
using java.lang;

namespace com.priravik.rate.smartpost.dao
{
    public partial class EarnedDiscountDataComponent
    {
        private DataAccessHelper dah;
        private  EarnedDiscountDataAccessInterface dao;

        private static EarnedDiscountDataComponent singleton = null;

        /// <summary>
        /// Synchronized on the type, so concurrent first calls create only one instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static EarnedDiscountDataComponent getInstance(DataAccessHelper dah)
        {
            // The helper passed on later calls is ignored; the first caller's helper stays in use
            // for the life of the process.
            if (singleton == null)
                singleton = new EarnedDiscountDataComponent(dah);
            return singleton;
        }
    }
}
