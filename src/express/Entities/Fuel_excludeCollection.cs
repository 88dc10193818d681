/*
 * Wraps a java.util ArrayList of Fuel_exclude entries with typed add, get, remove and toArray
 * methods. The list field is public, and both the list constructor and the setter adopt the
 * caller's list rather than copying it, so changes made through either reference are shared. get
 * and toArray cast each element, so any element of another type placed in the raw list makes them
 * throw.
 */
using System;
using java.util;

namespace com.priravik.rate.express.Entities
{
    public class Fuel_excludeCollection
        : java.io.Serializable
    {
        public ArrayList theList;

        public Fuel_excludeCollection()
        {
            theList = new ArrayList();
        }

        public Fuel_excludeCollection(ArrayList value)
        {
            theList = value;
        }

        public virtual Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual ArrayList getFuel_excludeList()
        {
            return theList;
        }

        public virtual void setFuel_excludeList(ArrayList value)
        {
            theList = value;
        }

        public virtual void add(Fuel_exclude value)
        {
            theList.add(value);
        }

        /// <summary>
        /// Inserts at index and shifts later entries up by one; index must lie between 0 and size
        /// inclusive.
        /// </summary>
        public virtual void add(int index, Fuel_exclude value)
        {
            theList.add(index, value);
        }

        public virtual Fuel_exclude get(int index)
        {
            return (Fuel_exclude)theList.get(index);
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual Fuel_exclude[] toArray()
        {
            // Passing an array already sized to the list lets toArray fill and return that array.
            return (Fuel_exclude[])theList.toArray(new Fuel_exclude[theList.size()]);
        }
    }
}
