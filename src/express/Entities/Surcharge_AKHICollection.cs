/*
 * Typed wrapper around a java.util.ArrayList of Surcharge_AKHI entries. The add, get and toArray
 * methods convert to and from that type, while size, remove and iterator pass straight through to
 * the list. theList is public, and both the ArrayList constructor and the setter keep the caller's
 * list object itself, so later changes made through either reference show up in both.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
	/// <summary>
	/// Entity Class
	/// </summary>
	public class Surcharge_AKHICollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		//constructors
		public Surcharge_AKHICollection() : base()
		{
			theList = new java.util.ArrayList();
		}
		public Surcharge_AKHICollection(java.util.ArrayList value) : base()
		{
			theList = value;
		}
		//methods
		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual java.util.ArrayList getSurcharge_AKHIList()
		{
			return theList;
		}
		public virtual void setSurcharge_AKHIList(java.util.ArrayList value)
		{
			theList = value;
		}
		public virtual void  add(com.priravik.rate.express.Entities.Surcharge_AKHI value)
		{
			theList.add(value);
		}
		public virtual void  add(int index, com.priravik.rate.express.Entities.Surcharge_AKHI value)
		{
			theList.add(index, value);
		}
		public virtual com.priravik.rate.express.Entities.Surcharge_AKHI get(int index)
		{
			// The cast throws if an element of another type was put into theList directly.
			return (com.priravik.rate.express.Entities.Surcharge_AKHI)theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual com.priravik.rate.express.Entities.Surcharge_AKHI[] toArray()
		{
			// The zero-length typed array makes toArray return an array of Surcharge_AKHI
			// elements, so the cast succeeds.
			return (com.priravik.rate.express.Entities.Surcharge_AKHI[])theList.toArray(new com.priravik.rate.express.Entities.Surcharge_AKHI[0]);
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
