/*
 * Wraps a java.util.ArrayList of Surcharge_Fuel entries with typed add, get, remove and toArray
 * methods. The list field is public, and the list-taking constructor and setter adopt the caller's
 * list without copying, so changes made through either side are visible to both.
 */
namespace com.priravik.rate.express.Entities
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Surcharge_FuelCollection : java.io.Serializable
	{
		
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public Surcharge_FuelCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public Surcharge_FuelCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			// The cast to AbstractList is what exposes listIterator; the iterator starts before
			// index 0.
			return ((java.util.AbstractList) theList).listIterator();
		}
		
		public virtual int size()
		{
			return theList.size();
		}
		
		public virtual java.util.ArrayList getSurcharge_FuelList()
		{
			return theList;
		}
		
		public virtual void  setSurcharge_FuelList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(Surcharge_Fuel value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, Surcharge_Fuel value)
		{
			theList.add(index, value);
		}
		
		public virtual Surcharge_Fuel get(int index)
		{
			Surcharge_Fuel surchargeFuel;
			// An element of another type, added directly through the public list, makes this cast
			// throw.
			surchargeFuel = (Surcharge_Fuel) theList.get(index);
			return surchargeFuel;
		}
		
		public virtual void  remove(int index)
		{
			// Removes by position, so every later element shifts down one index.
			theList.remove(index);
		}
		
		public virtual Surcharge_Fuel[] toArray()
		{
			// Returns a new typed array sized to the list; an empty collection gives an empty
			// array.
			return (Surcharge_Fuel[]) theList.toArray(new Surcharge_Fuel[0]);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public  override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
