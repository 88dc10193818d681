/*
 * Wraps a java.util.ArrayList of OutOfDeliveryPickupAreaTable items with typed add, get, remove
 * and array access. The list is exposed as a public field and through a getter and setter.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using ArrayList			    = java.util.ArrayList;
	using Iterator				= java.util.Iterator;
	
	public class OutOfDeliveryPickupAreaTableCollection:java.io.Serializable
	{
		
		public ArrayList theList; //the generic list
		
		public OutOfDeliveryPickupAreaTableCollection()
		{
			theList = new ArrayList();
		}
		
		public OutOfDeliveryPickupAreaTableCollection(ArrayList value)
		{
			// Keeps the passed list itself, not a copy, so later changes by the caller show here.
			theList = value;
		}
		
		public virtual Iterator iterator()
		{
			return theList.listIterator();
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual ArrayList getOutOfDeliveryPickupAreaTableList()
		{
			return theList;
		}
		
		public virtual void  setOutOfDeliveryPickupAreaTableList(ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(OutOfDeliveryPickupAreaTable value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, OutOfDeliveryPickupAreaTable value)
		{
			theList.add(index, value);
		}
		
		public virtual OutOfDeliveryPickupAreaTable get(int index)
		{
			// The cast throws if something else was put into theList directly, since the field and
			// setter accept any ArrayList.
			return (OutOfDeliveryPickupAreaTable) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual OutOfDeliveryPickupAreaTable[] toArray()
		{
			// The empty typed array lets toArray return a correctly typed array sized to the list;
			// an empty list gives a zero-length array.
			return (OutOfDeliveryPickupAreaTable[]) theList.toArray(new OutOfDeliveryPickupAreaTable[0]);
		}
	}
}
