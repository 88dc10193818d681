/*
 * Two serializable wrappers around a java.util.ArrayList, one for IntlRateTable_discount items and
 * one for DomesticRateTable_zoneDiscountInfo items, give typed add, insert, get, remove and array
 * access over the untyped list held in the public theList field. The domestic collection also has
 * a C# indexer and GetEnumerator, so it can be read by index and used in foreach.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;

namespace com.priravik.rate.express.Entities

{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class IntlRateTable_discountCollection : java.io.Serializable
    {
        [JavaFlags(0)] public ArrayList theList;

        public IntlRateTable_discountCollection() => theList = new ArrayList();

        /// <summary>
        /// Stores the given list itself, not a copy; a null list makes later size, add, get and
        /// iterator calls fail.
        /// </summary>
        public IntlRateTable_discountCollection(ArrayList value) => theList = value;

        /// <summary>
        /// The cast to AbstractList gives access to listIterator, which starts before index 0;
        /// removing through that iterator changes theList.
        /// </summary>
        public virtual Iterator iterator() => ((AbstractList) theList).listIterator();

        public virtual int size() => theList.size();

        /// <summary>
        /// The getter and setter pass the same list reference, so edits made to the returned list
        /// change this collection.
        /// </summary>
        public virtual ArrayList getIntlRateTable_discountList() => theList;

        public virtual void setIntlRateTable_discountList(ArrayList value) => theList = value;

        public virtual void add(IntlRateTable_discount value) => theList.add(value);

        public virtual void add(int index, IntlRateTable_discount value) => theList.add(index, value);

        public virtual IntlRateTable_discount get(int index) => (IntlRateTable_discount) theList.get(index);

        public virtual void remove(int index) => theList.remove(index);

        /// <summary>
        /// The zero-length typed array makes toArray allocate a new IntlRateTable_discount array
        /// sized to the list, e.g. three items give length 3 and an empty list gives length 0.
        /// </summary>
        public virtual IntlRateTable_discount[] toArray()
        {
            return (IntlRateTable_discount[]) theList.toArray(new IntlRateTable_discount[0]);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }

    [JavaInterfaces("1;java/io/Serializable;")]
    public class DomesticRateTable_zoneDiscountInfoCollection : java.io.Serializable
    {
        [JavaFlags(0)] public ArrayList theList;

        public DomesticRateTable_zoneDiscountInfoCollection() => theList = new ArrayList();

        public DomesticRateTable_zoneDiscountInfoCollection(ArrayList value) => theList = value;

        public virtual Iterator iterator() => ((AbstractList) theList).listIterator();

        public virtual int size() => theList.size();

        public virtual ArrayList getDomesticRateTable_zoneDiscountInfoList() => theList;

        public virtual void setDomesticRateTable_zoneDiscountInfoList(ArrayList value) => theList = value;

        public virtual void add(DomesticRateTable_zoneDiscountInfo value) => theList.add(value);

        public virtual void add(int index, DomesticRateTable_zoneDiscountInfo value) => theList.add(index, value);

        public virtual DomesticRateTable_zoneDiscountInfo get(int index) => (DomesticRateTable_zoneDiscountInfo) theList.get(index);

        public virtual DomesticRateTable_zoneDiscountInfo this[int index]
        {
            get { return get(index); }
        }

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates a fresh array built by toArray, so adding or removing items during a
            // foreach does not disturb the loop.
            return toArray().GetEnumerator();
        }

        public virtual void remove(int index) => theList.remove(index);

        public virtual DomesticRateTable_zoneDiscountInfo[] toArray()
        {
            return (DomesticRateTable_zoneDiscountInfo[]) theList.toArray(new DomesticRateTable_zoneDiscountInfo[0]);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }
}
