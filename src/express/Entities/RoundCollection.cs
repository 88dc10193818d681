/*
 * Holds Round entries in a java.util.ArrayList behind typed accessors; size, iterator and remove
 * delegate directly to that list.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
	
	public class RoundCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		
		public RoundCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public RoundCollection(java.util.ArrayList value)
		{
			// Shares the caller's list rather than copying it.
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
		
		public virtual java.util.ArrayList getRoundList()
		{
			return theList;
		}
		
		public virtual void  setRoundList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(Round value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, Round value)
		{
			theList.add(index, value);
		}
		
		public virtual Round get(int index)
		{
			// Returns the element cast to Round; a wrong element type or an out-of-range index
			// throws.
			return (Round) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			// Removes by position, so later entries move down by one.
			theList.remove(index);
		}
		
		public virtual Round[] toArray()
		{
			// The zero-length Round array only supplies the runtime type for the new array.
			return (Round[])theList.toArray(new Round[0]);
		}

        virtual public System.Object MemberwiseClone()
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
