/*
 * Wraps a java.util.ArrayList as a list of EuroConv_dtl entries, with typed add, get and toArray
 * that cast to and from the element type.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
	
	public class EuroConv_dtlCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		
		public EuroConv_dtlCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public EuroConv_dtlCollection(java.util.ArrayList value)
		{
			// The given list is stored as is, not copied, so later changes through either
			// reference show in both.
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
		
		public virtual java.util.ArrayList getEuroConv_dtlList()
		{
			return theList;
		}
		
		public virtual void  setEuroConv_dtlList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(EuroConv_dtl value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, EuroConv_dtl value)
		{
			theList.add(index, value);
		}
		
		public virtual EuroConv_dtl get(int index)
		{
			// The cast throws if the backing list holds an element of another type.
			return (EuroConv_dtl) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual EuroConv_dtl[] toArray()
		{
			// The zero-length typed array makes the list allocate an EuroConv_dtl array of the
			// right size, so the cast succeeds.
			return (EuroConv_dtl[])theList.toArray(new EuroConv_dtl[0]);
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
