/*
 * Serializable list of GroundTax items that forwards every operation to the public ArrayList
 * theList. getGroundTaxList hands out that same list and setGroundTaxList replaces it, so callers
 * share one live list. get and toArray cast its elements back to GroundTax.
 */
using System;
using System.Collections;
using System.Timers;
namespace com.priravik.rate.ground.Entities
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class GroundTaxCollection:java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList;
		private const long serialVersionUID = 1L;
		public GroundTaxCollection()
		{
			theList = new java.util.ArrayList();
		}
		public virtual java.util.Iterator iterator()
		{
			// The iterator works on the live list, so removals made through it change this
			// collection.
			return theList.listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual java.util.ArrayList getGroundTaxList()
		{
			return theList;
		}
		public virtual void  setGroundTaxList(java.util.ArrayList value)
		{
			theList = value;
		}
		public virtual void  add(GroundTax value)
		{
			theList.add(value);
		}
		public virtual GroundTax get(int index)
		{
			return (GroundTax) theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual GroundTax[] toArray()
		{
			// Passing an empty GroundTax array makes toArray return a new array of that type,
			// sized to the list.
			return (GroundTax[]) theList.toArray(new GroundTax[0]);
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
