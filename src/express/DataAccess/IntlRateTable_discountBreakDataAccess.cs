/*
 * Turns one tilde-separated record into an IntlRateTable_discountBreak holding six long values in
 * a fixed field order. dllImport is static, so parsing needs no instance; the helper is only held
 * by instances.
 */
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.DataAccess
{
	
	
	public class IntlRateTable_discountBreakDataAccess
	{
		
		private com.priravik.rate.service.DataAccessHelper helper;
		private static int MAX_NUMBER_OF_FIELDS = 6;
		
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

		// Record fields: wgtMinimum~discFlat~discPct~rebAmt~rebPct~zonedMin
		public static Entities.IntlRateTable_discountBreak dllImport(System.String line)
		{
			// The split yields at most six fields, and position alone decides the target. For
			// example, the third field always goes to discPct and the sixth to zonedMin, each
			// through Text.parseLong.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntlRateTable_discountBreak entity = new Entities.IntlRateTable_discountBreak();
			entity.setWgtMinimum(com.priravik.rate.util.Text.parseLong(fields[0]));
			entity.setDiscFlat(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setDiscPct(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setRebAmt(com.priravik.rate.util.Text.parseLong(fields[3]));
			entity.setRebPct(com.priravik.rate.util.Text.parseLong(fields[4]));
			entity.setZonedMin(com.priravik.rate.util.Text.parseLong(fields[5]));
			return entity;
		}
	}
}
