/*
 * Serializable wrapper around one java.util.ArrayList of PostalCode entries. Its add, get, remove,
 * size, iterator and toArray methods all pass straight through to that list.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;

namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class PostalCodeCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public ArrayList theList;
		public PostalCodeCollection()
		{
			theList = new ArrayList();
		}
		/// <summary>
		/// Keeps the given list by reference, so changes made through the caller's list and through
		/// this collection show up in both.
		/// </summary>
		public PostalCodeCollection(ArrayList value)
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
		
		
		
		/// <summary>
		/// Returns the live list, not a copy; the setter likewise swaps in the caller's list by
		/// reference.
		/// </summary>
		public virtual ArrayList getPostalCodeList()
		{
			return theList;
		}
		
		public virtual void  setPostalCodeList(ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(PostalCode value)
		{
			theList.add(value);
		}
		public virtual void  add(int index, PostalCode value)
		{
			theList.add(index, value);
		}
		public virtual PostalCode get(int index)
		{
			// The cast expects a PostalCode; an element of any other type, placed there through
			// the list setter or constructor, throws here.
			return (PostalCode) theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual PostalCode[] toArray()
		{
			// A zero-length PostalCode array makes toArray allocate a new array of the list's size
			// with that element type.
			return (com.priravik.rate.express.Entities.PostalCode[]) theList.toArray(new com.priravik.rate.express.Entities.PostalCode[0]);
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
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
