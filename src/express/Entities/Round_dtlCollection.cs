/*
 * Typed list of Round_dtl entries backed by a public java.util.ArrayList. Items go in through add,
 * by index or at the end, and come out through get, toArray or iterator with casts to Round_dtl.
 * The backing list can be swapped at any time with setRound_dtlList.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	using java.io;
	using java.util;
	public class Round_dtlCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		public Round_dtlCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public Round_dtlCollection(java.util.ArrayList value)
		{
			this.theList = value;
		}

		/// <summary>
		/// The iterator walks the live list. Adding or removing through this wrapper while
		/// iterating makes the iterator throw ConcurrentModificationException.
		/// </summary>
		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}

		public virtual int size()
		{
			return theList.size();
		}

		public virtual java.util.ArrayList getRound_dtlList()
		{
			return theList;
		}

		/// <summary>
		/// Replaces the backing list with the caller's object, so any iterator taken earlier still
		/// walks the old list.
		/// </summary>
		public virtual void setRound_dtlList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(com.priravik.rate.express.Entities.Round_dtl value)
		{
			theList.add(value);
		}

		public virtual void  add(int index, com.priravik.rate.express.Entities.Round_dtl value)
		{
			theList.add(index, value);
		}

		public virtual com.priravik.rate.express.Entities.Round_dtl get(int index)
		{
			return (com.priravik.rate.express.Entities.Round_dtl) theList.get(index);
		}

		public virtual void  remove(int index)
		{
			theList.remove(index);
		}

		public virtual com.priravik.rate.express.Entities.Round_dtl[] toArray()
		{
			return (com.priravik.rate.express.Entities.Round_dtl[]) theList.toArray(new com.priravik.rate.express.Entities.Round_dtl[0]);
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
