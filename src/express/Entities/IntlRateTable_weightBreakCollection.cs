using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
using java.util;
using java.lang;
namespace com.priravik.rate.express.Entities
{
	/// <summary> List of international rate table weight breaks.
	/// </summary>
	public partial class IntlRateTable_weightBreakCollection:Serializable
	{
		
		public ArrayList theList;
		/// <summary> Internal comparator class, a member of IntlRateTable_weightBreakCollection
		/// </summary>
		public class MyComparator:Comparator
		{
			private IntlRateTable_weightBreakCollection collection;
			public virtual int compare(object o1, object o2)
			{
				// Orders by weight break ascending; casting the long difference to int can change
				// its sign if the gap is very large.
				long diff = ((IntlRateTable_weightBreak) o1).getWgtBreak() - ((IntlRateTable_weightBreak) o2).getWgtBreak();
				return (int) diff;
			}

            public MyComparator(IntlRateTable_weightBreakCollection collection)
            {
                this.collection = collection;
                if (collection == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(collection);
            }

            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary> Overrides the standard toString() function
            /// </summary>
            /// <returns> String
            /// </returns>
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }// End of class
		/// <summary>
		/// Returns the last break at or below realWeight, which is in tenths of a unit like the
		/// billing weights (break values are multiplied by 10). A weight under the first break gets
		/// the first break; an empty collection gives null.
		/// </summary>
		public virtual IntlRateTable_weightBreak getWeightBreak(long realWeight)
		{
			IntlRateTable_weightBreak weightBreak = null;
			for (int j = 0; j < theList.size(); j++)
			{
				IntlRateTable_weightBreak next = (IntlRateTable_weightBreak) theList.get(j);
				if (next.getWgtBreak() * 10L > realWeight && weightBreak != null)
					break;
				weightBreak = next;
			}
			return weightBreak;
		}
		
        public virtual IntlRateTable_weightBreak getWeightBreak(long realWeight, bool getNextStep)
		{
			IntlRateTable_weightBreak iWrkWgt = null;
			
			iWrkWgt = getWeightBreak(realWeight);
			
			if (getNextStep)
			{
				IntlRateTable_weightBreakCollection.MyComparator comp = new IntlRateTable_weightBreakCollection.MyComparator(this);
                // binarySearch needs theList sorted by weight break; getLowest and getHighest sort
                // it, this method does not.
                int index = java.util.Collections.binarySearch(theList, iWrkWgt, (java.util.Comparator) comp);
				// Steps to the break after the matched one; at the last entry the current break is
				// kept instead.
				index++;
				if (index >= theList.size())
					index = theList.size() - 1;
				else
				{
					iWrkWgt = (IntlRateTable_weightBreak) theList.get(index);
				}
			} //if getNextStep
			
			return iWrkWgt;
		}
		
		public virtual IntlRateTable_weightBreak getLowestWeightBreak()
		{
			IntlRateTable_weightBreakCollection.MyComparator comp = new IntlRateTable_weightBreakCollection.MyComparator(this);
            // Sorts the stored list in place, so callers see its order change; an empty list
            // throws.
            java.util.Collections.sort(theList, (java.util.Comparator) comp);
			
			return (IntlRateTable_weightBreak) theList.get(0);
		}
		
		public virtual IntlRateTable_weightBreak getHighestWeightBreak()
		{
			IntlRateTable_weightBreakCollection.MyComparator comp = new IntlRateTable_weightBreakCollection.MyComparator(this);
            java.util.Collections.sort(theList, (java.util.Comparator) comp);
			
			return (IntlRateTable_weightBreak) theList.get(theList.size() - 1);
		}

		/// <summary> Constructor There are two default constructors</summary>
		public IntlRateTable_weightBreakCollection()
		{
			theList = new ArrayList();
		}

		public IntlRateTable_weightBreakCollection(ArrayList value)
		{
			// Keeps the given list itself, not a copy, so outside changes show through.
			theList = value;
		}
		
		
		/// <summary> Fetch an iterator. </summary>
		/// <returns> The iterator.
		/// </returns>
		public virtual Iterator iterator()
		{
			return theList.listIterator();
		}
		
		
		/// <summary> Count the list. </summary>
		/// <returns> Size of the list.
		/// </returns>
		public virtual int size()
		{
			return theList.size();
		}
		
		
		/// <summary> Get the full list. </summary>
		/// <returns> The list
		/// </returns>
		public virtual ArrayList getIntlRateTable_weightBreakList()
		{
			return theList;
		}

        /// <summary> Set the list. </summary>
		/// <param name="value">
		/// </param>
		public virtual void  setIntlRateTable_weightBreakList(ArrayList value)
		{
			theList = value;
		}
		
		/// <summary> Add an object to the list
		/// 
		/// </summary>
		/// <param name="value">The object to add
		/// </param>
		public virtual void  add(IntlRateTable_weightBreak value)
		{
			theList.add(value);
		}
		
		/// <summary> Add an object to the list at a specific position
		/// 
		/// </summary>
		/// <param name="value">The object to add
		/// </param>
		/// <param name="index">the position at which to put it.
		/// </param>
		public virtual void  add(int index, IntlRateTable_weightBreak value)
		{
			theList.add(index, value);
		}
		
		/// <summary> Get one object by list position.
		/// 
		/// </summary>
		/// <param name="index">The list position.
		/// </param>
		/// <returns> Object at the list positiion.
		/// </returns>
		public virtual IntlRateTable_weightBreak get(int index)
		{
			return (IntlRateTable_weightBreak) theList.get(index);
		}
		
		/// <summary> Remove an object by list position.
		/// 
		/// </summary>
		/// <param name="index">The list position.
		/// </param>
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		/// <summary> Convert the list to an array.
		/// 
		/// </summary>
		/// <returns> The array.
		/// </returns>
		public virtual IntlRateTable_weightBreak[] toArray()
		{
			return (IntlRateTable_weightBreak[]) theList.toArray(new IntlRateTable_weightBreak[0]);
		}

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary> Overrides the standard toString() function
        /// </summary>
        /// <returns> String
        /// </returns>
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
