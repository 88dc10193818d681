/*
 * Builds a Surcharge_Fuel entity from one tilde-separated surcharge record, reading five fields by
 * position and parsing each as an int. The parsing lives in the static dllImport. An instance only
 * holds the DataAccessHelper given to its constructor.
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
    public class Surcharge_FuelDataAccess {

        /// <summary>
        /// Set once by the constructor and not read by any member shown.
        /// </summary>
        private DataAccessHelper helper;
        /// <summary>
        /// The helper is kept for table loading; dllImport pads each record to
        /// MAX_NUMBER_OF_FIELDS fields.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 5;

		// -------------
		// Constructor
		// -------------
        public Surcharge_FuelDataAccess(DataAccessHelper helper) {
            this.helper = null;
            this.helper = helper;
        }//end constructor
		// -------------
		// Object Overrides
		// -------------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			// Returns the shallow copy from base.MemberwiseClone, which shares the helper.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}

		// Record fields: surchargeCode~productCode~surchargeAmount~discountWaiverPercent~billedWeight
		public static Entities.Surcharge_Fuel dllImport(System.String line) {
			// Example: 12~3~450~50~1 gives surchargeCode 12, productCode 3, surchargeAmount 450,
			// discountWaiverPercent 50 and billedWeight 1. Unlike the rate-table parsers in this
			// package, every field here becomes an int rather than a long.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Surcharge_Fuel entity = new Entities.Surcharge_Fuel();
			entity.setSurchargeCode(com.priravik.rate.util.Text.parseInt(fields[0]));
			entity.setProductCode(com.priravik.rate.util.Text.parseInt(fields[1]));
			entity.setSurchargeAmount(com.priravik.rate.util.Text.parseInt(fields[2]));
			entity.setDiscountWaiverPercent(com.priravik.rate.util.Text.parseInt(fields[3]));
			entity.setBilledWeight(com.priravik.rate.util.Text.parseInt(fields[4]));
			return entity;
		}
	}//end Surcharge_FuelDataAccess

}//end namespace com.priravik.rate.express.DataAccess
