/*
 * Keeps IntraCountryRateScale_dfltDiscount entries in a java.util.ArrayList and offers typed add,
 * get, remove and toArray over it; the public theList field and the list accessors hand out the
 * backing list itself.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
	
	public class IntraCountryRateScale_dfltDiscountCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		
		public IntraCountryRateScale_dfltDiscountCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public IntraCountryRateScale_dfltDiscountCollection(java.util.ArrayList value)
		{
			// Stores the caller's list reference, so the collection and the caller share one list.
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			// The iterator walks the live backing list rather than a snapshot.
			return theList.listIterator();
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getIntraCanadaRateScale_dfltDiscountList()
		{
			return theList;
		}
		
		public virtual void  setIntraCanadaRateScale_dfltDiscountList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(IntraCountryRateScale_dfltDiscount value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, IntraCountryRateScale_dfltDiscount value)
		{
			theList.add(index, value);
		}
		
		public virtual IntraCountryRateScale_dfltDiscount get(int index)
		{
			// Casts on the way out; an element of another type placed through the list accessors
			// makes this throw.
			return (IntraCountryRateScale_dfltDiscount) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual IntraCountryRateScale_dfltDiscount[] toArray()
		{
			// Passing an empty typed array yields an array of the element type sized to the list.
			return (IntraCountryRateScale_dfltDiscount[])theList.toArray(new IntraCountryRateScale_dfltDiscount[0]);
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
