/*
 * Thin component that asks the helper for a ClearanceEntryFeeWaiver data access by name and hands
 * each query straight to it, so the storage it reads from depends only on what the helper returns.
 */
using com.priravik.rate.ground.Entities;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


namespace com.priravik.rate.ground.dao
{
    public class ClearanceEntryFeeWaiverDataComponent
    {
        [JavaFlags(0)]
        public ClearanceEntryFeeWaiverDataAccessInterface data;
        private DataAccessHelper helper;

        /// <summary> Uses the ClearanceEntryFeeWaiverDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
        public ClearanceEntryFeeWaiverDataComponent(DataAccessHelper helper)
        {
            this.helper = helper;
            // The object returned must implement ClearanceEntryFeeWaiverDataAccessInterface, or
            // this cast throws and the component is never built.
            data = (ClearanceEntryFeeWaiverDataAccessInterface) helper.getDataAccess("ClearanceEntryFeeWaiverDataAccess");
        }

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual ClearanceEntryFeeWaiverCollection load(string accountNumber)
        {
            return data.load(accountNumber);
        }

        /// <summary>
        /// Passes all four filters through unchanged, including the ship date as a long, and any
        /// RatingException from the data access reaches the caller.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual ClearanceEntryFeeWaiverCollection lookUpClearanceEntryFeeWaiver(string accountNumber, string originCountry, string destCountry, long ship_date)
        {
            return data.lookUpClearanceEntryFeeWaiver(accountNumber, originCountry, destCountry, ship_date);
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
