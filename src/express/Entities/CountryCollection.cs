/*
 * Keeps Country objects in a java.util.ArrayList and offers typed add, get, remove and array views
 * over it. The list itself is public and can be read or swapped through getCountryList and
 * setCountryList.
 */
using System;
using System.Collections;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class CountryCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;

		public CountryCollection()
		{
			theList = new java.util.ArrayList();
		}

		/// <summary>
		/// Adopts the given list as is, without copying it, so later changes made through either
		/// reference show in both.
		/// </summary>
		public CountryCollection(java.util.ArrayList value)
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

		public virtual java.util.ArrayList getCountryList()
		{
			return theList;
		}

		public virtual void setCountryList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void add(Country value)
		{
			theList.add(value);
		}

		public virtual void add(int index, Country value)
		{
			theList.add(index, value);
		}

		public virtual Country get(int index)
		{
			// The cast throws an InvalidCastException if the list holds anything other than a
			// Country, which setCountryList and the public field both allow.
			return (Country)theList.get(index);
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		public virtual Country[] toArray()
		{
			return (Country[])theList.toArray(new Country[0]);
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
