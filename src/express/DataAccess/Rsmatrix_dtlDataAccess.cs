/*
 * Keeps the DataAccessHelper handed to its constructor and otherwise carries only the clone and
 * ToString members that go through the J# runtime's ObjectImpl, like the other data-access classes
 * in this package.
 */
using System;
using System.Timers;
namespace com.priravik.rate.express.DataAccess
{
	public class Rsmatrix_dtlDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;
		public Rsmatrix_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
