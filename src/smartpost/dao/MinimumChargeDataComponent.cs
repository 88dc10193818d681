using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using com.priravik.rate.ground;
using com.priravik.rate.ground.dao;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace com.priravik.rate.smartpost.dao
{
    public partial class MinimumChargeDataComponent
    {
        [JavaFlags(32778)] [EditorBrowsable(EditorBrowsableState.Never)] private static Class classLiteral;
        private DataAccessHelper dah;
        private MinimumChargeDataAccessInterface dao;
        private static MinimumChargeDataComponent singleton;

        /// <summary>
        /// Lazy singleton under a lock, so concurrent first calls create only one instance. The
        /// helper is used only on the first call; later callers get the instance built with the
        /// first helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public static MinimumChargeDataComponent getInstance(DataAccessHelper dah)
        {
            object obj = (object) MinimumChargeDataComponent.classLiteral;
            Monitor.Enter(obj);
            try
            {
                // Checked inside the lock so two threads cannot both see null and build two
                // instances.
                if (MinimumChargeDataComponent.singleton == null)
                    MinimumChargeDataComponent.singleton = new MinimumChargeDataComponent(dah);
                return MinimumChargeDataComponent.singleton;
            }
            finally
            {
                Monitor.Exit(obj);
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString((object) this);
    }

    public partial class OversizeExceptionsDataComponent
    {
        [JavaFlags(32778)] [EditorBrowsable(EditorBrowsableState.Never)] private static Class classLiteral;
        private DataAccessHelper dah;
        private OversizeExceptionsDataAccessInterface dao;
        private static OversizeExceptionsDataComponent singleton;

        /// <summary>
        /// Same lazy singleton pattern: only the first caller's helper is ever used.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public static OversizeExceptionsDataComponent getInstance(DataAccessHelper dah)
        {
            object obj = (object) OversizeExceptionsDataComponent.classLiteral;
            Monitor.Enter(obj);
            try
            {
                // The null check sits inside the lock so only one instance is ever built.
                if (OversizeExceptionsDataComponent.singleton == null)
                    OversizeExceptionsDataComponent.singleton = new OversizeExceptionsDataComponent(dah);
                return OversizeExceptionsDataComponent.singleton;
            }
            finally
            {
                Monitor.Exit(obj);
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString((object) this);
    }
}
