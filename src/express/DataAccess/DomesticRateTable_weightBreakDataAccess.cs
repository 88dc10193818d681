/*
 * Turns one tilde-separated text record of the domestic rate table into a
 * DomesticRateTable_weightBreak entity. The static dllImport does all of the parsing and needs no
 * instance. An instance only holds the DataAccessHelper passed to its constructor. The three
 * leading numeric fields become longs, and the four method fields become single chars.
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
	// Handles loading of DomesticRateTable
	// ------------------------------------------------------------
    public class DomesticRateTable_weightBreakDataAccess
    {

        /// <summary>
        /// Set by the constructor; no member shown reads it.
        /// </summary>
        private DataAccessHelper helper;
        /// <summary>
        /// dllImport pads each record to MAX_NUMBER_OF_FIELDS fields.
        /// </summary>
        private static int MAX_NUMBER_OF_FIELDS = 7;

		// -------------
		// Constructor
		// -------------
        public DomesticRateTable_weightBreakDataAccess(DataAccessHelper helper) {
            this.helper = null;
            this.helper = helper;
        }//end constructor
		// -------------
		// Object Overrides
		// -------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			// The copy returned is the shallow one from base.MemberwiseClone, so a clone shares
			// the same helper reference.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}

		// Record fields: wgtBreak~accumAmt~increment~ratingType~primaryDiscMethod~alternateDiscMethod~hubDiscMethod
		public static Entities.DomesticRateTable_weightBreak dllImport(System.String line) {
			// Fields are read by position, so a record must keep this order. For example,
			// 150~2500~100~A~P~S~H gives wgtBreak 150, accumAmt 2500, increment 100, ratingType
			// 'A', and the three discount methods 'P', 'S' and 'H'.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.DomesticRateTable_weightBreak entity = new Entities.DomesticRateTable_weightBreak();
			entity.setWgtBreak(com.priravik.rate.util.Text.parseLong(fields[0]));
			entity.setAccumAmt(com.priravik.rate.util.Text.parseLong(fields[1]));
			entity.setIncrement(com.priravik.rate.util.Text.parseLong(fields[2]));
			// Only the first character of each code field is kept, so a longer value such as AB is
			// stored as 'A'.
			entity.setRatingType(com.priravik.rate.util.Text.getFirstChar(fields[3]));
			entity.setPrimaryDiscMethod(com.priravik.rate.util.Text.getFirstChar(fields[4]));
			entity.setAlternateDiscMethod(com.priravik.rate.util.Text.getFirstChar(fields[5]));
			entity.setHubDiscMethod(com.priravik.rate.util.Text.getFirstChar(fields[6]));
			return entity;
		}
	}//end DomesticRateTable_weightBreakDataAccess

}//end namespace com.priravik.rate.express.DataAccess
