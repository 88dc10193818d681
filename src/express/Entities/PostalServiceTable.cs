using System;

namespace com.priravik.rate.express.Entities
{
    /// <summary>
    /// Contains all the fields and methods to access a single postal service mast record.
    /// </summary>
    [Serializable]
    public class PostalServiceTable
    {
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Top-level header field: Account Number. (01)
        /// </summary>
        private String accountNumber;

        /// <summary>
        /// Top-level header field: Start Date. (02)
        /// </summary>
        private String startDate;

        /// <summary>
        /// Top-level header field: End Date. (03)
        /// </summary>
        private String endDate;

        /// <summary>
        /// Top-level detail fields: Each DTL Record. (04 - n)
        /// </summary>
        private PostalServiceTable_dtlCollection dtlRecords;

        /// <summary>
        /// Returns the correct Rate Scale Name given a destination Zip and Service Rate Type.
        /// </summary>
        public virtual String getRateScale(String destZip, int internalServiceType, Boolean dropOff, Boolean holdAtLocation)
        {
            // if collection of detail records is empty, there's no rate scale to be found
            if (dtlRecords != null && dtlRecords.size() == 0)
                return null;

            // A destination code matches a detail record when it falls between that record's
            // beginning and end postal codes, both ends included, compared ordinally as strings.
            // Codes of unequal length can therefore compare out of numeric order, for example "9"
            // sorts after "10000".
            String beginZip = null;
            String endZip = null;
            int compareBegin, compareEnd;

            int i = -1;
            Boolean found = false;
            String foundRateScale = null;

            // The search resumes after the last matched record. A range whose rate scale for the
            // requested service is null or empty is passed over, and the next range that also
            // contains the destination is tried, so overlapping ranges act as fallbacks in file
            // order.
            while (!found)
            {
                // This increment moves past the record that matched on the previous pass. Starting
                // from -1 makes the first pass begin at index 0.
                i++;

                // Find the array element that contains the
                // correct ZIP range for the given destZip.
                for (; i < dtlRecords.size(); i++)
                {
                    beginZip = dtlRecords.get(i).getBeginningPostalCode();
                    endZip = dtlRecords.get(i).getEndPostalCode();

                    // A null destZip sorts before every non-null code under an ordinal comparison,
                    // so no range matches it and the result is null.
                    compareBegin = String.CompareOrdinal(destZip, beginZip);
                    compareEnd = String.CompareOrdinal(destZip, endZip);

                    // if beginZip is lower than or equal to destZip
                    // and endZip is higher than or equal to destZip,
                    // then we have finally reached the correct range.
                    if (compareBegin >= 0 && compareEnd <= 0)
                    {
                        found = true;
                        break;
                    }
                }

                // if we still can't find the range, exit the loop
                if (!found)
                    break;

                // determine the correct Rate Scale Name based on the
                // Service Type that came from the request

                switch (internalServiceType)
                {
                    // Any service type not listed here falls through to the default Priority
                    // Overnight scale rather than returning null.
                    case 2:
                        foundRateScale = dtlRecords.get(i).getCpkRateScaleName();
                        break;

                    case 6:
                        foundRateScale = dtlRecords.get(i).getOlRateScaleName();
                        break;

                    case 61:
                        foundRateScale = dtlRecords.get(i).getFoRateScaleName();
                        break;

                    case 62:
                        foundRateScale = dtlRecords.get(i).getFpRateScaleName();
                        break;

                    case 66:
                        foundRateScale = dtlRecords.get(i).getFlRateScaleName();
                        break;

                    case 30:
                        foundRateScale = dtlRecords.get(i).getEsRateScaleName();
                        break;

                    case 32:
                        foundRateScale = dtlRecords.get(i).getEpRateScaleName();
                        break;

                    case 36:
                        foundRateScale = dtlRecords.get(i).getElRateScaleName();
                        break;

                    case 70:
                             // setting the rate as per the value of flags passed
                        if (dropOff && (holdAtLocation == true))  foundRateScale = dtlRecords.get(i).getF1AARateScaleName();
                        else if (!dropOff && (holdAtLocation == true)) foundRateScale = dtlRecords.get(i).getFlDARateScaleName();
                        else if(dropOff && !holdAtLocation) foundRateScale = dtlRecords.get(i).getFlADRateScaleName();
                        else if(!dropOff && !holdAtLocation) foundRateScale = dtlRecords.get(i).getFlDDRateScaleName();
                        break;

                    case 51:
                        foundRateScale = dtlRecords.get(i).getStandardOvernightRatescaleName();
                        break;

                    case 56:
                        foundRateScale = dtlRecords.get(i).getStandardOvernightLetterRatescaleName();
                        break;

                    default:
                        foundRateScale = dtlRecords.get(i).getP1RateScaleName();
                        break;
                }

                // An empty name is treated as absent and makes the outer loop keep searching, so
                // callers never receive an empty string, only a name or null.
                if (foundRateScale == null || foundRateScale.Length == 0)
                {
                    foundRateScale = null;
                    found = false;
                }
            }

            return foundRateScale;
        }

        public virtual String getAccountNumber() { return accountNumber; }
        public virtual void setAccountNumber(String _accountNumber) { accountNumber = _accountNumber; }
        public virtual String getStartDate() { return startDate; }
        public virtual void setStartDate(String _startDate) { startDate = _startDate; }
        public virtual String getEndDate() { return endDate; }
        public virtual void setEndDate(String _endDate) { endDate = _endDate; }
        public virtual PostalServiceTable_dtlCollection getDetailRecords() { return dtlRecords; }
        public virtual void setDetailRecords(PostalServiceTable_dtlCollection value) { dtlRecords = (PostalServiceTable_dtlCollection)value; }
        public virtual PostalServiceTable_dtl getDetailRecord(int recNum) { return dtlRecords.get(recNum); }
        /// <summary>
        /// This inserts at the index and shifts later records down. It does not replace the record
        /// already at that index.
        /// </summary>
        public virtual void setDetailRecord(int index, PostalServiceTable_dtl value) { dtlRecords.add(index, value); }
        public virtual void setDetailRecord(PostalServiceTable_dtl value) { dtlRecords.add(value); }

        /**
         * Constructor: Creates a new PostalServiceTable_dtlCollection object.
         */
        public PostalServiceTable()
        { dtlRecords = new PostalServiceTable_dtlCollection(); }

        /**
         * Constructor:  Copys field values from one PostalServiceTable object to another.
         */
        public PostalServiceTable(PostalServiceTable value)
        {
            setAccountNumber(value.getAccountNumber());
            setStartDate(value.getStartDate());
            setEndDate(value.getEndDate());
            // The detail collection is shared with the source rather than copied, so adding
            // records through either object changes both.
            setDetailRecords(value.getDetailRecords());
        }
    }
}
