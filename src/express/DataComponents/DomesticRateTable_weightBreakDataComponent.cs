/*
 * Holds a DomesticRateTable_weightBreakDataAccess built from the helper passed to the constructor
 * and exposes it through the public data field. The helper itself is kept in a private field.
 * MemberwiseClone and ToString hand off to the vjsharp ObjectImpl runtime helpers.
 */
using System;
namespace com.priravik.rate.express.DataComponents
{
	
	public class DomesticRateTable_weightBreakDataComponent
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.DomesticRateTable_weightBreakDataAccess data;
		private com.priravik.rate.service.DataAccessHelper helper;
		
		public DomesticRateTable_weightBreakDataComponent(com.priravik.rate.service.DataAccessHelper helper)
			: base()
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			// The data access object is built here from the same helper, so data is set once the
			// constructor returns, unless a caller later reassigns the public field.
			data = new com.priravik.rate.express.DataAccess.DomesticRateTable_weightBreakDataAccess(helper);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
