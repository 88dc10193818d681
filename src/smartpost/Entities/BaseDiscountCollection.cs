/*
 * Wraps a java.util.ArrayList of BaseDiscount entries and adds two lookups by zone number, one of
 * them also bounded by a date range. Both lookups scan the whole list in order and compare zone
 * numbers as integers.
 */
namespace com.priravik.rate.smartpost.Entities
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class BaseDiscountCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		private const long serialVersionUID = 1L;
		
		public BaseDiscountCollection()
		{
			theList = new java.util.ArrayList();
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
		
		public virtual java.util.ArrayList getBaseDiscountList()
		{
			return theList;
		}
		
		public virtual void  setBaseDiscountList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(BaseDiscount value)
		{
			theList.add(value);
		}
		
		public virtual BaseDiscount get(int index)
		{
			return (BaseDiscount) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual BaseDiscount[] toArray()
		{
			return (BaseDiscount[]) theList.toArray(new BaseDiscount[0]);
		}
		
		// IDD 5.3 zone is now an integer
		public virtual BaseDiscountCollection filterByZoneNum(int zoneNum)
		{
			// Builds a new collection holding the same BaseDiscount objects whose zone equals
			// zoneNum, in list order; no match gives an empty collection, never null.
			BaseDiscountCollection bDC = new BaseDiscountCollection();
			for (int i = 0; i < theList.size(); i++)
			{
				BaseDiscount bD = (BaseDiscount) theList.get(i);
				if (bD.getZoneNum() != zoneNum)
					continue;
				bDC.add(bD);
			}
			return bDC;
		}

		public virtual BaseDiscount findByShipDateAndZoneNum(System.String shipDate, int zoneNum)
		{
			for (int i = 0; i < theList.size(); i++)
			{
				BaseDiscount bd = (BaseDiscount) theList.get(i);
				// Dates are compared as strings and both bounds are inclusive, so a ship date
				// equal to either bound matches; this orders dates correctly only when all share
				// one fixed-width, most-significant-first format. The first match in list order
				// wins.
				if ((com.ms.vjsharp.lang.StringImpl.compareTo(shipDate, bd.getStartDate()) >= 0 && com.ms.vjsharp.lang.StringImpl.compareTo(shipDate, bd.getEndDate()) <= 0) && zoneNum == bd.getZoneNum())
					return bd;
			}
			// Null means no entry covers the date for that zone.
			return null;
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
