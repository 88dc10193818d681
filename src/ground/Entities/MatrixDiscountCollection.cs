/*
 * Holds MatrixDiscount entries in a java.util.ArrayList and offers typed list access, array import
 * and export, and a filter by account, service, country and zone. The filter returns a new
 * collection holding the same entry objects, so changing a match also changes the entry here.
 * setArray replaces the whole contents. getArray and toArray build a fresh array on each call.
 */
namespace com.priravik.rate.ground.Entities
{
	using System;
	using java.io;
	using java.util;
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class MatrixDiscountCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList = null;

		private const long serialVersionUID = 1L;

		public MatrixDiscountCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public virtual java.util.Iterator iterator()
		{
			return ((java.util.AbstractList)this.theList).listIterator();
		}

		public virtual int size()
		{
			return this.theList.size();
		}

		public virtual java.util.ArrayList getMatrixDiscountList()
		{
			return this.theList;
		}

		public virtual void setMatrixDiscountList(java.util.ArrayList value)
		{
			this.theList = value;
		}

		public virtual void add(com.priravik.rate.ground.Entities.MatrixDiscount value)
		{
			this.theList.add(value);
		}

		public virtual com.priravik.rate.ground.Entities.MatrixDiscount get(int index)
		{
			return (com.priravik.rate.ground.Entities.MatrixDiscount)this.theList.get(index);
		}

		public virtual void remove(int index)
		{
			this.theList.remove(index);
		}

		public virtual com.priravik.rate.ground.Entities.MatrixDiscount[] toArray()
		{
			return (com.priravik.rate.ground.Entities.MatrixDiscount[])this.theList.toArray(new com.priravik.rate.ground.Entities.MatrixDiscount
				[0]);
		}

		public virtual com.priravik.rate.ground.Entities.MatrixDiscount[] getArray()
		{
			// Gives the same result as toArray.
			return (com.priravik.rate.ground.Entities.MatrixDiscount[])this.theList.toArray(new com.priravik.rate.ground.Entities.MatrixDiscount
				[0]);
		}

		public virtual void setArray(com.priravik.rate.ground.Entities.MatrixDiscount[] value)
		{
			// Clearing first makes setArray a full replacement; a null or empty array leaves the
			// collection empty rather than unchanged.
			this.theList.clear();
			if (value != null && value.Length > 0)
			{
				for (int i = 0; i < value.Length; i++)
					this.theList.add(value[i]);
			}
		}

		public virtual com.priravik.rate.ground.Entities.MatrixDiscountCollection lookUpMatrixDiscount(string
			 accountNumber, int serviceCode, string countryCode, int zoneNum)
		{
			// An entry is kept only if all four keys match: account number and country code by
			// string Equals, service code and zone number by value. For example, with keys (acct,
			// 2, "US", 5) an entry for zone 6 is skipped. With no match the result is an empty
			// collection, never null.
			com.priravik.rate.ground.Entities.MatrixDiscountCollection discounts = new com.priravik.rate.ground.Entities.MatrixDiscountCollection
				();
			java.util.Iterator matches = this.iterator();
			for (; matches.hasNext(); )
			{
				com.priravik.rate.ground.Entities.MatrixDiscount discount = (com.priravik.rate.ground.Entities.MatrixDiscount
					)matches.next();
				if (discount.getAccountNumber().Equals(accountNumber
					) && discount.getServiceCode() == serviceCode && discount
					.getCountryCode().Equals(countryCode) && discount.getZoneNum() == zoneNum
					)
					discounts.add(discount);
			}
			return discounts;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
