/*
 * Serializable typed wrapper around a java.util.ArrayList of CountryIndex items. The list lives in
 * the public theList field and getCountryList hands it out without copying, so the field, the
 * getter and every add or remove act on one shared list.
 */
using System;
using System.Collections;
namespace com.priravik.rate.express.Entities
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class CountryIndexCollection : java.io.Serializable
    {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public java.util.ArrayList theList;

        public CountryIndexCollection()
        {
            theList = new java.util.ArrayList();
        }

        /// <summary>
        /// this() first creates an empty list, which is then replaced by the caller's list; it is
        /// stored as given, so null leaves theList null.
        /// </summary>
        public CountryIndexCollection(java.util.ArrayList value)
            : this()
        {
            theList = value;
        }

        public virtual java.util.Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getCountryList()
        {
            return theList;
        }

        public virtual void setCountryList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(CountryIndex value)
        {
            theList.add(value);
        }

        public virtual void add(int index, CountryIndex value)
        {
            theList.add(index, value);
        }

        /// <summary>
        /// Items are stored untyped, so an element that is not a CountryIndex makes this cast
        /// throw.
        /// </summary>
        public virtual CountryIndex get(int index)
        {
            return (CountryIndex)theList.get(index);
        }
		
        public virtual void remove(int index)
        {
            theList.remove(index);
        }


        /// <summary>
        /// The zero-length array tells the list the element type; a new CountryIndex array sized to
        /// the list is returned.
        /// </summary>
        public virtual CountryIndex[] toArray()
        {
            return (CountryIndex[])theList.toArray(new CountryIndex[0]);
        }


        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        // Converted because of conflict with System.Object.toString() method.

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
