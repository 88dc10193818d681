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
	public partial class CustomerProfileDataComponent
	{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(0x800a)]
        private static java.lang.Class cc;
		private DataAccessHelper dah;
		private CustomerProfileDataAccessInterface dao;
		private static CustomerProfileDataComponent singleton;
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static CustomerProfileDataComponent getInstance(DataAccessHelper dah)
		{
			// Same pattern as the other singletons: the first call creates the instance under the
			// class-level lock, and later calls return it unchanged.
			Object lockObject = cc;
			__n3dd5e814ad6b667eca28007b.Enter(lockObject);
			try
			{
				// Later calls pass a helper that is never used, because the instance was built
				// with the first one.
				if (singleton == null)
					singleton = new CustomerProfileDataComponent(dah);
				return singleton;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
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
