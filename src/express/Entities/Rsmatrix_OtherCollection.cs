/*
 * Typed wrapper over a raw ArrayList of Rsmatrix_Other items. add, get and toArray cast to and
 * from that type, while the public theList can still be read or replaced directly.
 */
namespace com.priravik.rate.express.Entities
{

using ArrayList = java.util.ArrayList;
using Iterator = java.util.Iterator;
using Serializable = java.io.Serializable;

public class Rsmatrix_OtherCollection : Serializable
{
	/// <summary>
	/// Field theList </summary>
	public ArrayList theList;
	public Rsmatrix_OtherCollection()
	{
		theList = new ArrayList();
	}

	/// <summary>
	/// Keeps the caller's list itself, not a copy, so later changes made through either reference
	/// are seen by both.
	/// </summary>
	public Rsmatrix_OtherCollection(ArrayList value)
	{
		theList = value;
	}

	public virtual Iterator iterator()
	{
		return (Iterator) theList.listIterator();
	}//End iterator

	public virtual int size()
	{
		return theList.size();
	}//End size

	public virtual ArrayList getRsmatrix_OtherList()
	{
		return theList;
	}
	public virtual void setRsmatrix_OtherList(ArrayList value)
	{
		theList = value;
	}

	public virtual void add(Rsmatrix_Other value)
	{
		theList.add(value);
	}// End add

	public virtual void add(int index, Rsmatrix_Other value)
	{
		// Inserts at the given position and shifts later items up by one.
		theList.add(index, value);
	}//End add

	public virtual Rsmatrix_Other get(int index)
	{
		// This cast fails if anything other than an Rsmatrix_Other was put into theList directly.
		return (Rsmatrix_Other)theList.get(index);
	}//End get
	
	public virtual void remove(int index)
	{
		theList.remove(index);
	}//End remove

	public virtual Rsmatrix_Other[] toArray()
	{
		// The zero-length array only supplies the element type. The result holds every item in
		// list order.
		return (Rsmatrix_Other[]) theList.toArray(new Rsmatrix_Other[0]);
	}//End toArray

	public object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}

	public override string ToString()
	{
		return base.ToString();
	}
}
}
