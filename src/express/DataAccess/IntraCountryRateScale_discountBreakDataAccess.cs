/*
 * Parses one tilde-separated discount-break record of the intra-country rate scale into an
 * IntraCountryRateScale_discountBreak entity through the static dllImport, which needs no
 * instance. All thirteen fields are parsed as longs in record order: a weight range, dollar and
 * percent discount and rebate, and a minimum charge. The same five values then follow again with
 * an HW prefix, and a minimum discount weight comes last. An instance only keeps the
 * DataAccessHelper from its constructor.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.service;
using com.ms.vjsharp;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace com.priravik.rate.express.DataAccess {
	// ------------------------------------------------------------
	// Handles loading of Rate Table
	// ------------------------------------------------------------
    public class IntraCountryRateScale_discountBreakDataAccess
    {

        /// <summary>
        /// Stored by the constructor; dllImport is static and does not use it.
        /// </summary>
        private DataAccessHelper helper;
        /// <summary>
        /// dllImport pads each record to MAX_NUMBER_OF_FIELDS fields.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 13;

		// -------------
		// Constructor
		// -------------
        public IntraCountryRateScale_discountBreakDataAccess(DataAccessHelper helper) {
            this.helper = null;
            this.helper = helper;
        }//end constructor
		// -------------
		// Object Overrides
		// -------------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			// Shallow copy: the clone refers to the same helper object.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}

		// Record fields: beginWeight~endWeight~dollarDiscount~pctDiscount~dollarRebate~pctRebate~minimumCharge~HWDollarDiscount~HWPctDiscount~HWDollarRebate~HWPctRebate~HWMinimumCharge~discWeightMin
		public static Entities.IntraCountryRateScale_discountBreak dllImport(System.String line) {
			// With the fields in the listed order, 0~499~0~25~0~0~1000~0~0~0~0~0~0 sets
			// beginWeight 0, endWeight 499, pctDiscount 25 and minimumCharge 1000, and every other
			// field 0.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IntraCountryRateScale_discountBreak entity = new Entities.IntraCountryRateScale_discountBreak();
			entity.setBeginWeight(com.priravik.rate.util.Text.parseLong(fields[0]));
			entity.setEndWeight(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setDollarDiscount(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setPctDiscount(com.priravik.rate.util.Text.parseLong(fields[3]));
			entity.setDollarRebate(com.priravik.rate.util.Text.parseLong(fields[4]));
			entity.setPctRebate(com.priravik.rate.util.Text.parseLong(fields[5]));
			entity.setMinimumCharge(com.priravik.rate.util.Text.parseLong(fields[6]));
			// Fields 7 to 11 repeat the layout of fields 2 to 6 for the HW values, so both groups
			// must be kept in step if the record format changes.
			entity.setHWDollarDiscount(com.priravik.rate.util.Text.parseLong(fields[7]));
			entity.setHWPctDiscount(com.priravik.rate.util.Text.parseLong(fields[8]));
			entity.setHWDollarRebate(com.priravik.rate.util.Text.parseLong(fields[9]));
			entity.setHWPctRebate(com.priravik.rate.util.Text.parseLong(fields[10]));
			entity.setHWMinimumCharge(com.priravik.rate.util.Text.parseLong(fields[11]));
			entity.setDiscWeightMin(com.priravik.rate.util.Text.parseLong(fields[12]));
			return entity;
		}
	}//end IntraCountryRateScale_discountBreakDataAccess

}//end namespace com.priravik.rate.express.DataAccess
