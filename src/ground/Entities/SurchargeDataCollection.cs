/*
 * Holds SurchargeData entries in a java.util.ArrayList with typed accessors and filters them
 * through lookUpSurchargeData. To be kept, an entry must match the four route keys, then pass
 * every clearance entry fee test, then every fee waiver test; the result is a new collection
 * sharing the matching objects.
 */
using System;
using java.util;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.Entities {
    /// <summary>
    /// Summary description for SurchargeDataCollection.
    /// </summary>
    public class SurchargeDataCollection : java.io.Serializable {
        public SurchargeDataCollection() { theList = new ArrayList(); }

        public ArrayList theList;
        private const long serialVersionUID = 1L;

        public Iterator iterator() {
            return theList.listIterator();
        }

        public int size() {
            return theList.size();
        }

        public ArrayList getSurchargeDataList() { return theList; }
        public void setSurchargeDataList(ArrayList value) { theList = value; }

        public void add(SurchargeData value) { theList.add(value); }
        public SurchargeData get(int index) { return (SurchargeData)theList.get(index); }
        public void remove(int index) { theList.remove(index); }
        public SurchargeData[] toArray() { return (SurchargeData[])theList.toArray(new SurchargeData[0]); }

        public SurchargeData[] getArray() { return (SurchargeData[])theList.toArray(new SurchargeData[0]); }

        /// <summary>
        /// Clears and refills the existing list; null or empty input leaves it empty.
        /// </summary>
        public void setArray(SurchargeData[] value) {
            theList.clear();
            if (value != null && value.Length > 0) { for (int i = 0; i < value.Length; i++) theList.add(value[i]); }
        }

        public SurchargeDataCollection lookUpSurchargeData(String extraServiceCode, String operatingCompany, String originCountryCode, String destinationCountryCode, String customsCurrency, double customsValue, String accountNumber, long shipDate) {

            SurchargeDataCollection ans = new SurchargeDataCollection();

            Iterator li = iterator();
            while (li.hasNext()) {
                SurchargeData sd = (SurchargeData)li.next();

                // Route keys are tested first; the fee and waiver checks below run only while
                // passes is still true.
                bool passes = (sd.getExtraServiceCode() == extraServiceCode &&
                    sd.getOperatingCompany() == operatingCompany &&
                    sd.getOriginCountryCode() == originCountryCode &&
                    sd.getDestinationCountryCode() == destinationCountryCode) ? true : false;

                if (passes) {
                    // Each fee in the entry must match the destination and currency and have
                    // customsValue within its minimum and maximum, both ends included, so a value
                    // of 100 against a 0 to 100 range passes. The first failing fee rejects the
                    // entry, and an entry with no fees passes this step.
                    Iterator e = sd.getClearanceEntryFeeCollection().iterator();
                    while (e.hasNext()) {
                        ClearanceEntryFee cef = (ClearanceEntryFee)e.next();
                        if (!(cef.getDestCountry() == destinationCountryCode &&
                                cef.getCustomsCurrency() == customsCurrency &&
                                customsValue >= cef.getMinimum() && customsValue <= cef.getMaximum())) {
                            passes = false;
                            break;
                        }
                    }
                }

                if (passes) {
                    // Waivers follow the same every-one-must-match rule, with shipDate checked
                    // against the effective and expiration bounds inclusively; a single waiver for
                    // another account rejects the entry, and an empty waiver collection passes.
                    Iterator cefw = sd.getClearanceEntryFeeWaiverCollection().iterator();
                    while (cefw.hasNext()) {
                        ClearanceEntryFeeWaiver cefwData = (ClearanceEntryFeeWaiver)cefw.next();
                        if (!(cefwData.getAccountNumber() == accountNumber &&
                                cefwData.getOriginCountry() == originCountryCode &&
                                cefwData.getDestCountry() == destinationCountryCode
                                && shipDate >= cefwData.getEffectiveDate() && shipDate <= cefwData.getExpirationDate())) {
                            passes = false;
                            break;
                        }
                    }
                }

                if (passes) ans.add(sd);
            } // while

            // An empty collection, not null, when nothing passes.
            return ans;
        }
    }
}
