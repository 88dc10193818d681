/*
 * Wraps a java.util ArrayList of IntlRateTable_hubBreak entries behind typed accessors. The public
 * theList field, the list constructor and the setter all share the caller's list rather than
 * copying it. get and toArray cast their elements to IntlRateTable_hubBreak, so any other element
 * type placed in the raw list makes them throw.
 */
using System;
using java.util;

namespace com.priravik.rate.express.Entities
{
    public class IntlRateTable_hubBreakCollection
        : java.io.Serializable
    {
        public ArrayList theList;

        public IntlRateTable_hubBreakCollection()
        {
            theList = new ArrayList();
        }

        public IntlRateTable_hubBreakCollection(ArrayList value)
        {
            theList = value;
        }

        /// <summary>
        /// The list iterator starts before the first element and walks entries in insertion order.
        /// </summary>
        public virtual Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual ArrayList getIntlRateTable_hubBreakList()
        {
            return theList;
        }

        public virtual void setIntlRateTable_hubBreakList(ArrayList value)
        {
            theList = value;
        }

        public virtual void add(IntlRateTable_hubBreak value)
        {
            theList.add(value);
        }

        public virtual void add(int index, IntlRateTable_hubBreak value)
        {
            // Inserting shifts later entries up; an index outside 0 to size throws.
            theList.add(index, value);
        }

        public virtual IntlRateTable_hubBreak get(int index)
        {
            return (IntlRateTable_hubBreak)theList.get(index);
        }

        public virtual void remove(int index)
        {
            // Removing shifts later entries down, so indexes taken before the call no longer
            // match.
            theList.remove(index);
        }

        public virtual IntlRateTable_hubBreak[] toArray()
        {
            return (IntlRateTable_hubBreak[])theList.toArray(new IntlRateTable_hubBreak[theList.size()]);
        }
    }
}
