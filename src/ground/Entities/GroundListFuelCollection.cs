/*
 * Typed wrapper over a raw ArrayList of GroundListFuel items that always starts empty. add, get
 * and toArray cast to that type, and the public theList can also be used or replaced directly.
 */
namespace com.priravik.rate.ground.Entities
{

using Serializable = java.io.Serializable;
using ArrayList = java.util.ArrayList;
using Iterator = java.util.Iterator;

public class GroundListFuelCollection : Serializable
{
	/// <summary>
	/// Field theList </summary>
	public ArrayList theList;

	/// <summary>
	/// Field serialVersionUID </summary>
	private const long serialVersionUID = 1;

	public GroundListFuelCollection()
	{
		theList = new ArrayList();
	}//Constructor

	public virtual Iterator iterator()
	{
		return (Iterator) theList.listIterator();
	}//End iterator

	public virtual int size()
	{
		return theList.size();
	}//End size

	/// <summary>
	/// Returns the live list, so changes made through it show up in size, get and the iterator.
	/// </summary>
	public virtual ArrayList getGroundListFuelList()
	{
		return theList;
	}//getGroundListFuelList

	/// <summary>
	/// Replaces the backing list with the caller's instance, without copying it.
	/// </summary>
	public virtual void setGroundListFuelList(ArrayList value)
	{
		theList = value;
	}//setGroundListFuelList

	public virtual void add(GroundListFuel value)
	{
		theList.add(value);
	}// End add

	public virtual GroundListFuel get(int index)
	{
		return (GroundListFuel)theList.get(index);
	}//End get

	public virtual void remove(int index)
	{
		theList.remove(index);
	}//End remove

	public virtual GroundListFuel[] toArray()
	{
		// The zero-length array only supplies the element type. The result holds every item in
		// list order.
		return (GroundListFuel[]) theList.toArray(new GroundListFuel[0]);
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
