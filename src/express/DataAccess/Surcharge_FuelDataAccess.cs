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
    public class Surcharge_FuelDataAccess {

        private DataAccessHelper helper;
        /// <summary>
        /// The helper is kept for table loading, but no method here reads it or
        /// MAX_NUMBER_OF_FIELDS.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS;

		// -------------
		// Constructor
		// -------------
        public Surcharge_FuelDataAccess(DataAccessHelper helper) {
            // The null assignment is overwritten at once, so the field ends up holding whatever
            // helper was passed, null included.
            this.helper = null;
            this.helper = helper;
        }//end constructor
		// -------------
		// Object Overrides
		// -------------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end Surcharge_FuelDataAccess

}//end namespace com.priravik.rate.express.DataAccess
