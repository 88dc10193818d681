/*
 * Keeps CanadianTax objects in an ArrayList. theList is public and getCanadianTaxList hands out
 * the same list, so changes made through either are seen by the collection.
 */
namespace com.priravik.rate.ground.Entities
{
    using System;
    using System.Collections;
	
	/// <summary> This is as collection of CanadianTax objects.
	/// </summary>
	[Serializable]
	public class CanadianTaxCollection
	{
		public System.Collections.ArrayList theList;
		private const long serialVersionUID = 1L;
		
		public CanadianTaxCollection()
		{
			theList = new System.Collections.ArrayList();
		}
		
		public virtual java.util.Iterator iterator()
		{
			// The iterator walks a copied array, so later adds or removes do not affect an
			// iteration already started.
			return java.util.Arrays.asList(theList.ToArray()).iterator();
		}
		public virtual int size()
		{
			return theList.Count;
		}
		public virtual System.Collections.ArrayList getCanadianTaxList()
		{
			return theList;
		}
		public virtual void  setCanadianTaxList(System.Collections.ArrayList value)
		{
			theList = value;
		}
		public virtual void add(CanadianTax value)
		{
			theList.Add(value);
		}
		public virtual CanadianTax get(int index)
		{
			return (CanadianTax) theList[index];
		}
		public virtual void remove(int index)
		{
			theList.RemoveAt(index);
		}
		public virtual CanadianTax[] toArray()
		{
			System.Collections.ArrayList cVec = theList;
			// ToArray with the element type throws InvalidCastException if anything other than a
			// CanadianTax was added through theList; getArray builds the same kind of new array.
			return (CanadianTax[]) cVec.ToArray(typeof(CanadianTax));
		}
		public virtual CanadianTax[] getArray()
		{
			System.Collections.ArrayList cVec = theList;
			return (CanadianTax[]) cVec.ToArray(typeof(CanadianTax));
		}
		public virtual void  setArray(CanadianTax[] value)
		{
			// The current list object is cleared and refilled rather than replaced, so anyone
			// holding it sees the new contents; a null or empty argument leaves it empty.
			theList.Clear();
			if (value != null && value.Length > 0)
			{
				for (int i = 0; i < value.Length; i++)
					theList.Add(value[i]);
			}
		}
	}
}
