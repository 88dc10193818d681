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
	public partial class BaseRateDataComponent
	{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(0x800a)]
        private static java.lang.Class cb;
		private DataAccessHelper dah;
		private BaseRateDataAccessInterface dao;
		private static BaseRateDataComponent singleton;
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static BaseRateDataComponent getInstance(DataAccessHelper dah)
		{
			// The class-level lock is taken by hand and released in the finally block, so only one
			// instance is ever built even when several threads ask at once.
			Object lockObject = cb;
			__n3dd5e814ad6b667eca28007b.Enter(lockObject);
			try
			{
				// The helper passed on later calls is ignored once the singleton exists; the first
				// caller's helper is the one it keeps.
				if (singleton == null)
					singleton = new BaseRateDataComponent(dah);
				return singleton;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual object MemberwiseClone()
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
