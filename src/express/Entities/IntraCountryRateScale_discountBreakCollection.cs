/*
 * Stores IntraCountryRateScale_discountBreak objects in a java.util.ArrayList and offers typed
 * add, insert, get, remove and array conversion over it. The list accessors keep the names
 * getIntraCanadaRateScale_discountBreakList and setIntraCanadaRateScale_discountBreakList and hand
 * out the live list itself.
 */
using System;
using System.Collections;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class IntraCountryRateScale_discountBreakCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;

		public IntraCountryRateScale_discountBreakCollection()
		{
			theList = new java.util.ArrayList();
		}

		/// <summary>
		/// Uses the passed list directly, so the caller and this collection keep sharing one list.
		/// </summary>
		public IntraCountryRateScale_discountBreakCollection(java.util.ArrayList value)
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

		public virtual java.util.ArrayList getIntraCanadaRateScale_discountBreakList()
		{
			return theList;
		}

		public virtual void setIntraCanadaRateScale_discountBreakList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void add(IntraCountryRateScale_discountBreak value)
		{
			theList.add(value);
		}

		public virtual void add(int index, IntraCountryRateScale_discountBreak value)
		{
			theList.add(index, value);
		}

		public virtual IntraCountryRateScale_discountBreak get(int index)
		{
			// The index must be from 0 to size() - 1.
			return (IntraCountryRateScale_discountBreak)theList.get(index);
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		public virtual IntraCountryRateScale_discountBreak[] toArray()
		{
			// Passing an empty array lets ArrayList.toArray allocate one of the right size and
			// element type; any element of another type in the list makes this call fail.
			return (IntraCountryRateScale_discountBreak[])theList.toArray(new IntraCountryRateScale_discountBreak[0]);
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
