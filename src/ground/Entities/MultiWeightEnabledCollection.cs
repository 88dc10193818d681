/*
 * Wraps an ArrayList of MultiWeightEnabled entries behind list-style accessors and offers a filter
 * by account number.
 */
using System;
using System.Collections;
namespace com.priravik.rate.ground.Entities
{
	[Serializable]
	public class MultiWeightEnabledCollection
	{
		private const long serialVersionUID = 1L;
		public ArrayList theList;
		
		public MultiWeightEnabledCollection()
		{
			theList = new ArrayList();
		}
		
		/// <returns>  Iterator
		/// </returns>
		virtual public java.util.Iterator iterator()
		{
			// The iterator runs over an array copy, so later list changes don't affect it.
			return java.util.Arrays.asList(theList.ToArray()).iterator();
		}
		
		/// <returns>  int
		/// </returns>
		virtual public int size()
		{
			return theList.Count;
		}
		
		/// <returns>  theList - ArrayList
		/// </returns>
		virtual public ArrayList getMultiWeightEnabledList()
		{
			// Returns the live list; changes made through it show in this collection.
			return theList;
		}
		
		virtual public void  setMultiWeightEnabledList(ArrayList value)
		{
			theList = value;
		}
		
		virtual public void  add(MultiWeightEnabled value)
		{
			theList.Add(value);
		}
		
		/// <returns>  MultiWeightEnabled index
		/// </returns>
		virtual public MultiWeightEnabled get(int index)
		{
			return (MultiWeightEnabled) theList[index];
		}
		
		virtual public void  remove(int index)
		{
			theList.RemoveAt(index);
		}
		
		virtual public MultiWeightEnabled[] toArray()
		{
			// If any element is not a MultiWeightEnabled, this ToArray throws
			// InvalidCastException.
			return (MultiWeightEnabled[]) theList.ToArray(typeof(MultiWeightEnabled));
		}
		
		virtual public MultiWeightEnabled[] getArray()
		{
			return (MultiWeightEnabled[]) theList.ToArray(typeof(MultiWeightEnabled));
		}
		
		/// <summary> fills the ArrayList from the array passed in</summary>
		virtual public void  setArray(MultiWeightEnabled[] value)
		{
			// Clearing first means a null or empty array leaves the collection empty.
			theList.Clear();
			
			if (value != null && value.Length > 0)
			{
				for (int i = 0; i < value.Length; i++)
					theList.Add(value[i]);
			}
		}
		
		/// <param name="accountNumber">String accountNumber
		/// </param>
		/// <returns>  MultiWeightEnabledCollection
		/// </returns>
		virtual public MultiWeightEnabledCollection lookUpMultiWeightEnabled(System.String accountNumber)
		{
			// The result is a new collection holding the same element objects, not copies.
			MultiWeightEnabledCollection returnValues = new MultiWeightEnabledCollection();
			System.Collections.IEnumerator iter = theList.GetEnumerator();
			
			while (iter.MoveNext())
			{
				MultiWeightEnabled multiWeightEnabled = (MultiWeightEnabled) iter.Current;
				// String == compares by value here, so equal account numbers match even when they
				// are different string instances.
				if (multiWeightEnabled.getAccountNumber() == accountNumber)
					returnValues.add(multiWeightEnabled);
			}
			return returnValues;
		}
	}
}
