/*
 * Wraps a raw java.util.ArrayList of IntraCountryRateScale_discount entries with typed add, get
 * and toArray methods. The list itself stays public and untyped, so an object of another type
 * added through it directly fails only later, when get or toArray casts it.
 */
using System;

namespace com.priravik.rate.express.Entities {
    public class IntraCountryRateScale_discountCollection : java.io.Serializable {
        public java.util.ArrayList theList;

        public IntraCountryRateScale_discountCollection() {
            theList = new java.util.ArrayList();
        }

        /// <summary>
        /// Stores the given list itself, not a copy; a null value makes later calls throw until a
        /// list is set.
        /// </summary>
        public IntraCountryRateScale_discountCollection(java.util.ArrayList value) {
            theList = value;
        }

        public java.util.Iterator iterator() {
            return theList.listIterator();
        }

        public int size() {
            return theList.size();
        }

        public java.util.ArrayList getIntraCanadaRateScale_discountList() {
            return theList;
        }

        public void setIntraCanadaRateScale_discountList(java.util.ArrayList value) {
            theList = value;
        }

        public void add(IntraCountryRateScale_discount value) {
            theList.add(value);
        }

        public void add(int index, IntraCountryRateScale_discount value) {
            theList.add(index, value);
        }

        public IntraCountryRateScale_discount get(int index) {
            return (IntraCountryRateScale_discount)theList.get(index);
        }

        public void remove(int index) {
            theList.remove(index);
        }

        /// <summary>
        /// Passing an empty typed array lets the list allocate one of the right size and element
        /// type.
        /// </summary>
        public IntraCountryRateScale_discount[] toArray() {
            return (IntraCountryRateScale_discount[])theList.toArray(new IntraCountryRateScale_discount[0]);
        }
    }
}
