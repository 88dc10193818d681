using System;

namespace com.priravik.rate.smartpost.dao
{
    public partial class BaseDiscountDataComponent
    {
        private com.priravik.rate.ground.dao.DataAccessHelper dah;
        private BaseDiscountDataAccessInterface dao;
        private static BaseDiscountDataComponent singleton;

        /// <summary>
        /// Lazy singleton guarded by a lock on the type. Only the first caller's helper is kept;
        /// helpers passed on later calls are ignored.
        /// </summary>
        public static BaseDiscountDataComponent getInstance(com.priravik.rate.ground.dao.DataAccessHelper dah)
        {
            lock (typeof(BaseDiscountDataComponent))
            {
                if (singleton == null)
                    singleton = new BaseDiscountDataComponent(dah);
                return singleton;
            }
        }

        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
