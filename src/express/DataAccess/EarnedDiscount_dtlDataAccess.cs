/*
 * Turns one '~'-separated text record into an EarnedDiscount_dtl entity through the static
 * dllImport. Each field is taken by its position in the record. Dates and codes are stored as
 * strings, and the percentage and amount fields go through Text.parseLong. The instance only keeps
 * the DataAccessHelper it was built with.
 */
using com.priravik.rate;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.service;
using java.lang;
using java.sql;
using java.util;

namespace com.priravik.rate.express.DataAccess
{
	public class EarnedDiscount_dtlDataAccess
	{
		private DataAccessHelper helper;
		
		private static System.Int32 MAX_NUMBER_OF_FIELDS;
		static EarnedDiscount_dtlDataAccess()
		{
				MAX_NUMBER_OF_FIELDS = 7;
		}
		
		
		public EarnedDiscount_dtlDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

		// Record fields: dllServiceCode~stateOrCountryCode~rateExpirationDate~graceDiscountStartDate~graceDiscountEndDate~graceDiscountPercentage~earnedDiscountStartDate~earnedDiscountEndDate~earnedDiscountPercentage~earnedDiscountAmount~earnedDiscountMinimumAmount
		public static Entities.EarnedDiscount_dtl dllImport(System.String line)
		{
			// Fields are read by position in the order listed in the record comment above, so a
			// record with fields out of order fills the wrong properties. Only indexes 5, 8, 9 and
			// 10 are converted to numbers. The date fields (2, 3, 4, 6, 7) stay as the raw text.
			// For example, in "S~X~d0~d1~d2~15~...", fields[5] "15" becomes the long
			// graceDiscountPercentage.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.EarnedDiscount_dtl entity = new Entities.EarnedDiscount_dtl();
			entity.setDllServiceCode(fields[0]);
			entity.setStateOrCountryCode(fields[1]);
			entity.setRateExpirationDate(fields[2]);
			entity.setGraceDiscountStartDate(fields[3]);
			entity.setGraceDiscountEndDate(fields[4]);
			entity.setGraceDiscountPercentage(com.priravik.rate.util.Text.parseLong(fields[5]));
			entity.setEarnedDiscountStartDate(fields[6]);
			entity.setEarnedDiscountEndDate(fields[7]);
			entity.setEarnedDiscountPercentage(com.priravik.rate.util.Text.parseLong(fields[8]));
			entity.setEarnedDiscountAmount(com.priravik.rate.util.Text.parseLong(fields[9]));
			entity.setEarnedDiscountMinimumAmount(com.priravik.rate.util.Text.parseLong(fields[10]));
			return entity;
		}
	}
}
