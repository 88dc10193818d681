/*
 * Holds Surcharge_InsidePickupAndDelivery_IDGADG entries in an ArrayList, forwarding adds, reads,
 * removals and conversion to the list and casting items back when they are read.
 */
using System;
namespace com.priravik.rate.express.Entities{
	public class Surcharge_InsidePickupAndDelivery_IDGADGCollection : System.Object, java.io.Serializable
	{
		public java.util.ArrayList theList = null;
		
		public Surcharge_InsidePickupAndDelivery_IDGADGCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		/// <summary>
		/// The given list is kept by reference, not copied, so the caller and this collection share
		/// it.
		/// </summary>
		public Surcharge_InsidePickupAndDelivery_IDGADGCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			// The iterator walks the live list, so adding or removing through this collection
			// during iteration makes the iterator fail.
			return theList.listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual java.util.ArrayList getSurcharge_InsidePickupAndDelivery_IDGADGList()
		{
			return theList;
		}
		public virtual void  setSurcharge_InsidePickupAndDelivery_IDGADGList(java.util.ArrayList value)
		{
			theList = value;
		}
		public virtual void  add(Surcharge_InsidePickupAndDelivery_IDGADG value)
		{
			theList.add(value);
		}
		public virtual void  add(int index, Surcharge_InsidePickupAndDelivery_IDGADG value)
		{
			theList.add(index, value);
		}
		public virtual Surcharge_InsidePickupAndDelivery_IDGADG get(int index)
		{
			return (Surcharge_InsidePickupAndDelivery_IDGADG) theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual Surcharge_InsidePickupAndDelivery_IDGADG[] toArray()
		{
			// Passing a zero-length typed array lets the list build an array of the right type and
			// size; an element of another type makes the copy fail.
			return (Surcharge_InsidePickupAndDelivery_IDGADG[]) theList.toArray(new Surcharge_InsidePickupAndDelivery_IDGADG[0]);
		}
	}
}
