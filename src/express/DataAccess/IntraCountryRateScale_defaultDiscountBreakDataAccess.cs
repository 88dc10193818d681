/*
 * Parses one tilde-delimited discount break line into an
 * IntraCountryRateScale_defaultDiscountBreak entity. All thirteen positional fields are numeric
 * and each is converted with Text.parseLong; dllImport is static and needs no instance, while the
 * constructor only stores the helper.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public class IntraCountryRateScale_defaultDiscountBreakDataAccess
	{
		/// <summary>
		/// Field limit passed to Text.split; it matches the thirteen positions, 0 through 12, that
		/// dllImport reads.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 13;
		
		private DataAccessHelper helper = null;
		
		/// <context>
		/// <function name="IntraCountryRateScale_defaultDiscountBreakDataAccess" type="ctor">
		/// </function>
		/// <behavior>Constructor</behavior>
		/// <param name="helper">The helper for the calling DataAccess/Component</param>
		/// </context>
		public IntraCountryRateScale_defaultDiscountBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		// Record fields: beginWeight~endWeight~dollarDiscount~pctDiscount~dollarRebate~pctRebate~minimumCharge~HWDollarDiscount~HWPctDiscount~HWDollarRebate~HWPctRebate~HWMinimumCharge~discWeightMin
		public static Entities.IntraCountryRateScale_defaultDiscountBreak dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntraCountryRateScale_defaultDiscountBreak entity = new Entities.IntraCountryRateScale_defaultDiscountBreak();
			// Fields 0 and 1 give the weight range of the break as begin and end weight.
			entity.setBeginWeight(com.priravik.rate.util.Text.parseLong(fields[0]));
			entity.setEndWeight(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setDollarDiscount(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setPctDiscount(com.priravik.rate.util.Text.parseLong(fields[3]));
			entity.setDollarRebate(com.priravik.rate.util.Text.parseLong(fields[4]));
			entity.setPctRebate(com.priravik.rate.util.Text.parseLong(fields[5]));
			entity.setMinimumCharge(com.priravik.rate.util.Text.parseLong(fields[6]));
			// Fields 7 to 11 repeat the discount, rebate and minimum charge sequence of fields 2
			// to 6 for the HW-prefixed setters, in the same order.
			entity.setHWDollarDiscount(com.priravik.rate.util.Text.parseLong(fields[7]));
			entity.setHWPctDiscount(com.priravik.rate.util.Text.parseLong(fields[8]));
			entity.setHWDollarRebate(com.priravik.rate.util.Text.parseLong(fields[9]));
			entity.setHWPctRebate(com.priravik.rate.util.Text.parseLong(fields[10]));
			entity.setHWMinimumCharge(com.priravik.rate.util.Text.parseLong(fields[11]));
			// The final field, index 12, sets the discount weight minimum.
			entity.setDiscWeightMin(com.priravik.rate.util.Text.parseLong(fields[12]));
			return entity;
		}
	}
}
