/*
 * Wraps an ArrayList of GroundFuelSurcharge entries with add, indexed get and remove, a count, and
 * array and iterator views; the list field is public and can be replaced wholesale.
 */
using System;
namespace com.priravik.rate.ground.Entities{
	
    [Serializable]
	public class GroundFuelSurchargeCollection
	{
		public System.Collections.ArrayList theList;
		
		private const long serialVersionUID = 1L;

		public GroundFuelSurchargeCollection()
		{
			theList = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Iterates over an array copied from the list at call time, so later adds or removals are
		/// not seen by this iterator.
		/// </summary>
		public virtual java.util.Iterator iterator()
		{
			return java.util.Arrays.asList(theList.ToArray()).iterator();
		}

		public virtual int size()
		{
			return theList.Count;
		}

		public virtual System.Collections.ArrayList getGroundFuelSurchargeList()
		{
			return theList;
		}

		public virtual void  setGroundFuelSurchargeList(System.Collections.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(GroundFuelSurcharge value)
		{
			theList.Add(value);
		}

		public virtual GroundFuelSurcharge get(int index)
		{
			return (GroundFuelSurcharge) theList[index];
		}

		public virtual void  remove(int index)
		{
			theList.RemoveAt(index);
		}

		public virtual GroundFuelSurcharge[] toArray()
		{
			return (GroundFuelSurcharge[]) theList.ToArray(typeof(GroundFuelSurcharge));
		}
	}
}
