/*
 * Holds Fuel records in a public java.util.ArrayList with typed accessors. findByShipDate picks
 * the record whose start-to-end range contains a given ship date. The backing list can be replaced
 * through setFuelList and is then shared with the caller.
 */
using System;
using System.Collections;
using VJLANG = com.ms.vjsharp.lang;

namespace com.priravik.rate.smartpost.Entities
{
public class FuelCollection : System.Object, java.io.Serializable
{
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public java.util.ArrayList theList;
    const long serialVersionUID = 1L;

    public FuelCollection()
	{
        theList = new java.util.ArrayList();
	}

	public virtual java.util.Iterator iterator(){return theList.listIterator();}

    public virtual int size()
    {
        return theList.size();
    }

    public virtual java.util.ArrayList getFuelList()
    {
        return theList;
    }

    /// <summary>
    /// Shares the given list without copying, and later lookups scan it.
    /// </summary>
    public virtual void  setFuelList(java.util.ArrayList value)
    {
        theList = value;
    }

    public virtual void  add(Fuel value)
    {
        theList.add(value);
    }

	public virtual Fuel get(int index)
    {
        return (Fuel)(theList.get(index));
    }

    public virtual void  remove(int index)
    {
        theList.remove(index);
    }

    public virtual Fuel[] toArray()
    {
        return (Fuel[])theList.toArray(new Fuel[0]);
    }

    /// <summary>
    /// Scans in list order and returns the first record with startDate &lt;= shipDate &lt;=
    /// endDate, both ends inclusive. With overlapping ranges, the earliest record in the list wins,
    /// and when nothing covers the date the result is null. The comparison is textual, so all dates
    /// must use one format that sorts correctly as text.
    /// </summary>
    public virtual Fuel findByShipDate(String shipDate)
    {
        for (int i = 0; i < theList.size(); i++)
        {
            Fuel fuel = (Fuel)theList.get(i);
            if (VJLANG.StringImpl.compareTo(shipDate, fuel.getStartDate()) >= 0 && VJLANG.StringImpl.compareTo(shipDate, fuel.getEndDate()) <= 0)
                return fuel;
        }

        return null;
    }

	[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}
}
}
