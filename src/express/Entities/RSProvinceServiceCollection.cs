namespace com.priravik.rate.express.Entities
{
	using System;
	using System.Collections;
	using ArrayList = java.util.ArrayList;
	using Iterator = java.util.Iterator;
	using Serializable = java.io.Serializable;
	
	/// <summary> This is a collection-level class for storing express RSProvinceService objects.
	/// </summary>
	public class RSProvinceServiceCollection : Serializable
	{
		/// <summary> This member holds all the RSProvinceService objects in this collection.
		/// </summary>
		public java.util.ArrayList theList;
		
		/// <summary> Constructor for creating an RSProvinceServiceCollection instance.
		/// </summary>
		public RSProvinceServiceCollection()
		{
			// The default constructor starts with an empty list so add and size work without a
			// null check.
			theList = new java.util.ArrayList();
		}
		/// <summary> Constructor to create a RSProvinceServiceCollection from an existing ArrayList.
		/// </summary>
		public RSProvinceServiceCollection(java.util.ArrayList value)
		{
			// The list passed in is held directly, not copied, so later changes through either
			// reference are seen by both; null makes every other member throw.
			theList = value;
		}
		/// <summary> Method to return an iterator for this collection.</summary>
		public virtual java.util.Iterator iterator()
		{
			// Returned iterator supports remove, which alters this collection in place.
			return theList.listIterator();
		}
		/// <summary> Method to return the number of items in this collection.</summary>
		public virtual int size()
		{
			return theList.size();
		}
		/// <summary> Gets the RSProvinceServiceList property value.</summary>
		public virtual java.util.ArrayList getRSProvinceServiceList()
		{
			// Exposes the live list; callers adding non RSProvinceService items will make get and
			// toArray fail with a cast error.
			return theList;
		}
		/// <summary> Sets the RSProvinceServiceList property value.</summary>
		public virtual void  setRSProvinceServiceList(java.util.ArrayList value)
		{
			theList = value;
		}
		/// <summary> Method to add a RSProvinceService to this collection.</summary>
		public virtual void  add(RSProvinceService value)
		{
			theList.add(value);
		}
		/// <summary> Method to add a RSProvinceService at a specific index to this collection.</summary>
		public virtual void  add(int index, RSProvinceService value)
		{
			theList.add(index, value);
		}
		/// <summary> Method to return a RSProvinceService from this collection at a specific index.</summary>
		public virtual RSProvinceService get(int index)
		{
			return (RSProvinceService) theList.get(index);
		}
		/// <summary> Method to remove a RSProvinceService from this collection at a specific index.</summary>
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		/// <summary> Method to return the underlying data as an array.</summary>
		public virtual RSProvinceService[] toArray()
		{
			// Sizing the seed array at zero lets toArray allocate one of the exact size and
			// element type.
			return (RSProvinceService[]) theList.toArray(new RSProvinceService[0]);
		}
	}
}
