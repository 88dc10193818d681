/*
 * Wraps a java.util.ArrayList of BandPostal_CountryInfo entries and adds typed add, get and
 * toArray methods on top of the raw list. The list is held by reference: the list constructor and
 * the setter adopt the caller's list, and the getter returns the live one. Changes made through
 * either side are therefore seen by both.
 */
using com.priravik.rate.util;
using System;
using System.Collections;
namespace com.priravik.rate.express.Entities
{

[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
public class BandPostal_CountryInfoCollection : java.io.Serializable
{
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public java.util.ArrayList theList;
	public BandPostal_CountryInfoCollection()
	{
		theList = new java.util.ArrayList();
	}
	public BandPostal_CountryInfoCollection(java.util.ArrayList value)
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
	public virtual java.util.ArrayList getBandPostal_CountryInfoList()
	{
		return theList;
	}
	public virtual void  setBandPostal_CountryInfoList(java.util.ArrayList value)
	{
		theList = value;
	}
    public virtual void add(BandPostal_CountryInfo value)
	{
		theList.add(value);
	}
    public virtual void add(int index, BandPostal_CountryInfo value)
	{
		theList.add(index, value);
	}
    public virtual BandPostal_CountryInfo get(int index)
	{
		// Elements are cast on the way out, so an object of another type placed through the raw
		// list fails here and not when it was added.
		return (BandPostal_CountryInfo) theList.get(index);
	}

    public virtual void remove(int index)
	{
		theList.remove(index);
	}
	public virtual BandPostal_CountryInfo[] toArray()
	{
		// The empty typed array only fixes the element type. The list returns a new array sized to
		// its contents, which is empty for an empty list.
		return (BandPostal_CountryInfo[]) theList.toArray(new BandPostal_CountryInfo[0]);
	}
	[com.ms.vjsharp.cor.JavaFlags(4227077), 
        com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The copy shares theList with the original, so an add through one shows in the other.
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
