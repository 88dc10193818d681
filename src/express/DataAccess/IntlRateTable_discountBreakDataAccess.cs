using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.DataAccess
{
	
	
	/// <summary>
	/// Holds the helper for loading discount break rows of the international rate table.
	/// </summary>
	public class IntlRateTable_discountBreakDataAccess
	{
		
		private com.priravik.rate.service.DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS;
		
		/// <summary>
		/// The helper is kept for later use; the constructor reads nothing from disk.
		/// </summary>
		public IntlRateTable_discountBreakDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public  override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
