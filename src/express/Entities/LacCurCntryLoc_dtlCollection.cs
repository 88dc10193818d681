/*
 * Keeps LacCurCntryLoc_dtl entries in a public java.util.ArrayList. Positional add, get, remove
 * and toArray work on that list, and get and toArray cast entries back to LacCurCntryLoc_dtl. The
 * list-taking constructor and the setter keep the caller's list object, so changes made on either
 * side show in both.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	using java.io;
	using java.util;
	public class LacCurCntryLoc_dtlCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		public LacCurCntryLoc_dtlCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		/// <summary>
		/// Stores the caller's list itself; it is not copied, and null is kept.
		/// </summary>
		public LacCurCntryLoc_dtlCollection(java.util.ArrayList value)
		{
			this.theList = value;
		}

		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}

		public virtual int size()
		{
			return theList.size();
		}

		public virtual java.util.ArrayList getLacCurCntryLoc_dtlList()
		{
			return theList;
		}

		public virtual void  setLacCurCntryLoc_dtlList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(com.priravik.rate.express.Entities.LacCurCntryLoc_dtl value)
		{
			theList.add(value);
		}

		public virtual void  add(int index, com.priravik.rate.express.Entities.LacCurCntryLoc_dtl value)
		{
			// Inserts at index and shifts later entries up. An index equal to size() appends; a
			// larger index throws.
			theList.add(index, value);
		}

		public virtual com.priravik.rate.express.Entities.LacCurCntryLoc_dtl get(int index)
		{
			return (com.priravik.rate.express.Entities.LacCurCntryLoc_dtl) theList.get(index);
		}

		public virtual void  remove(int index)
		{
			// Removes by position and shifts later entries down, so indexes held from before the
			// call move by one.
			theList.remove(index);
		}

		/// <summary>
		/// An entry of another type, placed through setLacCurCntryLoc_dtlList, makes this cast
		/// throw.
		/// </summary>
		public virtual com.priravik.rate.express.Entities.LacCurCntryLoc_dtl[] toArray()
		{
			return (com.priravik.rate.express.Entities.LacCurCntryLoc_dtl[]) theList.toArray(new com.priravik.rate.express.Entities.LacCurCntryLoc_dtl[0]);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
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
