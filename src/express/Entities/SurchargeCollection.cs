/*
 * Serializable list of Surcharge objects with typed add, insert, get, remove and toArray wrappers
 * around one java.util ArrayList. That list is public, and getSurchargeList and setSurchargeList
 * hand it out and swap it by reference, so callers and this object work on the same list.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class SurchargeCollection : Serializable
    {
        [JavaFlags(0)]
        public ArrayList theList;
        public  SurchargeCollection()
        {
            theList = new ArrayList();
        }
        public  SurchargeCollection(ArrayList value)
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
        public virtual ArrayList getSurchargeList()
        {
            return theList;
        }
        public virtual void setSurchargeList(ArrayList value)
        {
            theList = value;
        }
        public virtual void add(Surcharge value)
        {
            theList.add(value);
        }
        public virtual void add(int index, Surcharge value)
        {
            theList.add(index, value);
        }
        public virtual Surcharge get(int index)
        {
            return (Surcharge)theList.get(index);
        }
        public virtual void remove(int index)
        {
            theList.remove(index);
        }
        public virtual Surcharge[] toArray()
        {
            // Passing an empty Surcharge array makes the result typed as Surcharge[], which lets
            // the cast succeed. An element of another type in the list makes this call fail.
            return (Surcharge[])theList.toArray(new Surcharge[0]);
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow: it shares theList with the original, so edits through either
            // show in both.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
