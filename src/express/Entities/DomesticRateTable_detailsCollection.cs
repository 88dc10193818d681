/*
 * Keeps DomesticRateTable_details rows in a java.util.ArrayList behind typed add, insert, get,
 * remove and array methods. The list is public and can be replaced through the setter or the list
 * constructor, and in both cases it is shared, not copied. Indexed calls follow ArrayList bounds
 * rules, so a bad index throws.
 */
using System;
using System.Collections;
using vjLang = com.ms.vjsharp.lang;

namespace com.priravik.rate.express.Entities
{

public class DomesticRateTable_detailsCollection : System.Object, java.io.Serializable
{
    /// <summary>
    /// Holds the rows. Callers that reach it directly bypass the typed add methods, and a
    /// non-details element then makes get and toArray fail.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public java.util.ArrayList theList;

    public DomesticRateTable_detailsCollection()
    {
        theList = new java.util.ArrayList();
    }

    /// <summary>
    /// Adopts value as the backing list without copying. Later changes made through either
    /// reference are seen by both.
    /// </summary>
    public DomesticRateTable_detailsCollection(java.util.ArrayList value)
    {
        theList = value;
    }

	/// <summary>
	/// Iterates the live list from the start, so changes made while iterating follow java.util
	/// iterator rules.
	/// </summary>
	public virtual java.util.Iterator iterator(){return theList.listIterator();}

    public virtual int size()
    {
        return theList.size();
    }

    public virtual java.util.ArrayList getDomesticRateTable_detailsList(){return theList;}

    public virtual void  setDomesticRateTable_detailsList(java.util.ArrayList value)
    {
        theList = value;
    }

    public virtual void  add(DomesticRateTable_details value)
    {
        theList.add(value);
    }

    public virtual void  add(int index, DomesticRateTable_details value)
    {
        theList.add(index, value);
    }

	public virtual DomesticRateTable_details get(int index)
    {
        return (DomesticRateTable_details)(theList.get(index));
    }

    public virtual void  remove(int index)
    {
        theList.remove(index);
    }

    /// <summary>
    /// Each call builds a new array sized to the current count. Changes to the array do not reach
    /// the list.
    /// </summary>
    public virtual DomesticRateTable_details[] toArray()
    {
        return (DomesticRateTable_details[])theList.toArray(new DomesticRateTable_details[0]);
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
