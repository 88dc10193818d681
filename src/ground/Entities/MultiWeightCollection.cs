/*
 * Holds MultiWeight entries in a java.util.ArrayList with typed accessors, and can filter them
 * into a new collection by account, service, country and zone.
 */
using System;
using java.util;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.Entities {
    /// <summary>
    /// Summary description for MultiWeightCollection.
    /// </summary>
    public class MultiWeightCollection : java.io.Serializable {
        public MultiWeightCollection() { theList = new ArrayList(); }

        public ArrayList theList;
        private const long serialVersionUID = 1L;

        public Iterator iterator() {
            return theList.listIterator();
        }

        public int size() {
            return theList.size();
        }

        public ArrayList getMultiWeightList() { return theList; }
        public void setMultiWeightList(ArrayList value) { theList = value; }

        public void add(MultiWeight value) { theList.add(value); }
        public MultiWeight get(int index) { return (MultiWeight)theList.get(index); }
        public void remove(int index) { theList.remove(index); }
        public MultiWeight[] toArray() { return (MultiWeight[])theList.toArray(new MultiWeight[0]); }

        public MultiWeight[] getArray() { return (MultiWeight[])theList.toArray(new MultiWeight[0]); }

        /// <summary>
        /// Replaces the contents of the existing list rather than the list reference; null or an
        /// empty array leaves the collection empty.
        /// </summary>
        public void setArray(MultiWeight[] value) {
            theList.clear();
            if (value != null && value.Length > 0) { for (int i = 0; i < value.Length; i++) theList.add(value[i]); }
        }

        /// <summary>
        /// Returns a new collection holding the same MultiWeight objects, in list order, whose four
        /// values all equal the arguments; no match gives an empty collection, not null.
        /// </summary>
        public MultiWeightCollection lookUpMultiWeight(String accountNumber, int serviceCode, String countryCode, int zoneNum) {

            MultiWeightCollection ans = new MultiWeightCollection();

            Iterator li = iterator();
            while (li.hasNext()) {
                MultiWeight mw = (MultiWeight)li.next();

                if (mw.getAccountNumber() == accountNumber &&
                    mw.getServiceCode() == serviceCode &&
                    mw.getCountryCode() == countryCode &&
                    mw.getZoneNum() == zoneNum) ans.add(mw);
            } // while

            return ans;
        }
    }
}
