/*
 * Stores ZoneSegment_dtl entries in a public java.util.ArrayList with typed add, insert, get,
 * remove and array copy. GetEnumerator walks a snapshot array, which lets C# foreach iterate the
 * collection. The list passed to the constructor or setter is shared, not copied. Entries of
 * another type cause get, toArray and foreach to throw on the cast.
 */
using System;
using System.Collections;
using vjLang = com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{
public class ZoneSegment_dtlCollection : System.Object, java.io.Serializable
{
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public java.util.ArrayList theList;

    public ZoneSegment_dtlCollection()
    {
        theList = new java.util.ArrayList();
    }

    /// <summary>
    /// Shares value as the backing list. A null value makes the other members throw until a list is
    /// set.
    /// </summary>
    public ZoneSegment_dtlCollection(java.util.ArrayList value)
    {
        theList = value;
    }

    public virtual java.util.Iterator iterator(){return theList.listIterator();}

    public virtual int size()
    {
        return theList.size();
    }

    /// <summary> Returns the ZoneSegment_dtl.
    /// @return com.priravik.rate.express.Entities.theList;
    /// </summary>
    public virtual java.util.ArrayList getZoneSegment_dtlList(){return theList;}

    public virtual void  setZoneSegment_dtlList(java.util.ArrayList value)
    {
        theList = value;
    }

    public virtual void  add(ZoneSegment_dtl value)
    {
        theList.add(value);
    }

    public virtual void  add(int index, ZoneSegment_dtl value)
    {
        theList.add(index, value);
    }

	public virtual ZoneSegment_dtl get(int index)
    {
        return (ZoneSegment_dtl)(theList.get(index));
    }
    /// <summary>
    /// Enumerates a fresh array copy. Adds and removes made during a foreach neither appear in nor
    /// break the running loop.
    /// </summary>
    public virtual System.Collections.IEnumerator GetEnumerator()
    {
        return toArray().GetEnumerator();
    }

    public virtual void  remove(int index)
    {
        theList.remove(index);
    }
    /// <summary>
    /// The empty typed array passed in fixes the element type, and ArrayList allocates a correctly
    /// sized new array.
    /// </summary>
    public virtual ZoneSegment_dtl[] toArray()
    {
        return (ZoneSegment_dtl[])theList.toArray(new ZoneSegment_dtl[0]);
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
