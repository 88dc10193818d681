/*
 * Wraps a java.util.ArrayList of EarnedDiscount objects behind typed add, get, remove and toArray
 * methods. The list is shared, not copied: the list constructor and setEarnedDiscountList store
 * the caller's list, and getEarnedDiscountList returns the live one, so a change made through
 * either side is seen by both.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class EarnedDiscountCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public EarnedDiscountCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public EarnedDiscountCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			java.util.Iterator iter = theList.listIterator();
			return iter;
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getEarnedDiscountList()
		{
			return theList;
		}
		
		public virtual void  setEarnedDiscountList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(EarnedDiscount value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, EarnedDiscount value)
		{
			theList.add(index, value);
		}
		
		public virtual EarnedDiscount get(int index)
		{
			// Casts on the way out, so an object of another type placed through the shared list
			// fails here with a cast error.
			return (EarnedDiscount) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual EarnedDiscount[] toArray()
		{
			// Passing a zero-length typed array makes toArray allocate a right-sized
			// EarnedDiscount array; an empty collection gives an empty array.
			return (EarnedDiscount[]) theList.toArray(new EarnedDiscount[0]);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
