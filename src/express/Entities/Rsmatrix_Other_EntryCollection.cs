/*
 * Holds Rsmatrix_Other_Entry objects in a java.util.ArrayList and gives typed access to them by
 * index. The wrapped list is shared, not copied. The constructor that takes a list,
 * setRsmatrix_Other_EntryList and getRsmatrix_Other_EntryList all work on the same live list
 * object, so edits made by callers of the getter change this collection.
 */
using com.priravik.rate.util;
using System;
using System.Collections;
namespace com.priravik.rate.express.Entities
{

[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
public class Rsmatrix_Other_EntryCollection : java.io.Serializable
{
	[com.ms.vjsharp.cor.JavaFlags(0)]
	public java.util.ArrayList theList;
	public Rsmatrix_Other_EntryCollection()
	{
		theList = new java.util.ArrayList();
	}
	public Rsmatrix_Other_EntryCollection(java.util.ArrayList value)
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
	public virtual java.util.ArrayList getRsmatrix_Other_EntryList()
	{
		return theList;
	}
	public virtual void setRsmatrix_Other_EntryList(java.util.ArrayList value)
	{
		theList = value;
	}
    public virtual void add(Rsmatrix_Other_Entry value)
	{
		theList.add(value);
	}
    public virtual void add(int index, Rsmatrix_Other_Entry value)
	{
		theList.add(index, value);
	}
    public virtual Rsmatrix_Other_Entry get(int index)
	{
		// The cast happens on read, so a foreign object inserted through the raw list fails only
		// when it is fetched.
		return (Rsmatrix_Other_Entry) theList.get(index);
	}
    public virtual void remove(int index)
	{
		theList.remove(index);
	}
	public virtual Rsmatrix_Other_Entry[] toArray()
	{
		// The zero-length array tells the list the element type, and it allocates a correctly
		// sized Rsmatrix_Other_Entry array for the result.
		return (Rsmatrix_Other_Entry[]) theList.toArray(new Rsmatrix_Other_Entry[0]);
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
        com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The shallow copy keeps the same theList as the original.
		return base.MemberwiseClone();
	}
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
