namespace com.priravik.rate.smartpost.dao
{
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.smartpost.Entities;
	public partial class HubDetailDataComponent
	{
		private DataAccessHelper dah;
		private HubDetailDataAccessInterface dao;
		private static HubDetailDataComponent singleton;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static HubDetailDataComponent getInstance(DataAccessHelper dah)
		{
			lock(typeof(HubDetailDataComponent))
			{
				if (HubDetailDataComponent.singleton == null)
					HubDetailDataComponent.singleton = new HubDetailDataComponent(dah);
				return HubDetailDataComponent.singleton;
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
