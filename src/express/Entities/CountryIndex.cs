using System;

namespace com.priravik.rate.express.Entities
{
/**
 * This entity is a result of Express's CPK feature. There
 * is one detail record for every country (region table)
 * that has a matching rating method and service code.  If
 * cpkWeightLimit > 0 and the weight entered by the user is less
 * than the limit then the Customer Packaging Rate results can
 * be returned.
 * The detail record contains the direction that a rate request
 * is for a particular country - often the NO packaging results
 * are NC (no charge)
 */

public class CountryIndex : java.io.Serializable {
    // a serialVersionUID is defined to easily accommodate bug fixes
    // and new variables that may be added to this class.
    // Increment the number when making changes to the variables in this class
    private const long serialVersionUID =  1L;

    /**
     *  find the detail entry with <b>COUNTRY</b>
     */
    public virtual CountryIndex_dtl getDetailByCountry(string country) {

        CountryIndex_dtl dtl = null;
        bool found = false;
        java.util.Iterator iter = dtlRecords.iterator();

        while (iter.hasNext()) {
            dtl = (CountryIndex_dtl)iter.next();
            if (country.Equals(dtl.getCountryCode(), StringComparison.OrdinalIgnoreCase)) {
                found = true;
                break;
            }
        }

        // Resetting here keeps the last record seen from being returned when the loop finds no
        // match.
        if (!found) dtl = null;
        return dtl;
    }
    // field definition
    private string startDate;
    private string endDate;
    private string accountNumber;
    private char nUnknown;
    private int cpkWeightLimit;
    private char cpkWeightTypeLbKg;
    private string ratingCurrency;
    private CountryIndex_dtlCollection dtlRecords; // CountryIndexDetailRecords

    /**
    * Gets the StartDate attribute of the CountryIndex object
    */
    public virtual string getStartDate() {
        return startDate;
    }
    /**
     * Sets the StartDate attribute of the CountryIndex object
     */
    public virtual void setStartDate(string _startDate) {
        startDate = _startDate;
    }
    /**
    * Gets the EndDate attribute of the CountryIndex object
    */
    public virtual string getEndDate() {
        return endDate;
    }
    /**
     * Sets the EndDate attribute of the CountryIndex object
     */
    public virtual void setEndDate(string _endDate) {
        endDate = _endDate;
    }
    /**
    * Gets the AccountNumber attribute of the CountryIndex object
    */
    public virtual string getAccountNumber() {
        return accountNumber;
    }
    /**
     * Sets the AccountNumber attribute of the CountryIndex object
     */
    public virtual void setAccountNumber(string _accountNumber) {
        accountNumber = _accountNumber;
    }
    /**
    * Gets the NUnknown attribute of the CountryIndex object
    */
    public virtual char getNUnknown() {
        return nUnknown;
    }
    /**
     * Sets the NUnknown attribute of the CountryIndex object
     */
    public virtual void setNUnknown(char _nUnknown) {
        nUnknown = _nUnknown;
    }
    /**
    * Gets the CpkWeightLimit attribute of the CountryIndex object
    */
    public virtual int getCpkWeightLimit() {
        return cpkWeightLimit;
    }
    /**
     * Sets the CpkWeightLimit attribute of the CountryIndex object
     */
    public virtual void setCpkWeightLimit(int _cpkWeightLimit) {
        cpkWeightLimit = _cpkWeightLimit;
    }
    /**
    * Gets the CpkWeightTypeLbKg attribute of the CountryIndex object
    */
    public virtual char getCpkWeightTypeLbKg() {
        return cpkWeightTypeLbKg;
    }
    /**
     * Sets the CpkWeightTypeLbKg attribute of the CountryIndex object
     */
    public virtual void setCpkWeightTypeLbKg(char _cpkWeightTypeLbKg) {
        cpkWeightTypeLbKg = _cpkWeightTypeLbKg;
    }
    /**
    * Gets the RatingCurrency attribute of the CountryIndex object
    */
    public virtual string getRatingCurrency() {
        return ratingCurrency;
    }
    /**
     * Sets the RatingCurrency attribute of the CountryIndex object
     */
    public virtual void setRatingCurrency(string _ratingCurrency) {
        ratingCurrency = _ratingCurrency;
    }

    public CountryIndex() {
        dtlRecords = new com.priravik.rate.express.Entities.CountryIndex_dtlCollection();
    }

    /// <summary>
    /// The copy shares the source's detail collection instead of cloning it, so changes to details
    /// show in both objects.
    /// </summary>
    public CountryIndex( CountryIndex value ) {
        this.setStartDate( value.getStartDate() );
        this.setEndDate( value.getEndDate() );
        this.setAccountNumber( value.getAccountNumber() );
        this.setNUnknown( value.getNUnknown() );
        this.setCpkWeightLimit( value.getCpkWeightLimit() );
        this.setCpkWeightTypeLbKg( value.getCpkWeightTypeLbKg() );
        this.setRatingCurrency( value.getRatingCurrency() );
        this.setDetailRecords( value.getDetailRecords() );
    }

    public virtual CountryIndex_dtlCollection getDetailRecords() {
        return dtlRecords;
    }
    public virtual void setDetailRecords( CountryIndex_dtlCollection value ) {
        dtlRecords = value;
    }
    public virtual CountryIndex_dtl getDetailRecord(int recNum) {
        // recNum is a zero-based position in the detail collection.
        return dtlRecords.get(recNum);
    }
    public virtual void setDetailRecord(int index, CountryIndex_dtl value) {
        // Inserts at the index and shifts later records, rather than replacing the one already
        // there.
        dtlRecords.add(index, value);
    }
    public virtual void setDetailRecord(CountryIndex_dtl value) {
        dtlRecords.add(value);
    }
}
}
