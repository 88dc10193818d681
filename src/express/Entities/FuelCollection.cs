/*
 * Wraps a java.util.ArrayList of Fuel objects behind typed methods, each delegating straight to
 * theList, so callers add, fetch, remove and export Fuel entries without casting.
 */
namespace com.priravik.rate.express.Entities {
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;java/io/Serializable;")]
	public class FuelCollection : java.io.Serializable
	{
		/// <summary>
		/// This one list object is exposed here, returned by getFuelList and replaced by
		/// setFuelList or the list constructor, so a change made through any of them is seen by
		/// all.
		/// </summary>
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public FuelCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public FuelCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getFuelList()
		{
			return theList;
		}
		
		public virtual void  setFuelList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(Fuel value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, Fuel value)
		{
			theList.add(index, value);
		}
		
		public virtual Fuel get(int index)
		{
			return (Fuel) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual Fuel[] toArray()
		{
			// Passing a zero-length array makes toArray allocate a new Fuel array sized to the
			// list.
			return (Fuel[]) theList.toArray(new Fuel[0]);
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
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
