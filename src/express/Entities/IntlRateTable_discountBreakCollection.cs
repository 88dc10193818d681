/*
 * Holds IntlRateTable_discountBreak entries in a serializable list and finds the entry that
 * applies to a weight. getDiscountBreak sorts the shared list in place with the nested comparator,
 * which orders entries by minimum weight. It then binary-searches the list with a probe entry
 * built from the weight. The other members are typed add, insert, get, remove and toArray wrappers
 * over the one public list.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class IntlRateTable_discountBreakCollection : Serializable
    {
        [JavaFlags(0)]
        public ArrayList theList;
        /// <summary>
        /// Returns the entry with the largest minimum not above weight/10, or the first entry when
        /// the key is below every minimum. For minimums 0, 50 and 100 and a weight of 720, the key
        /// is 72. The search misses with -3, and the index becomes 3 - 2 = 1, the entry at 50. A
        /// weight of 1000 hits 100 exactly. An empty list fails at the final get.
        /// </summary>
        public virtual IntlRateTable_discountBreak getDiscountBreak(long weight)
        {
            MyComparator comparator = new IntlRateTable_discountBreakCollection.MyComparator(this);
            IntlRateTable_discountBreak discountBreak = new IntlRateTable_discountBreak();
            discountBreak.setWgtMinimum(weight/10);
            // Binary search is only valid on an ordered list, so the sort is needed. It reorders
            // theList itself, which any caller holding that list also sees.
            Collections.sort(this.theList, comparator);
            int index=Collections.binarySearch(this.theList, discountBreak, comparator);
            if (index < 0)
            {
                // A miss returns -(insertionPoint) - 1, so abs minus 2 gives insertionPoint - 1,
                // the entry just below the key. A result of -1 means the key sorts before every
                // entry, and the first entry is used instead.
                index=java.lang.Math.abs(index) - 2;
                if (index < 0)
                    index=0;
                else if (this.theList.size() == index)
                    index+= -1;
            }
            return (IntlRateTable_discountBreak)this.theList.get(index);
        }
        public IntlRateTable_discountBreakCollection()
        {
            theList = new ArrayList();
        }
        public IntlRateTable_discountBreakCollection(ArrayList value)
        {
            theList = value;
        }
        public virtual Iterator iterator()
        {
            return ((AbstractList)theList).listIterator();
        }
        public virtual int size()
        {
            return theList.size();
        }
        public virtual ArrayList getIntlRateTable_discountBreakList()
        {
            return theList;
        }
        public virtual void setIntlRateTable_discountBreakList(ArrayList value)
        {
            theList = value;
        }
        public virtual void add(IntlRateTable_discountBreak value)
        {
            theList.add(value);
        }
        public virtual void add(int index, IntlRateTable_discountBreak value)
        {
            theList.add(index, value);
        }
        public virtual IntlRateTable_discountBreak get(int index)
        {
            return (IntlRateTable_discountBreak)theList.get(index);
        }
        public virtual void remove(int index)
        {
            theList.remove(index);
        }
        public virtual IntlRateTable_discountBreak[] toArray()
        {
            return (IntlRateTable_discountBreak[])theList.toArray(new IntlRateTable_discountBreak[0]);
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        [JavaInterfaces("1;java/util/Comparator;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class MyComparator : Comparator
        {
            public virtual int compare(object o1, object o2)
            {
                long x = ((IntlRateTable_discountBreak)o1).getWgtMinimum();
                long y = ((IntlRateTable_discountBreak)o2).getWgtMinimum();
                // The long difference is narrowed to int, so ordering holds only while minimums
                // differ by less than the int range.
                return (int)(x-y);
            }
            [JavaFlags(0)]
            public  MyComparator(IntlRateTable_discountBreakCollection collection)
            {
                this.outer = collection;
                if (collection == null)
                {
                    throw new NullPointerException();
                }
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private IntlRateTable_discountBreakCollection outer;
        }
    }
}
