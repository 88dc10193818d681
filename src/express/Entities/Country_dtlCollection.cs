/*
 * Wraps a java.util.ArrayList of Country_dtl entries, held in the public theList, and gives typed
 * add, get and array access to it. The constructor and setter that take a list keep that list
 * object itself, so changes made through the caller's reference and through this wrapper act on
 * the same entries.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
    public class Country_dtlCollection : java.io.Serializable
    {
        public java.util.ArrayList theList;

        public Country_dtlCollection()
        {
            this.theList = new java.util.ArrayList();
        }

        public Country_dtlCollection(java.util.ArrayList value)
        {
            this.theList = value;
        }

        public virtual java.util.Iterator iterator()
        {
            // Returns a ListIterator over the live list, so changes made while iterating act on
            // theList itself.
            return this.theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getCountry_dtlList()
        {
            return theList;
        }

        public virtual void setCountry_dtlList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(com.priravik.rate.express.Entities.Country_dtl value)
        {
            theList.add(value);
        }

        public virtual void add(int index, com.priravik.rate.express.Entities.Country_dtl value)
        {
            // Inserts at index and shifts later entries up by one; the index must be within
            // 0..size().
            theList.add(index, value);
        }

        public virtual com.priravik.rate.express.Entities.Country_dtl get(int index)
        {
            // The cast fails if theList holds something other than a Country_dtl, which add() does
            // not allow but direct use of theList or the setter can.
            return (com.priravik.rate.express.Entities.Country_dtl)theList.get(index);
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual com.priravik.rate.express.Entities.Country_dtl[] toArray()
        {
            // Passing a zero-length Country_dtl[] makes toArray allocate a new array of that
            // element type with the right length.
            return (com.priravik.rate.express.Entities.Country_dtl[])this.theList.toArray(new com.priravik.rate.express.Entities.Country_dtl[0]);
        }
    }
}
