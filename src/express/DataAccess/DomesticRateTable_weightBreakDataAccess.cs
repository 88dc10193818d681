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
	// Handles loading of DomesticRateTable
	// ------------------------------------------------------------
    public class DomesticRateTable_weightBreakDataAccess
    {

        private DataAccessHelper helper;
        /// <summary>
        /// The helper and MAX_NUMBER_OF_FIELDS are kept, though no member here reads them.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS;

		// -------------
		// Constructor
		// -------------
        public DomesticRateTable_weightBreakDataAccess(DataAccessHelper helper) {
            // The null assignment is overwritten at once, so the field holds the caller's helper,
            // which may itself be null.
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
	}//end DomesticRateTable_weightBreakDataAccess

}//end namespace com.priravik.rate.express.DataAccess
