/*
 * Wraps a java.util.ArrayList of IntraCountryRateScale_defaultDiscountBreak entries in a
 * serializable collection with typed add, get, remove and toArray methods. Every method works on
 * the one list held in theList. The list passed to the constructor or the setter, and the list
 * returned by the getter, is shared with the caller and not copied. Index arguments go straight to
 * the list with no range check here.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using java.io;
	using java.util;
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class IntraCountryRateScale_defaultDiscountBreakCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		public IntraCountryRateScale_defaultDiscountBreakCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		/// <summary>
		/// Keeps the given list itself, so later changes the caller makes to that list show up in
		/// this collection.
		/// </summary>
		public IntraCountryRateScale_defaultDiscountBreakCollection(java.util.ArrayList
			 value)
		{
			this.theList = value;
		}

		public virtual java.util.Iterator iterator()
		{
			// ArrayList derives from AbstractList, so this cast holds for any list stored here;
			// the list iterator is handed back as a plain Iterator.
			return ((java.util.AbstractList)this.theList).listIterator();
		}

		public virtual int size()
		{
			return this.theList.size();
		}

		public virtual java.util.ArrayList getIntraCanadaRateScale_defaultDiscountBreakList
			()
		{
			return this.theList;
		}

		public virtual void setIntraCanadaRateScale_defaultDiscountBreakList(java.util.ArrayList
			 value)
		{
			this.theList = value;
		}

		public virtual void add(com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
			 value)
		{
			this.theList.add(value);
		}

		public virtual void add(int index, com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
			 value)
		{
			this.theList.add(index, value);
		}

		public virtual com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
			 get(int index)
		{
			return (com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
				)this.theList.get(index);
		}

		public virtual void remove(int index)
		{
			this.theList.remove(index);
		}

		public virtual com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
			[] toArray()
		{
			// The zero-length typed array gives toArray the element type, so the result is a new
			// array of that type sized to the list.
			return (com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
				[])this.theList.toArray(new com.priravik.rate.express.Entities.IntraCountryRateScale_defaultDiscountBreak
				[0]);
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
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
