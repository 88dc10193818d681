/*
 * Keeps Mileage_dtl records in a java.util.ArrayList behind typed list methods, and adds
 * findByZip, which treats the list as positional. The record for a destination sits at the index
 * given by the first three characters of its zip. Lists passed in or handed out are the live list,
 * not copies.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using java.io;
	using java.util;
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Mileage_dtlCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		public Mileage_dtlCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		/// <summary>
		/// Stores the given list itself, so the caller's list and this collection stay the same
		/// object.
		/// </summary>
		public Mileage_dtlCollection(java.util.ArrayList value)
		{
			this.theList = value;
		}

		public virtual java.util.Iterator iterator()
		{
			return ((java.util.AbstractList)this.theList).listIterator();
		}

		public virtual int size()
		{
			return this.theList.size();
		}

		public virtual java.util.ArrayList getMileage_dtlList()
		{
			return this.theList;
		}

		public virtual void setMileage_dtlList(java.util.ArrayList value)
		{
			this.theList = value;
		}

		public virtual void add(com.priravik.rate.express.Entities.Mileage_dtl value)
		{
			this.theList.add(value);
		}

		public virtual void add(int index, com.priravik.rate.express.Entities.Mileage_dtl value)
		{
			this.theList.add(index, value);
		}

		public virtual com.priravik.rate.express.Entities.Mileage_dtl get(int index)
		{
			return (com.priravik.rate.express.Entities.Mileage_dtl)this.theList.get(index);
		}
		
		public virtual void remove(int index)
		{
			this.theList.remove(index);
		}

		public virtual com.priravik.rate.express.Entities.Mileage_dtl[] toArray()
		{
			return (com.priravik.rate.express.Entities.Mileage_dtl[])this.theList.toArray(new com.priravik.rate.express.Entities.Mileage_dtl[0]);
		}

		public virtual com.priravik.rate.express.Entities.Mileage_dtl findByZip(string
			 destZip)
		{
			// Only the first three characters count: for example "12345" gives "123" and index
			// 123. A destZip shorter than three characters makes Substring throw.
			int index = com.priravik.rate.util.Text.parseInt(destZip.Substring(0
				, 3));
			// An index past the end means there is no record for that prefix, so null is returned
			// instead of letting get throw.
			if (index >= this.theList.size())
				return null;
			com.priravik.rate.express.Entities.Mileage_dtl detail = (com.priravik.rate.express.Entities.Mileage_dtl
				)this.theList.get(index);
			return (com.priravik.rate.express.Entities.Mileage_dtl)detail;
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
