using System;
using java.io;
using java.util;

using com.priravik.rate.express.Entities;

using com.priravik.rate;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.Entities {

    /// <summary>
    /// A typed wrapper around an ArrayList of IntraCountryRateScale_weightBreak entries.
    /// </summary>
    [JavaInterfaces("1;java/io/Serializable;")]
    public class IntraCountryRateScale_weightBreakCollection : Serializable {
        [JavaFlags(0)]
        public ArrayList theList;
        
        public IntraCountryRateScale_weightBreakCollection() {theList = new ArrayList();}
        /// <summary>
        /// The given list is kept as it is, not copied, so the caller and this collection share it.
        /// </summary>
        public IntraCountryRateScale_weightBreakCollection(ArrayList value) {theList = value;}
        
        /// <summary>
        /// The iterator is a list iterator over the live list, so it supports remove and works
        /// through changes to the shared list.
        /// </summary>
        public virtual Iterator iterator() {return theList.listIterator();}
        public virtual int size() {return theList.size();}
        
        /// <summary>
        /// The accessor names say IntraCanada, but they get and set the same list as theList.
        /// </summary>
        public virtual ArrayList getIntraCanadaRateScale_weightBreakList() {return theList;}
        public virtual void setIntraCanadaRateScale_weightBreakList(ArrayList value) {theList = value;}
        
        /**
         * Append the specified element to the end of this collection (optional operation).
         */
        public virtual void add(IntraCountryRateScale_weightBreak value) {theList.add(value);}
        
        /**
         * Inserts the specified element at the specified position in this collection (optional operation).
         */
        public virtual void add(int index, IntraCountryRateScale_weightBreak value) {theList.add(index, value);}
        
        /**
         * Returns the element at the specified position in this collection.
         */
        public virtual IntraCountryRateScale_weightBreak get(int index) {return (IntraCountryRateScale_weightBreak)theList.get(index);}
        
        /**
         * Removes the element at the specified position in this collection (optional operation).
         */
        public virtual void remove(int index) {theList.remove(index);}
        
        /**
         * Returns an array containing all of the elements in this collection.
         */
        public virtual IntraCountryRateScale_weightBreak[] toArray() {return (IntraCountryRateScale_weightBreak[])theList.toArray(new IntraCountryRateScale_weightBreak[0]);}
    }
}
