namespace com.priravik.rate.express.Entities
{
	using System;
	using ArrayList			    = java.util.ArrayList;
	using Iterator				= java.util.Iterator;
	
	
	/// <summary> 
	/// This colection holds all the "EarnedDiscount_dtl" objects 
	/// in an ArrayList. - these are items in the EarnedDiscount_dtl table.
	/// 
	/// This gets filled in getEarnedDiscount_dtl function.
	/// Note that this collection will be a member of RateScaleRecordset.
	/// 
	/// </summary>
	
	public class EarnedDiscount_dtlCollection:java.io.Serializable
	{
		
		public ArrayList theList; //the generic list
		
		public EarnedDiscount_dtlCollection()
		{
			theList = new ArrayList();
		}
		
		/// <summary>
		/// The list is taken as given, not copied, so later changes by the caller show up in this
		/// collection.
		/// </summary>
		public EarnedDiscount_dtlCollection(ArrayList value)
		{
			theList = value;
		}
		
		public virtual Iterator iterator()
		{
			// Returns a list iterator over the live list; changing the list while iterating
			// follows java.util.ArrayList rules.
			return theList.listIterator();
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual ArrayList getEarnedDiscount_dtlList()
		{
			return theList;
		}
		
		public virtual void  setEarnedDiscount_dtlList(ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(EarnedDiscount_dtl value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, EarnedDiscount_dtl value)
		{
			// Index must lie between zero and size, or the underlying list throws.
			theList.add(index, value);
		}
		
		public virtual EarnedDiscount_dtl get(int index)
		{
			return (EarnedDiscount_dtl) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual EarnedDiscount_dtl[] toArray()
		{
			// The zero-length array only carries the element type; the list returns a new array of
			// the right length.
			return (EarnedDiscount_dtl[]) theList.toArray(new EarnedDiscount_dtl[0]);
		}
	}
}
