/*
 * Typed wrapper around a java.util.ArrayList of Region objects: add, get, remove and toArray go
 * straight to the list, casting to Region where items come out. The list is a public field shared
 * with getRegionList and setRegionList, and the ArrayList constructor keeps the caller's list
 * rather than a copy.
 */
using System;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.cor;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class RegionCollection : Serializable
	{
		[JavaFlags(0)]
		public ArrayList theList = null;
		public RegionCollection()
		{
			theList = new ArrayList();
		}
		public RegionCollection(ArrayList value)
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
		public virtual ArrayList getRegionList()
		{
			return theList;
		}
		public virtual void setRegionList(ArrayList value)
		{
			theList = value;
		}
		public virtual void add(Region value)
		{
			theList.add(value);
		}
		public virtual void add(int index, Region value)
		{
			theList.add(index, value);
		}
		public virtual Region get(int index)
		{
			return (Region)theList.get(index);
		}
		public virtual void remove(int index)
		{
			theList.remove(index);
		}
		public virtual Region[] toArray()
		{
			// The empty Region[0] only fixes the element type; toArray returns a new array of the
			// list's size, so an empty collection gives a zero-length array.
			return (Region[])theList.toArray(new Region[0]);
		}
		[JavaFlags(4227077)]
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
