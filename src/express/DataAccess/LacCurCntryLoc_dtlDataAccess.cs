/*
 * Turns one tilde-delimited line into a LacCurCntryLoc_dtl entity holding a currency type and a
 * country code. The static dllImport needs no instance, so it never uses the helper that the
 * constructor stores.
 */
using System;
namespace com.priravik.rate.express.DataAccess
{
	/// <summary> Accesses the LacCurCntryLoc_dtl table.the table is keyed by packing type into
	/// a hashtable.
	/// 
	/// 
	/// Created: 6/10/2002
	/// </summary>
	public class LacCurCntryLoc_dtlDataAccess
	{
		private com.priravik.rate.service.DataAccessHelper helper = null;
		/// <summary>
		/// Passed as the field limit to Text.split. dllImport reads only the first two fields, at
		/// indexes 0 and 1.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 2;
		public LacCurCntryLoc_dtlDataAccess(com.priravik.rate.service.DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        // Record fields: currencyType~countryCode
        public static Entities.LacCurCntryLoc_dtl dllImport(System.String line)
        {
            // For example, the line "USD~US" gives currency type USD and country code US.
            System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
            Entities.LacCurCntryLoc_dtl entity = new Entities.LacCurCntryLoc_dtl();
            entity.setCurrencyType(fields[0]);
            entity.setCountryCode(fields[1]);
            return entity;
        }
    }
}
