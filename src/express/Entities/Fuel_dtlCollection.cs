/*
 * Wraps a java.util.ArrayList of Fuel_dtl records with typed add, get, remove and array access,
 * plus a lookup by origin country and fuel type.
 */
using System;
using java.util;
using java.io;
using java.lang;

namespace com.priravik.rate.express.Entities{


	public class Fuel_dtlCollection : java.io.Serializable
	{
		/// <summary>
		/// Scans in list order and returns the first entry whose origin country matches ignoring
		/// case and whose fuel type equals transType exactly; returns null when none match.
		/// </summary>
		public virtual Fuel_dtl getFuelDetail(System.String originCountry, char transType)
		{
			Iterator itr = theList.iterator();
			while(itr.hasNext())
			{
				Fuel_dtl fuelDetail = (Fuel_dtl) itr.next();
				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(fuelDetail.getOriginCountry(), originCountry) && fuelDetail.getFuelType() == transType)
					return fuelDetail;
			}
			return null;
		}

		public ArrayList theList;
		public Fuel_dtlCollection()
		{
			theList = new ArrayList();
		}
		/// <summary>
		/// Adopts the given list without copying, so changes made through either reference are
		/// shared.
		/// </summary>
		public Fuel_dtlCollection(ArrayList value)
		{
			theList = value;
		}
		
		public virtual Iterator iterator()
		{
			// The list iterator runs over the backing list, so removals through it change this
			// collection.
			return theList.listIterator();
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual ArrayList getFuel_dtlList()
		{
			return theList;
		}
		
		public virtual void  setFuel_dtlList(ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(Fuel_dtl value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, Fuel_dtl value)
		{
			theList.add(index, value);
		}
		
		public virtual Fuel_dtl get(int index)
		{
			return (Fuel_dtl) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual Fuel_dtl[] toArray()
		{
			return (Fuel_dtl[]) theList.toArray(new Fuel_dtl[0]);
		}
	}
}
