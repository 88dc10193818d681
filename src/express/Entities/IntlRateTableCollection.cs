/*
 * Typed wrapper over a java.util.ArrayList of IntlRateTable entries. add, get and toArray cast to
 * and from IntlRateTable, while size, iterator and remove pass straight through. The constructor
 * and setter store the given list itself, so the collection and the caller share one list.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	using java.io;
	using java.util;
	public class IntlRateTableCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		public IntlRateTableCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		/// <summary>
		/// A null list is stored as is, and later size, add or get calls then throw on the null
		/// reference.
		/// </summary>
		public IntlRateTableCollection(java.util.ArrayList value)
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

		public virtual java.util.ArrayList getIntlRateTableList()
		{
			return theList;
		}

		public virtual void  setIntlRateTableList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(com.priravik.rate.express.Entities.IntlRateTable value)
		{
			theList.add(value);
		}

		public virtual void  add(int index, com.priravik.rate.express.Entities.IntlRateTable value)
		{
			theList.add(index, value);
		}

		/// <summary>
		/// The cast fails if the setter put an item of another type in the list; an index outside 0
		/// to size()-1 throws from the list.
		/// </summary>
		public virtual com.priravik.rate.express.Entities.IntlRateTable get(int index)
		{
			return (com.priravik.rate.express.Entities.IntlRateTable) theList.get(index);
		}

		public virtual void  remove(int index)
		{
			theList.remove(index);
		}

		/// <summary>
		/// The zero-length typed array only tells toArray the element type; the list allocates a
		/// correctly sized IntlRateTable array itself.
		/// </summary>
		public virtual com.priravik.rate.express.Entities.IntlRateTable[] toArray()
		{
			return (com.priravik.rate.express.Entities.IntlRateTable[]) theList.toArray(new com.priravik.rate.express.Entities.IntlRateTable[0]);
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
