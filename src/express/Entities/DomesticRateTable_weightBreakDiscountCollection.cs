/*
 * Wraps a java.util.ArrayList of DomesticRateTable_weightBreakDiscount items, adding typed add,
 * get and toArray on top of the untyped list, plus a Java-style iterator and .NET enumeration. The
 * list is a public field and is also reachable through a getter and a setter, so callers and this
 * wrapper all see and change the same list.
 */
using System;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.cor;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class DomesticRateTable_weightBreakDiscountCollection : Serializable
	{
		[JavaFlags(0)]
		public ArrayList theList = null;
		public DomesticRateTable_weightBreakDiscountCollection()
		{
			theList = new ArrayList();
		}
		/// <summary>
		/// Keeps the given list itself, not a copy, so later changes made through either reference
		/// show in both.
		/// </summary>
		public DomesticRateTable_weightBreakDiscountCollection(ArrayList value)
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
		public virtual ArrayList getDomesticRateTable_weightBreakDiscountList()
		{
			return theList;
		}
		public virtual void setDomesticRateTable_weightBreakDiscountList(ArrayList value)
		{
			theList = value;
		}
		public virtual void add(DomesticRateTable_weightBreakDiscount value)
		{
			theList.add(value);
		}
		public virtual void add(int index, DomesticRateTable_weightBreakDiscount value)
		{
			theList.add(index, value);
		}
		public virtual DomesticRateTable_weightBreakDiscount get(int index)
		{
			// Casts on the way out, so an element of another type put in through the raw list
			// fails here rather than when it was added.
			return (DomesticRateTable_weightBreakDiscount)theList.get(index);
		}
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			// Enumerates a fresh array from toArray, so a foreach sees the items as they were when
			// it started, even if the list changes meanwhile.
			return toArray().GetEnumerator();
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}
		public virtual DomesticRateTable_weightBreakDiscount[] toArray()
		{
			return (DomesticRateTable_weightBreakDiscount[])theList.toArray(new DomesticRateTable_weightBreakDiscount[0]);
		}
		[JavaFlags(4227077)]
		/// <exception cref="java.lang.CloneNotSupportedException">Thrown: java/lang/CloneNotSupportedException</exception>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
