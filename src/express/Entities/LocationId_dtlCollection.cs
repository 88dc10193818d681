/*
 * Keeps LocationId_dtl entries in one java.util.ArrayList held in the public theList field; every
 * method delegates to that list, with get and toArray casting elements back to LocationId_dtl.
 */
using System;

namespace com.priravik.rate.express.Entities
{
	/// <summary>   @version 1.0 
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class LocationId_dtlCollection : java.io.Serializable
	{
		public LocationId_dtlCollection()
		{
			theList = new java.util.ArrayList();
		}
	  
		/// <summary>
		/// The given list becomes theList itself, so later changes through either reference are
		/// seen by both.
		/// </summary>
		public LocationId_dtlCollection(java.util.ArrayList value)
		{
			theList = value;
		}
	  
		public virtual com.priravik.rate.express.Entities.LocationId_dtl[] toArray()
		{
			// The empty typed array makes the list return a LocationId_dtl array sized to its
			// contents.
			return (com.priravik.rate.express.Entities.LocationId_dtl[])theList.toArray(new com.priravik.rate.express.Entities.LocationId_dtl[0]);
		}
	  
		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}
	  
		public virtual int size()
		{
			return theList.size();
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public virtual java.util.ArrayList getLocationId_dtlList()
		{
			return theList;
		}
		
		public virtual void setLocationId_dtlList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(LocationId_dtl value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, LocationId_dtl value)
		{
			theList.add(index, value);
		}
		
		public virtual LocationId_dtl get(int index)
		{
			// The cast fails if another type was stored through theList or setLocationId_dtlList.
			return (LocationId_dtl) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
	}
}
