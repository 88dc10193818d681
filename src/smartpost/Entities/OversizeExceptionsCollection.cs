/*
 * Wraps an ArrayList of OversizeExceptions. The list is reachable through typed add, get, remove
 * and toArray methods, and directly through the public theList field and its getter and setter.
 * findByTypeAndShipDate returns the first entry of a given type whose date window covers a ship
 * date.
 */
using System;
namespace com.priravik.rate.smartpost.Entities
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class OversizeExceptionsCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList;
		private const long serialVersionUID = 1L;
		
		public OversizeExceptionsCollection()
			: base()
		{
			theList = new java.util.ArrayList();
		}
		
		public virtual java.util.Iterator iterator()
		{
			// Returns a ListIterator over the live list, not a snapshot.
			return ((java.util.AbstractList) theList).listIterator();
		}
		
		public virtual int size()
		{
			return (theList.size());
		}
		
		public virtual java.util.ArrayList getOversizeExceptionsList()
		{
			return (theList);
		}
		
		public virtual void setOversizeExceptionsList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void add(com.priravik.rate.smartpost.Entities.OversizeExceptions value)
		{
			theList.add(value);
		}
		
		
		public virtual com.priravik.rate.smartpost.Entities.OversizeExceptions get(int index)
		{
			// The cast assumes only OversizeExceptions were stored. Objects put in through theList
			// or setOversizeExceptionsList bypass the typed add.
			return (com.priravik.rate.smartpost.Entities.OversizeExceptions) theList.get(index);
		}
		
		public virtual void remove(int index)
		{
			// Removes by position, so each later entry shifts down one index.
			theList.remove(index);
		}
		
		public virtual com.priravik.rate.smartpost.Entities.OversizeExceptions[] toArray()
		{
			return (com.priravik.rate.smartpost.Entities.OversizeExceptions[]) theList.toArray(new com.priravik.rate.smartpost.Entities.OversizeExceptions[0]);
		}
		
		public virtual com.priravik.rate.smartpost.Entities.OversizeExceptions findByTypeAndShipDate(String type, String shipDate)
		{
			for (int i = 0; i < theList.size(); i++)
			{
				com.priravik.rate.smartpost.Entities.OversizeExceptions o = (com.priravik.rate.smartpost.Entities.OversizeExceptions) theList.get(i);
				// Both window ends are inclusive and compared as strings, so all dates must share
				// one fixed-width format with the most significant part first. The type must match
				// exactly, including case, and the first entry that qualifies wins.
				if (com.ms.vjsharp.lang.StringImpl.compareTo(shipDate, o.getStartDate()) >= 0 && com.ms.vjsharp.lang.StringImpl.compareTo(shipDate, o.getEndDate()) <= 0 && com.ms.vjsharp.lang.StringImpl.equals(type, o.getType()))
					return o;
			}
			// null means no entry of that type covers the ship date.
			return null;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
