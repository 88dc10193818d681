/*
 * Wraps a java.util.ArrayList of OutOfDeliveryPickupAreaTable_dtl entries and offers typed add,
 * get and toArray over it. The list is a public field, and both the list constructor and the
 * setter keep the caller's list object, so outside changes to that list show here.
 */
using System;
namespace com.priravik.rate.express.Entities
{ 
    public class OutOfDeliveryPickupAreaTable_dtlCollection:java.io.Serializable
    {
        public OutOfDeliveryPickupAreaTable_dtlCollection()
        {
            theList = new java.util.ArrayList();
        }

        public OutOfDeliveryPickupAreaTable_dtlCollection(java.util.ArrayList value)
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
		
        public virtual java.util.ArrayList getOutOfDeliveryPickupAreaTable_dtlList()
        {
            return theList;
        }
		
        public virtual void setOutOfDeliveryPickupAreaTable_dtlList(java.util.ArrayList value)
        {
            theList = value;
        }
		
        public virtual void add(OutOfDeliveryPickupAreaTable_dtl value)
        {
            theList.add(value);
        }
		
        public virtual void add(int index, OutOfDeliveryPickupAreaTable_dtl value)
        {
            theList.add(index, value);
        }
		
        /// <summary>
        /// The cast throws InvalidCastException if the public list holds an object of another type
        /// at that index.
        /// </summary>
        public virtual OutOfDeliveryPickupAreaTable_dtl get(int index)
        {
            return (OutOfDeliveryPickupAreaTable_dtl) theList.get(index);
        }
		
        public virtual void  remove(int index)
        {
            theList.remove(index);
        }
		
        public virtual OutOfDeliveryPickupAreaTable_dtl[] toArray()
        {
            // The zero-length typed array tells toArray which element type to build. The list then
            // returns a new array of that type, sized to its contents.
            return (OutOfDeliveryPickupAreaTable_dtl[]) theList.toArray(new OutOfDeliveryPickupAreaTable_dtl[0]);
        }
		public java.util.ArrayList theList;
    }
	
}
