using System;
using com.priravik.rate;
using com.priravik.rate.express.util;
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

        private DataAccessHelper helper;
        /// <summary>
        /// The stored helper and MAX_NUMBER_OF_FIELDS are not read by any member here.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS;

		// -------------
		// Constructor
		// -------------
        public Surcharge_InsidePickupAndDelivery_IDGADGDataAccess(DataAccessHelper helper) {
            // The first assignment is overwritten at once; the caller's helper is kept as given.
            this.helper = null;
            this.helper = helper;
        }//end constructor
		// -------------
		// Object Overrides
		// -------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end Surcharge_InsidePickupAndDelivery_IDGADGDataAccess

}//end namespace com.priravik.rate.express.DataAccess
