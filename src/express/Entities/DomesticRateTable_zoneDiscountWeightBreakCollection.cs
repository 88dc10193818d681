/*
 * Wraps a java.util.ArrayList of DomesticRateTable_zoneDiscountWeightBreak items with typed add,
 * get and toArray, and passes size, iterator and remove through to the list. The list is held by
 * reference in a public field, so every holder sees the same changes.
 */
using System;
using java.io;

namespace com.priravik.rate.express.Entities
{
    public class DomesticRateTable_zoneDiscountWeightBreakCollection : java.io.Serializable
    {
        public DomesticRateTable_zoneDiscountWeightBreakCollection()
	    {
            theList = new java.util.ArrayList();
	    }

        public DomesticRateTable_zoneDiscountWeightBreakCollection(java.util.ArrayList value)
        {
            // Stores the caller's list itself, not a copy; a null value makes later calls throw
            // NullReferenceException.
            theList = value;
        }

        public java.util.ArrayList theList;

        public virtual java.util.Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getDomesticRateTable_zoneDiscountWeightBreakList()
        {
            return theList;
        }

        public virtual void setDomesticRateTable_zoneDiscountWeightBreakList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(DomesticRateTable_zoneDiscountWeightBreak value)
        {
            theList.add(value);
        }

        public virtual void add(int index, DomesticRateTable_zoneDiscountWeightBreak value)
        {
            theList.add(index, value);
        }

        public virtual DomesticRateTable_zoneDiscountWeightBreak get(int index)
        {
            // The cast throws InvalidCastException if an item of another type was put in through
            // the raw list.
            return (DomesticRateTable_zoneDiscountWeightBreak)(theList.get(index));
        }

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates a fresh array snapshot, so a foreach loop keeps its items even if the
            // list changes during the loop.
            return toArray().GetEnumerator();
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual DomesticRateTable_zoneDiscountWeightBreak[] toArray()
        {
            return (DomesticRateTable_zoneDiscountWeightBreak[])(theList.toArray(new DomesticRateTable_zoneDiscountWeightBreak[0]));
        }
    }
}
