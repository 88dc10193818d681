/*
 * Wraps an IntraCountryRateScale_dfltDiscountDataAccess built from a DataAccessHelper. This class
 * adds no lookup methods, so callers reach the data access through the public data field.
 */
namespace com.priravik.rate.express.DataComponents
{
	using com.priravik.rate.service;
	using java.util;
	public class IntraCountryRateScale_dfltDiscountDataComponent
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.IntraCountryRateScale_dfltDiscountDataAccess data = null;
		private DataAccessHelper helper = null;

		public IntraCountryRateScale_dfltDiscountDataComponent(DataAccessHelper helper)
		{
			{
				// The inner block resets both fields to null before they are assigned below; the
				// helper passed in is also handed to the new data access.
				data = null;
				this.helper = null;
			}
			this.helper = helper;
			data = new com.priravik.rate.express.DataAccess.IntraCountryRateScale_dfltDiscountDataAccess(helper);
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
