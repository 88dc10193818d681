using com.priravik.rate.ground.Entities;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


namespace com.priravik.rate.ground.dao
{
    /// <summary>
    /// A thin pass-through to the data access object. It adds no caching or checks of its own.
    /// </summary>
    public class ClearanceEntryFeeWaiverDataComponent
    {
        [JavaFlags(0)]
        public ClearanceEntryFeeWaiverDataAccessInterface data;
        private DataAccessHelper helper;

        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual ClearanceEntryFeeWaiverCollection load(string accountNumber)
        {
            // data is never set in this class. It has to be assigned from outside before any call,
            // or this throws.
            return data.load(accountNumber);
        }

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
