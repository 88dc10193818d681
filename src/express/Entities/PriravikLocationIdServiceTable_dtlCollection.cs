/*
 * Gives typed access to a java.util.ArrayList of the detail entities this collection is typed for.
 * You can add at the end or at an index, get with a cast, remove by index, and copy out to a typed
 * array. Every method uses the single list in theList. The list-taking constructor and the setter
 * install the caller's list itself, and the getter hands out the live list.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using java.io;
	using java.util;
	using com.priravik.rate.express.Entities;
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class PriravikLocationIdServiceTable_dtlCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		public PriravikLocationIdServiceTable_dtlCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public PriravikLocationIdServiceTable_dtlCollection(java.util.ArrayList
			 value)
		{
			// No copy is made, so the collection and the caller then change the same list.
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

		public virtual java.util.ArrayList getPriravikLocationIdServiceTable_dtlList()
		{
			return this.theList;
		}

		public virtual void setPriravikLocationIdServiceTable_dtlList(java.util.ArrayList
			 value)
		{
			this.theList = value;
		}

		public virtual void add(com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl
			 value)
		{
			this.theList.add(value);
		}

		public virtual void add(int index, com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl
			 value)
		{
			this.theList.add(index, value);
		}

		public virtual com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl get
			(int index)
		{
			// The cast expects every element to be of the detail type; any other object put in
			// through the getter's list makes it throw.
			return (com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl)this.theList
				.get(index);
		}

		public virtual void remove(int index)
		{
			this.theList.remove(index);
		}

		public virtual com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl
			[] toArray()
		{
			return (com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl[])this.theList
				.toArray(new com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl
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
