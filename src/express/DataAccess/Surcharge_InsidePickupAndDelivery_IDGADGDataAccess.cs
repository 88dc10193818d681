/*
 * Converts one tilde-separated inside pickup and delivery surcharge record into a
 * Surcharge_InsidePickupAndDelivery_IDGADG entity via the static dllImport. Five fields are parsed
 * as ints and the sixth is stored as raw text. An instance only carries the DataAccessHelper
 * passed in.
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
    public class Surcharge_InsidePickupAndDelivery_IDGADGDataAccess {

        /// <summary>
        /// Assigned in the constructor; dllImport, being static, never touches it.
        /// </summary>
        private DataAccessHelper helper;
        /// <summary>
        /// dllImport pads each record to MAX_NUMBER_OF_FIELDS fields.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 6;

		// -------------
		// Constructor
		// -------------
        public Surcharge_InsidePickupAndDelivery_IDGADGDataAccess(DataAccessHelper helper) {
            this.helper = null;
            this.helper = helper;
        }//end constructor
		// -------------
		// Object Overrides
		// -------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			// Shallow copy, so the original and the clone share the helper.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}

		// Record fields: surchargeCode~productCode~surchargeAmount~discountWaiverPercent~perPoundCharge~notUsed1~productWaiverPercent...
		public static Entities.Surcharge_InsidePickupAndDelivery_IDGADG dllImport(System.String line) {
			// No field after index 5 is read, so productWaiverPercent, named in the layout
			// comment, is not set on the entity by this method.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.Surcharge_InsidePickupAndDelivery_IDGADG entity = new Entities.Surcharge_InsidePickupAndDelivery_IDGADG();
			entity.setSurchargeCode(com.priravik.rate.util.Text.parseInt(fields[0]));
			entity.setProductCode(com.priravik.rate.util.Text.parseInt(fields[1]));
			entity.setSurchargeAmount(com.priravik.rate.util.Text.parseInt(fields[2]));
			entity.setDiscountWaiverPercent(com.priravik.rate.util.Text.parseInt(fields[3]));
			entity.setPerPoundCharge(com.priravik.rate.util.Text.parseInt(fields[4]));
			// Field 5 is kept as the raw string, unlike the five int fields before it.
			entity.setNotUsed1(fields[5]);
			return entity;
		}
	}//end Surcharge_InsidePickupAndDelivery_IDGADGDataAccess

}//end namespace com.priravik.rate.express.DataAccess
