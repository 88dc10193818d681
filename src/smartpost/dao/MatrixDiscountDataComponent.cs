namespace com.priravik.rate.smartpost.dao
{
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.smartpost.Entities;
	public partial class MatrixDiscountDataComponent
	{
		private DataAccessHelper dah;
		private MatrixDiscountDataAccessInterface dao;
		private static MatrixDiscountDataComponent singleton;

		/// <summary>
		/// The lock makes the first caller's helper the one the singleton keeps; helpers passed on
		/// later calls are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized), com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static MatrixDiscountDataComponent getInstance(DataAccessHelper dah)
		{
			lock(typeof(MatrixDiscountDataComponent))
			{
				// Built lazily and once per process, so every caller shares the same dao and its
				// state.
				if (MatrixDiscountDataComponent.singleton == null)
					MatrixDiscountDataComponent.singleton = new MatrixDiscountDataComponent(dah);
				return MatrixDiscountDataComponent.singleton;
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
