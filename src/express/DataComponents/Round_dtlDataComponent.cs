/*
 * Follows the same pattern for Round_dtlDataAccess. The constructor stores the helper and builds
 * the data access object from it, leaving it in the public data field for callers. Cloning and
 * string conversion go through the vjsharp runtime.
 */
using System;
namespace com.priravik.rate.express.DataComponents
{
	
	public class Round_dtlDataComponent
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.priravik.rate.express.DataAccess.Round_dtlDataAccess data;
		private com.priravik.rate.service.DataAccessHelper helper;
		
		public Round_dtlDataComponent(com.priravik.rate.service.DataAccessHelper helper)
			: base()
		{
			data = null;
			this.helper = null;
			this.helper = helper;
			// Built at once from the stored helper, so callers can use data as soon as
			// construction finishes.
			data = new com.priravik.rate.express.DataAccess.Round_dtlDataAccess(helper);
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
