/*
 * Serializable collection of GroundPostalInfo entries backed by a public java.util.ArrayList.
 * Typed add, get, toArray and getArray cast to and from GroundPostalInfo, while size, remove and
 * iterator pass straight through. setGroundPostalInfoList swaps in the caller's list object,
 * whereas setArray refills the existing list from an array. lookUpGroundPostalInfo does a linear
 * scan and returns a new collection of the entries that match both country code and postal code.
 */
using System;
using System.Collections;

namespace com.priravik.rate.ground.Entities
{
	/// <summary>
	/// Commons Entity Class
	/// </summary> 
	public class GroundPostalInfoCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		/// <summary>
		/// Fixed serialization version identifier for java.io.Serializable compatibility.
		/// </summary>
		private const long serialVersionUID = 1L;
		//constructors
		public GroundPostalInfoCollection() : base()
		{
			theList = new java.util.ArrayList();
		}
		//methods
		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual java.util.ArrayList getGroundPostalInfoList()
		{
			return theList;
		}
		public virtual void setGroundPostalInfoList(java.util.ArrayList value)
		{
			theList = value;
		}
		public virtual void  add(com.priravik.rate.ground.Entities.GroundPostalInfo value)
		{
			theList.add(value);
		}
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfo get(int index)
		{
			return (com.priravik.rate.ground.Entities.GroundPostalInfo)theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfo[] toArray()
		{
			return (com.priravik.rate.ground.Entities.GroundPostalInfo[])theList.toArray(new com.priravik.rate.ground.Entities.GroundPostalInfo[0]);
		}
		/// <summary>
		/// Same result as toArray: each call builds a new array, and the array holds the stored
		/// entries themselves, not copies of them.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfo[] getArray()
		{
			return (com.priravik.rate.ground.Entities.GroundPostalInfo[])theList.toArray(new com.priravik.rate.ground.Entities.GroundPostalInfo[0]);
		}
		public virtual void  setArray(com.priravik.rate.ground.Entities.GroundPostalInfo[] value)
		{
			// The list is cleared first, so a null or empty array leaves the collection empty. The
			// existing list object is kept and refilled.
			theList.clear();
			if ((value != null) && (value.Length > 0))
			{
				for (int i = 0; i < value.Length; i++)
					theList.add(value[i]);
			}
		}
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfoCollection lookUpGroundPostalInfo(System.String countryCode, int postalCode)
		{
			// The result is a new collection holding the same entry objects, and it is empty when
			// nothing matches. Every entry is checked, so the cost grows with the list size.
			com.priravik.rate.ground.Entities.GroundPostalInfoCollection filteredList = new com.priravik.rate.ground.Entities.GroundPostalInfoCollection();
			java.util.Iterator iter = iterator();
			while (iter.hasNext())
			{
				com.priravik.rate.ground.Entities.GroundPostalInfo info = (com.priravik.rate.ground.Entities.GroundPostalInfo)iter.next();
				// Country codes are compared by exact, case-sensitive string equality, and postal
				// codes as integers.
				if (info.getCountryCode().Equals(countryCode) && info.getPostalCode() == postalCode)
				{
					filteredList.add(info);
				}
			}
			return filteredList;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
