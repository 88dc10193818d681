/*
 * Builds a Fuel_excludeDataAccess object from the data-access helper passed to the constructor and
 * keeps both in fields; callers reach that object through the public data field, which only the
 * constructor sets.
 */
namespace com.priravik.rate.express.DataComponents
{
	using com.priravik.rate.service;
	using com.priravik.rate.express.DataAccess;
	public class Fuel_excludeDataComponent
	{
        [com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.Fuel_excludeDataAccess data = null;

		private com.priravik.rate.service.DataAccessHelper helper = null;

		public Fuel_excludeDataComponent(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.data = null;
			this.helper = null;
			this.helper = helper;
			// The data-access object gets the same helper this component stores, so both work
			// through one helper.
			this.data = new com.priravik.rate.express.DataAccess.Fuel_excludeDataAccess(helper);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
