/*
 * Wraps an untyped ArrayList of MinimumCharge objects with list-style accessors and one filtered
 * lookup. theList is public and getMinimumChargeList hands out the live list, so callers can
 * change the contents directly. setMinimumChargeList swaps in another list outright, while
 * setArray refills the existing one.
 */
using System;
using System.Collections;
using com.priravik.rate.ground.Entities;
using MinimumCharge = com.priravik.rate.ground.Entities.MinimumCharge;
namespace com.priravik.rate.ground.Entities
{
	
	
	[Serializable()]
	public class MinimumChargeCollection
	{
		public System.Collections.ArrayList theList;
		private const long serialVersionUID = 1L;
		
		public MinimumChargeCollection()
		{
			theList = new System.Collections.ArrayList();
			return ;
		}
		
		/// <summary>
		/// Iterates a snapshot: ToArray copies the current references into a new array, so items
		/// added or removed afterwards are not seen by this iterator.
		/// </summary>
		virtual public java.util.Iterator iterator()
		{
			return java.util.Arrays.asList(theList.ToArray()).iterator();
		}
		
		virtual public int size()
		{
			return theList.Count;
		}

        virtual public System.Collections.ArrayList getMinimumChargeList()
        {
            return theList;
        }
		
		virtual public void  setMinimumChargeList(System.Collections.ArrayList value)
		{
			this.theList = value;
			return ;
		}

        virtual public void add(MinimumCharge value)
        {
            theList.Add(value);
            return;
        }
		
		virtual public MinimumCharge get(int index)
		{
			// Throws for an index outside 0..size()-1. The cast throws if a non-MinimumCharge
			// object was put into theList directly.
			return (MinimumCharge) theList[index];
		}
		
        virtual public void remove(int index)
        {
            theList.RemoveAt(index);
            return;
        }

        virtual public MinimumCharge[] toArray()
        {
            return (MinimumCharge[]) theList.ToArray(typeof(MinimumCharge));
        }
		
		virtual public MinimumCharge[] getArray()
		{
			return (MinimumCharge[]) theList.ToArray(typeof(MinimumCharge));
		}
		
		/// <summary>
		/// Clears first, so a null or empty array leaves the collection empty rather than
		/// unchanged.
		/// </summary>
		virtual public void  setArray(MinimumCharge[] value)
		{
			theList.Clear();
			if (value != null && value.Length > 0)
			{
				for (int k = 0; k < value.Length; k++)
				{
					theList.Add(value[k]);
				}
			}
			
			return ;
		}

        /// <summary>
        /// Builds a new collection holding the same MinimumCharge objects whose account, country,
        /// service code and zone all match. The receiver is left unchanged, and the result is
        /// empty, not null, when nothing matches.
        /// </summary>
        virtual public MinimumChargeCollection lookUpMinimumCharge(System.String accountNumber, System.String countryCode, int serviceCode, int zoneNum)
        {
            MinimumChargeCollection mcc = new MinimumChargeCollection();
            System.Collections.IEnumerator it = theList.GetEnumerator();
            while (it.MoveNext())
            {
                MinimumCharge mc = (MinimumCharge) it.Current;
                if (mc.getAccountNumber() == accountNumber && mc.getCountryCode() == countryCode && mc.getServiceCode() == serviceCode && mc.getZoneNum() == zoneNum)
                {
                    mcc.add(mc);
                }
            }
            return mcc;
        }
	}
}
