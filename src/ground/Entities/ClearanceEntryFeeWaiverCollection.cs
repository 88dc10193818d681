namespace com.priravik.rate.ground.Entities;

using System;

/// <summary>
/// Utility class for ClearanceEntryFeeWaiver List
/// </summary>
public class ClearanceEntryFeeWaiverCollection : java.io.Serializable
{
	/// <summary>
	/// Starts empty; a later setClearanceEntryFeeWaiverList call can replace the list with another
	/// one, including null.
	/// </summary>
	public ClearanceEntryFeeWaiverCollection()
	{
		theList = new java.util.ArrayList();
	}

	public virtual java.util.Iterator iterator()
	{
		return theList.listIterator();
	}

	public virtual int size()
	{
		return theList.size();
	}

	/// <summary>
	/// Returns the live list, so changes the caller makes show up in this collection.
	/// </summary>
	public virtual java.util.ArrayList getClearanceEntryFeeWaiverList()
	{
		return theList;
	}

	public virtual void setClearanceEntryFeeWaiverList(java.util.ArrayList value)
	{
		theList = value;
	}

	public virtual void add(ClearanceEntryFeeWaiver value)
	{
		theList.add(value);
	}

	public virtual ClearanceEntryFeeWaiver get(int index)
	{
		return (ClearanceEntryFeeWaiver) theList.get(index);
	}

	public virtual void remove(int index)
	{
		theList.remove(index);
	}

	public virtual ClearanceEntryFeeWaiver[] toArray()
	{
		return (ClearanceEntryFeeWaiver[]) theList.toArray(new ClearanceEntryFeeWaiver[this.size()]);
	}

	public virtual ClearanceEntryFeeWaiver[] getArray()
	{
		return (ClearanceEntryFeeWaiver[]) theList.toArray(new ClearanceEntryFeeWaiver[this.size()]);
	}

	/// <summary>
	/// Always clears first, so passing null or an empty array leaves the collection empty.
	/// </summary>
	public virtual void setArray(ClearanceEntryFeeWaiver[] value)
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

	/// <summary>
	/// Gets the Applicable Clearance entry Fee for the given details
	/// @param accountNumber The account number of the shipper
	/// @param originCountry The Country code of the from location country code
	/// @param destCountry The Country code of the to location country code
	/// @param ship_date The Ship date of the package
	/// </summary>
	public virtual ClearanceEntryFeeWaiverCollection lookUpClearanceEntryFeeWaiver(string accountNumber, string originCountry, string destCountry, long ship_date)
	{
		// The result is a new collection holding the same waiver objects, and it is empty when
		// nothing matches.
		ClearanceEntryFeeWaiverCollection TargetList = new ClearanceEntryFeeWaiverCollection();
		java.util.Iterator ClearanceEntryFeeWaiverIterator = this.iterator();
		while (ClearanceEntryFeeWaiverIterator.hasNext())
		{
			ClearanceEntryFeeWaiver clearanceEntryFeeWaiver = (ClearanceEntryFeeWaiver) ClearanceEntryFeeWaiverIterator.next();
			// Account, origin and destination must match exactly and case-sensitively, and both
			// date bounds are inclusive. A null accountNumber, originCountry or destCountry throws
			// here, but only when the list has at least one entry.
			if (accountNumber.Equals(clearanceEntryFeeWaiver.getAccountNumber()) && originCountry.Equals(clearanceEntryFeeWaiver.getOriginCountry()) && destCountry.Equals(clearanceEntryFeeWaiver.getDestCountry()) && ship_date >= clearanceEntryFeeWaiver.getEffectiveDate() && ship_date <= clearanceEntryFeeWaiver.getExpirationDate())
			{
				TargetList.add(clearanceEntryFeeWaiver);
			}
		}
		return TargetList;
	}

	public java.util.ArrayList theList;

	private const long serialVersionUID = 1L;
}
