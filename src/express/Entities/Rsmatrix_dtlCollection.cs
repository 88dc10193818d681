/*
 * Keeps Rsmatrix_dtl rows in a java.util.ArrayList and adds lookups by service code on top of
 * typed list access. The list is adopted and returned by reference, as in the other entity
 * collections. lookUpServiceCode gathers every row with a given code into a new collection, and
 * findByServiceCode stops at the first one.
 */
using com.priravik.rate.util;
using System;
using System.Collections;
namespace com.priravik.rate.express.Entities
{

[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
public class Rsmatrix_dtlCollection : java.io.Serializable
{
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public java.util.ArrayList theList;
	public Rsmatrix_dtlCollection()
	{
		theList = new java.util.ArrayList();
	}
	public Rsmatrix_dtlCollection(java.util.ArrayList value)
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
	public virtual java.util.ArrayList getRsmatrix_dtlList()
	{
		return theList;
	}
	public virtual void setRsmatrix_dtlList(java.util.ArrayList value)
	{
		theList = value;
	}
    public virtual void add(Rsmatrix_dtl value)
	{
		theList.add(value);
	}
    public virtual void add(int index, Rsmatrix_dtl value)
	{
		theList.add(index, value);
	}
    public virtual Rsmatrix_dtl get(int index)
	{
		return (Rsmatrix_dtl) theList.get(index);
	}
    public virtual void remove(int index)
	{
		theList.remove(index);
	}
	public virtual Rsmatrix_dtl[] toArray()
	{
		return (Rsmatrix_dtl[]) theList.toArray(new Rsmatrix_dtl[0]);
	}
	/// <summary>
	/// Scans the whole list in order and returns a new collection holding the same row objects, not
	/// copies. With codes [5, 7, 5], asking for 5 returns the first and third rows. A code with no
	/// match returns an empty collection, not null.
	/// </summary>
	public virtual Rsmatrix_dtlCollection lookUpServiceCode(int serviceCode)
	{
        //Create New Rsmatrix_dtlCollection Object to Return
        Rsmatrix_dtlCollection result = new Rsmatrix_dtlCollection();
		java.util.Iterator iter = iterator();
		while (iter.hasNext())
		{
			Rsmatrix_dtl dtl = (Rsmatrix_dtl) iter.next();
			//check condition
			if (dtl.getServiceCode() == serviceCode)
				//Add Object to the new collection object
				result.add(dtl);
		}
		return result;
	}
	/// <summary>
	/// Returns the first match in list order. With codes [5, 7, 5], asking for 5 gives the first
	/// row, and asking for 9 gives null, which callers must check.
	/// </summary>
	public virtual Rsmatrix_dtl findByServiceCode(int serviceCode)
	{
		java.util.Iterator iter = iterator();
		while (iter.hasNext())
		{
			Rsmatrix_dtl dtl = (Rsmatrix_dtl) iter.next();
			//check condition
			if (dtl.getServiceCode() == serviceCode)
			//Found Object
				return dtl;
		}
		return null;
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
        com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The copy shares theList, so filtering results and edits still see the same rows.
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
