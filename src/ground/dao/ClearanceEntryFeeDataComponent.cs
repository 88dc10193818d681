/*
 * Forwards clearance entry fee queries to a data access object that the helper returns for the
 * name "ClearanceEntryFeeDataAccess". load returns the full fee collection, and
 * lookUpClearanceEntryFee returns fees for a destination country, customs currency and customs
 * amount. Neither method caches or alters what the data access object returns.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.priravik.rate;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao
{
	public class ClearanceEntryFeeDataComponent
	{
		[JavaFlags(0)]
        public ClearanceEntryFeeDataAccessInterface data;
		private DataAccessHelper helper;

		/// <summary> Uses the ClearanceEntryFeeDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
		public ClearanceEntryFeeDataComponent(DataAccessHelper helper)
		{
			this.helper = helper;
			// If the helper returns an object of another type, the cast throws here at
			// construction rather than at first use.
			data = (ClearanceEntryFeeDataAccessInterface) helper.getDataAccess("ClearanceEntryFeeDataAccess");
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual ClearanceEntryFeeCollection load()
		{
			return data.load();
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual ClearanceEntryFeeCollection lookUpClearanceEntryFee(String destCountry, String customsCurrency, double cstms_amt)
		{
			return data.lookUpClearanceEntryFee(destCountry, customsCurrency, cstms_amt);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
