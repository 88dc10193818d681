using System;
using com.priravik.rate;
using com.priravik.rate.service;
namespace com.priravik.rate.express.DataAccess
{
	/// <summary>
	/// Holds the shared DataAccessHelper handed in at construction for this table's data access.
	/// </summary>
	public class IntlRateTable_hubBreakDataAccess
	{
		private DataAccessHelper helper = null;
		/// <summary>
		/// Static, so the value is shared by every instance rather than kept per object.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS;
		
		public IntlRateTable_hubBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
            return (object)base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
        }
	} //End of class definition 'IntlRateTable_hubBreakDataAccess'
} //End of package definition 'com.priravik.rate.express.DataAccess'
