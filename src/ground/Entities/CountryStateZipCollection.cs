/*
 * Holds CountryStateZip entries in a serializable java.util.ArrayList and exposes list-style
 * access to them. The list is stored untyped, so get, toArray and getArray cast elements back to
 * CountryStateZip. getCountryStateZipList and setCountryStateZipList hand over the list itself
 * rather than a copy.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.util;
using java.lang;

namespace com.priravik.rate.ground.Entities
{
	public class CountryStateZipCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		private const long serialVersionUID = 1;
		public CountryStateZipCollection()
		{
			theList = new java.util.ArrayList();
		}
		public virtual java.util.Iterator iterator()
		{
			// Iterates the live list, so changes made through this collection show up in the
			// iteration.
			return ((java.util.AbstractList)theList).listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual java.util.ArrayList getCountryStateZipList()
		{
			return theList;
		}
		public virtual void  setCountryStateZipList(java.util.ArrayList value)
		{
			theList = value;
		}
		public virtual void  add(com.priravik.rate.ground.Entities.CountryStateZip value)
		{
			theList.add(value);
		}
		public virtual com.priravik.rate.ground.Entities.CountryStateZip get(int index)
		{
			return (com.priravik.rate.ground.Entities.CountryStateZip) theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual com.priravik.rate.ground.Entities.CountryStateZip[] toArray()
		{
			// The zero-length array tells toArray which element type to use, and toArray allocates
			// an array of the right size.
			return (com.priravik.rate.ground.Entities.CountryStateZip[]) theList.toArray(new com.priravik.rate.ground.Entities.CountryStateZip[0]);
		}
		public virtual com.priravik.rate.ground.Entities.CountryStateZip[] getArray()
		{
			return (com.priravik.rate.ground.Entities.CountryStateZip[]) theList.toArray(new com.priravik.rate.ground.Entities.CountryStateZip[0]);
		}
		public virtual void  setArray(com.priravik.rate.ground.Entities.CountryStateZip[] value)
		{
			// The list is cleared before the null check, so a null or empty array leaves the
			// collection empty.
			theList.clear();
			if (value != null && value.Length > 0)
			{
				for (int x = 0; x < value.Length; x++)
					theList.add(value[x]);
			}
		}

		/// <exception cref="java.lang.CloneNotSupportedException">
		/// </exception>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
