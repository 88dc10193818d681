/*
 * Wraps a java.util.ArrayList of RSLocationIdService entries, casting elements on the way out in
 * get and toArray. The list constructor and setRSLocationIdServiceList adopt the passed list
 * itself rather than copying it, and theList is public, so every holder of that list sees the same
 * changes.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
	public class RSLocationIdServiceCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		public RSLocationIdServiceCollection() 
		{
			theList = new java.util.ArrayList();
		}
		public RSLocationIdServiceCollection(java.util.ArrayList value) 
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
		public virtual java.util.ArrayList getRSLocationIdServiceList() 
		{
			return theList;
		}
		public virtual void  setRSLocationIdServiceList(java.util.ArrayList value) 
		{
			theList = value;
		}
		public virtual void  add(RSLocationIdService value) 
		{
			theList.add(value);
		}
		public virtual void add(int index, RSLocationIdService value) 
		{
			theList.add(index, value);
		}
		public virtual RSLocationIdService get(int index) 
		{
			return (RSLocationIdService) theList.get(index);
		}
		public virtual void  remove(int index) 
		{
			theList.remove(index);
		}

		public virtual RSLocationIdService[] toArray() 
		{
			// The zero-length array only fixes the element type; toArray returns a new array sized
			// to the list.
			return (RSLocationIdService[]) theList.toArray(new RSLocationIdService[0]);
		}
	}
}
