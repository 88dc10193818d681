/*
 * Holds account-level values (start and end dates, account number, a weight limit with its type
 * character, a rating currency and nUnknown) together with a collection of LocationId_dtl detail
 * records. getDetailByLocid searches the details by location id, while the indexed accessors pass
 * straight through to the collection. The default constructor starts with an empty detail
 * collection; the copy constructor copies each scalar value and takes over the source's detail
 * collection.
 */
using System;
namespace com.priravik.rate.express.Entities
{
    //
    // Source File Name:   LocationId.java
    //
    public class LocationId : java.io.Serializable
    {
        private const long serialVersionUID = 1L;
        private String startDate;
        private String endDate;
        private char nUnknown;

        private String accountNumber;
        public char getNUnknown()
        {
            return nUnknown;
        }
        public void  setNUnknown(char _nUnknown)
        {
            this.nUnknown = _nUnknown;
        }

        private int cpkWeightLimit;
        public int getCpkWeightLimit()
        {
            return cpkWeightLimit;
        }
        public void  setCpkWeightLimit(int _cpkWeightLimit)
        {
            this.cpkWeightLimit = _cpkWeightLimit;
        }
        private char cpkWeightTypeLbKg;
        public char getCpkWeightTypeLbKg()
        {
            return cpkWeightTypeLbKg;
        }
        public void  setCpkWeightTypeLbKg(char _cpkWeightTypeLbKg)
        {
            this.cpkWeightTypeLbKg = _cpkWeightTypeLbKg;
        }
        private String ratingCurrency;
        public String getRatingCurrency()
        {
            return ratingCurrency;
        }
        public void  setRatingCurrency(String _ratingCurrency)
        {
            this.ratingCurrency = _ratingCurrency;
        }
        private LocationId_dtlCollection dtlRecords;
        /// <summary>
        /// Walks the details in order and returns the first one whose getLocId matches locid by
        /// ordinal comparison ignoring case, e.g. "ab1" matches "AB1". It returns null when nothing
        /// matches or the collection is empty. locid must not be null, since Equals is called on
        /// it.
        /// </summary>
        public LocationId_dtl getDetailByLocid(String locid)
        {
            LocationId_dtl dtlRecord = null;
            bool foundIt = false;
            java.util.Iterator it = dtlRecords.iterator();
            while (it.hasNext())
            {
                dtlRecord = (LocationId_dtl) it.next();
                if (locid.Equals(dtlRecord.getLocId(), StringComparison.OrdinalIgnoreCase))
                {
                    foundIt = true;
                    break;
                }
            }
            // Without this reset, the last record visited would be returned even when it did not
            // match.
            if (!foundIt)
                dtlRecord = null;
            return dtlRecord;
        }
        public String getStartDate() { return startDate; }
        public void setStartDate(String _startDate) { this.startDate = _startDate; }
        public String getEndDate() { return endDate; }
        public void setEndDate(String _endDate) { this.endDate = _endDate; }
        public String getAccountNumber() { return accountNumber; }
        public void setAccountNumber(String _accountNumber) { this.accountNumber = _accountNumber; }

        public LocationId_dtlCollection getDetailRecords() { return dtlRecords; }
        public void setDetailRecords(LocationId_dtlCollection value) { dtlRecords = value; }
        /// <summary>
        /// recNum is a position in the detail collection, not a location id; use getDetailByLocid
        /// to search by id.
        /// </summary>
        public LocationId_dtl getDetailRecord(int recNum) { return dtlRecords.get(recNum); }
        public void setDetailRecord(int index, LocationId_dtl value) { dtlRecords.add(index, value); }
        public void setDetailRecord(LocationId_dtl value) { dtlRecords.add(value); }

        public LocationId()
        {
            dtlRecords = new LocationId_dtlCollection();

        }
        /// <summary>
        /// value must not be null. The detail collection becomes the very object value holds, so a
        /// record added through either LocationId shows up in both.
        /// </summary>
        public LocationId(LocationId value)
        {
            this.setStartDate(value.getStartDate());
            this.setEndDate(value.getEndDate());
            this.setAccountNumber(value.getAccountNumber());
            this.setNUnknown(value.getNUnknown());
            this.setCpkWeightLimit(value.getCpkWeightLimit());
            this.setCpkWeightTypeLbKg(value.getCpkWeightTypeLbKg());
            this.setRatingCurrency(value.getRatingCurrency());
            this.setDetailRecords(value.getDetailRecords());
        }
    }
}
