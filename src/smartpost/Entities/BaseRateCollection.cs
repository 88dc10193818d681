/*
 * Holds BaseRate rows in a public java.util.ArrayList and adds findBaseRate, a linear search for
 * the first row in force on a ship date whose zone, weight and unit code match. The other members
 * cast on get and toArray and pass size, iterator and remove through to the list.
 */
using System;

namespace com.priravik.rate.smartpost.Entities
{
	using com.priravik.rate.util;
	using java.io;
	public class BaseRateCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;
		private const long serialVersionUID = 1L;

		public BaseRateCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}

		public virtual int size()
		{
			return theList.size();
		}

		public virtual java.util.ArrayList getBaseRateList()
		{
			return theList;
		}

		public virtual void  setBaseRateList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void  add(com.priravik.rate.smartpost.Entities.BaseRate value)
		{
			theList.add(value);
		}

		public virtual com.priravik.rate.smartpost.Entities.BaseRate get(int index)
		{
			return (com.priravik.rate.smartpost.Entities.BaseRate) theList.get(index);
		}

		public virtual void  remove(int index)
		{
			theList.remove(index);
		}

		public virtual com.priravik.rate.smartpost.Entities.BaseRate[] toArray()
		{
			return (com.priravik.rate.smartpost.Entities.BaseRate[]) theList.toArray(new com.priravik.rate.smartpost.Entities.BaseRate[0]);
		}

		/// <summary>
		/// A row qualifies when shipDate lies between its start and end dates inclusive, compared
		/// character by character as strings. All dates must therefore share one fixed-width format
		/// in which text order is date order. Only zone, weight and unit code are compared besides
		/// the date, and the first qualifying row wins, so an earlier row shadows later duplicates.
		/// Weight must match exactly, so weight 5 finds no row stored as 6.
		/// </summary>
		public virtual com.priravik.rate.smartpost.Entities.BaseRate findBaseRate(int rateTable, System.String originCountry, System.String destCountry, int zoneNum, char uomCode, long weight, System.String shipDate)
		{
			for (int i = 0; i < theList.size(); i++)
			{
				com.priravik.rate.smartpost.Entities.BaseRate currentRate = (com.priravik.rate.smartpost.Entities.BaseRate) theList.get(i);
				if (com.ms.vjsharp.lang.StringImpl.compareTo(shipDate, currentRate.getStartDate()) >= 0 && com.ms.vjsharp.lang.StringImpl.compareTo(shipDate, currentRate.getEndDate()) <= 0)
				{
					if ((zoneNum == currentRate.getZoneNum()) && (weight == currentRate.getWeight()) && (uomCode == currentRate.getUnitOfMeasure()))
					{
						return currentRate;
					}
				}
			}
			//no match is a valid condition, so return null
			return null;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
