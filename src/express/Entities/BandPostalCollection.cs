/*
 * Wraps a java.util.ArrayList of BandPostal entries in a Serializable collection, so callers add,
 * read, remove and iterate entries through typed methods. Every operation forwards to the one
 * shared list field, which either constructor or the setter can replace. Elements are cast back to
 * BandPostal when read.
 */
using System;
using System.Collections;
using com.ms.vjsharp.lang;
namespace com.priravik.rate.express.Entities
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class BandPostalCollection : java.io.Serializable
    {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public java.util.ArrayList theList;
        public BandPostalCollection() : 
                base()
        {
            this.theList = new java.util.ArrayList();
        }
        
        /// <summary>
        /// Keeps the given list itself rather than a copy, so changes made through either reference
        /// show in both.
        /// </summary>
        public BandPostalCollection(java.util.ArrayList value)
        {
            this.theList = value;
        }
        
        public virtual java.util.Iterator iterator()
        {
            // The cast lets the list hand back a ListIterator, which starts before the first
            // element.
            return ((java.util.AbstractList)(this.theList)).listIterator();
        }
        
        public virtual int size()
        {
            return this.theList.size();
        }
        
        public virtual java.util.ArrayList getBandPostalList()
        {
            return this.theList;
        }
        
        /// <summary>
        /// Replaces the backing list wholesale, and nothing checks its element types, so later
        /// reads through get or toArray can fail on foreign elements.
        /// </summary>
        public virtual void setBandPostalList(java.util.ArrayList value)
        {
            this.theList = value;
        }
        
        public virtual void add(com.priravik.rate.express.Entities.BandPostal value)
        {
            this.theList.add(value);
        }
        
        public virtual void add(int index, com.priravik.rate.express.Entities.BandPostal value)
        {
            this.theList.add(index, value);
        }
        
        public virtual com.priravik.rate.express.Entities.BandPostal @get(int index)
        {
            // The cast only holds for BandPostal entries; a list installed through the constructor
            // or setter may hold other types.
            return ((com.priravik.rate.express.Entities.BandPostal)(this.theList.get(index)));
        }
        
        public virtual void remove(int index)
        {
            this.theList.remove(index);
        }
        
        public virtual com.priravik.rate.express.Entities.BandPostal[] toArray()
        {
            // A zero-length typed array makes toArray allocate a BandPostal array of exactly the
            // list's size.
            return (com.priravik.rate.express.Entities.BandPostal[])this.theList.toArray(new com.priravik.rate.express.Entities.BandPostal[0]);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // Runs before the shallow copy, so if it throws CloneNotSupportedException, no copy is
            // returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
