/*
 * Holds GroundCustomerProfile objects in a public java.util.ArrayList, with typed get, add and
 * remove, and array conversion in both directions. lookUpGroundCustomerProfile scans every entry
 * and copies those whose account number and ship country code both equal the arguments into a new
 * collection. The setter replaces the backing list, while setArray refills the existing list in
 * place.
 */
using System;
using System.Collections;
using VJLANG = com.ms.vjsharp.lang;

namespace com.priravik.rate.ground.Entities
{
public class GroundCustomerProfileCollection : System.Object, java.io.Serializable
{
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public java.util.ArrayList theList;
    const long serialVersionUID = 1L;

    public GroundCustomerProfileCollection()
	{
        theList = new java.util.ArrayList(); 
	}

	public virtual java.util.Iterator iterator(){return theList.listIterator();}

    public virtual int size()
    {
        return theList.size(); 
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers can change the collection through it.
    /// </summary>
    public virtual java.util.ArrayList getGroundCustomerProfileList()
    {
        return theList;
    }

    public virtual void  setGroundCustomerProfileList(java.util.ArrayList value)
    {
        theList = value;
    }

    public virtual void  add(GroundCustomerProfile value)
    {
        theList.add(value);
    }

	public virtual GroundCustomerProfile get(int index)
	{
        return (GroundCustomerProfile)(theList.get(index));
    }

    public virtual void  remove(int index)
    {
        theList.remove(index);
    }

    public virtual GroundCustomerProfile[] toArray()
    {
        return (GroundCustomerProfile[])theList.toArray(new GroundCustomerProfile[0]);
    }

	/// <summary>
	/// Same result as toArray: a new array on each call.
	/// </summary>
	public virtual GroundCustomerProfile[] getArray()
	{
        return (GroundCustomerProfile[])theList.toArray(new GroundCustomerProfile[0]);
    }

	/// <summary>
	/// Clears first, so a null or empty array leaves the collection empty. Otherwise elements are
	/// added in array order. The same list object is kept, so references obtained earlier from
	/// getGroundCustomerProfileList see the new contents.
	/// </summary>
	public virtual void  setArray(GroundCustomerProfile[] value)
	{
        theList.clear();
        if (value != null && value.Length > 0)
        {
            for (int i = 0; i < value.Length; i++)
            {
                theList.add(value[i]);
            }
        }
	}

    /// <summary> Returns the Collection with GroundCustomerProfile objects, only if account_number
    /// and ship_cntry_code values of the objects in empty collection match the one passed to this
    /// function. This method is used by GroundRatingLogic to look up GroundCustomerProfile.
    /// 
    /// </summary>
    /// <param name="accountNumber">-  Account Number
    /// </param>
    /// <param name="shipCountryCode">- ship country code
    /// </param>
    /// <returns> GroundCustomerProfileCollection   - Collection with GroundCustomerProfile objects.
    /// </returns>
    public virtual GroundCustomerProfileCollection lookUpGroundCustomerProfile(System.String accountNumber, System.String shipCountryCode)
    {
        // Matching profiles are added as the same objects, not copies, in list order. With no
        // match the result is an empty collection, never null.
        GroundCustomerProfileCollection retColl = new GroundCustomerProfileCollection();
        java.util.Iterator itr = iterator();

        while (itr.hasNext())
        {
            // Every element must be a GroundCustomerProfile, or this cast throws.
            GroundCustomerProfile g = (GroundCustomerProfile)itr.next();
            if (VJLANG.StringImpl.equals(g.getAccountNumber(), accountNumber) && VJLANG.StringImpl.equals(g.getShipCountryCode(), shipCountryCode))
            {
                retColl.add(g);
            }
        }
        return retColl;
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
