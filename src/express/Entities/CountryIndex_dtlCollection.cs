/*
 * Wraps a java.util.ArrayList of CountryIndex_dtl entries, with typed add, get, remove and toArray
 * plus size and an iterator. The public list can be swapped through the list constructor or the
 * setter. The collection then shares that list with the caller rather than copying it. get casts
 * each element, so anything else put into the raw list makes get throw.
 */
using System;
using System.Collections;
using VJLANG = com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{
public class CountryIndex_dtlCollection : System.Object, java.io.Serializable
{
    public CountryIndex_dtlCollection()
    {
        theList = new java.util.ArrayList();
    }

    /// <summary>
    /// Stores the caller's list as is. If value is null, size, add and the other methods throw
    /// until a list is set.
    /// </summary>
    public CountryIndex_dtlCollection(java.util.ArrayList value)
    {
        theList = value;
    }

    /// <summary>
    /// Returns a list iterator that starts at index 0 over the live list.
    /// </summary>
    public virtual java.util.Iterator iterator(){return theList.listIterator();}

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

    public virtual void add(CountryIndex_dtl value)
    {
        theList.add(value);
    }

    public virtual void add(int index, CountryIndex_dtl value)
    {
        theList.add(index, value);
    }

	public virtual CountryIndex_dtl get(int index)
    {
        return (CountryIndex_dtl)(theList.get(index));
    }

    public virtual void remove(int index)
    {
        theList.remove(index);
    }

    /// <summary>
    /// Passing an empty typed array lets toArray allocate a new array of the right element type and
    /// length, so the cast succeeds. Each call returns a fresh copy.
    /// </summary>
    public virtual CountryIndex_dtl[] toArray()
    {
        return (CountryIndex_dtl[])theList.toArray(new CountryIndex_dtl[0]);
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override System.String ToString()
    {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }

    [com.ms.vjsharp.cor.JavaFlags(0)]
    public java.util.ArrayList theList;
}
}
