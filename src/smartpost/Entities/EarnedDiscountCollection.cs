/*
 * Collects smartpost EarnedDiscount objects in a java.util.ArrayList, with typed append, get,
 * remove and array conversion. Unlike the other collections here, it has only the empty
 * constructor and no indexed insert, so a prepared list can only be put in through
 * setEarnedDiscountList or the public field.
 */
using System;
using java.util;
using com.priravik.rate.smartpost.Entities;
using java.lang;
using com.ms.vjsharp.util;
using System.Collections;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.Entities
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class EarnedDiscountCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		/// <summary>
		/// Fixed serialization version number for the java.io.Serializable contract.
		/// </summary>
		private const long serialVersionUID = 1L;

		public EarnedDiscountCollection()
		{
			theList = new java.util.ArrayList();
		}

		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}

		public virtual int size()
		{
			return theList.size();
		}

		public virtual java.util.ArrayList getEarnedDiscountList()
		{
			return theList;
		}

		public virtual void setEarnedDiscountList(java.util.ArrayList value)
		{
			theList = value;
		}

		public virtual void add(EarnedDiscount value)
		{
			theList.add(value);
		}

		public virtual EarnedDiscount get(int index)
		{
			return (EarnedDiscount)theList.get(index);
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		public virtual EarnedDiscount[] toArray()
		{
			return (EarnedDiscount[])theList.toArray(new EarnedDiscount[0]);
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Shallow copy: the clone shares theList with the original, so changes to one list
			// show in both.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
