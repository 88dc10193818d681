/*
 * Wraps one java.util ArrayList of BandPostal_AmountInfo objects so it can be serialized and used
 * through typed add, insert, get, remove and toArray calls. The list is a public field, and the
 * list getter and setter also hand it out and replace it by reference, so all of these paths act
 * on the same list. Typed access works only while each element really is a BandPostal_AmountInfo,
 * because get and toArray cast.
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
    public class BandPostal_AmountInfoCollection : Serializable
    {
        [JavaFlags(0)]
        public ArrayList theList;
        public  BandPostal_AmountInfoCollection()
        {
            theList = new ArrayList();
        }
        /// <summary>
        /// Keeps the caller's list itself, so later changes the caller makes show up here. A null
        /// list makes size, add, get and the other list calls fail.
        /// </summary>
        public  BandPostal_AmountInfoCollection(ArrayList value)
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
        public virtual ArrayList getBandPostal_AmountInfoList()
        {
            return theList;
        }
        public virtual void setBandPostal_AmountInfoList(ArrayList value)
        {
            theList = value;
        }
        public virtual void add(BandPostal_AmountInfo value)
        {
            theList.add(value);
        }
        public virtual void add(int index, BandPostal_AmountInfo value)
        {
            theList.add(index, value);
        }
        public virtual BandPostal_AmountInfo get(int index)
        {
            return (BandPostal_AmountInfo)theList.get(index);
        }
        public virtual void remove(int index)
        {
            theList.remove(index);
        }
        public virtual BandPostal_AmountInfo[] toArray()
        {
            return (BandPostal_AmountInfo[])theList.toArray(new BandPostal_AmountInfo[0]);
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
    }
}
