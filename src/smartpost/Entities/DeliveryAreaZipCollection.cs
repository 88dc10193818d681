/*
 * A serializable, typed wrapper around an ArrayList of DeliveryAreaZip items. It offers iteration,
 * indexed get and remove, conversion to an array, and a linear search by postal code and country.
 * The getter returns the live list and the setter replaces it. theList is also public, so anything
 * changed through it shows up in every method here.
 */
using System;
using System.Collections;

namespace com.priravik.rate.smartpost.Entities {
    public class DeliveryAreaZipCollection : java.io.Serializable  {
        public java.util.ArrayList theList;
        private const long serialVersionUID = 1L;

        public DeliveryAreaZipCollection() {
            theList = new java.util.ArrayList();
        }


        /// <summary>
        /// Returns a list iterator over the live list, so changes made through it change the
        /// collection.
        /// </summary>
        public virtual java.util.Iterator iterator() { return ((java.util.AbstractList)theList).listIterator(); }


        public virtual int size() { return theList.size(); }


        public virtual java.util.ArrayList getDeliveryAreaZipList() { return theList; }


        public virtual void setDeliveryAreaZipList(java.util.ArrayList value) { theList = value; }


        public virtual void add(com.priravik.rate.smartpost.Entities.DeliveryAreaZip value) { theList.add(value); }


        public virtual com.priravik.rate.smartpost.Entities.DeliveryAreaZip get(int index) { return (com.priravik.rate.smartpost.Entities.DeliveryAreaZip)theList.get(index); }


        public virtual void remove(int index) { theList.remove(index); }


        public virtual com.priravik.rate.smartpost.Entities.DeliveryAreaZip[] toArray() {
            // The empty typed array supplies the element type, so the result is DeliveryAreaZip[].
            return (com.priravik.rate.smartpost.Entities.DeliveryAreaZip[])theList.toArray(new com.priravik.rate.smartpost.Entities.DeliveryAreaZip[0]);
        }

        /// <summary>
        /// Scans from the start and returns the first item whose postal code and country both
        /// match, or null if none does. The country comparison is case-sensitive and ordinal. If
        /// the list has items, a null countryCode throws.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.DeliveryAreaZip findByPostalAndCountry(int postalCode, System.String countryCode) {
            int pos = 0;
            while (pos < theList.size()) {
                com.priravik.rate.smartpost.Entities.DeliveryAreaZip item = (com.priravik.rate.smartpost.Entities.DeliveryAreaZip)theList.get(pos);
                if (postalCode == item.getPostalCode() && countryCode.Equals(item.getCountryCode())) return item;
                pos++;
            }
            return null;

        }
    }
}
