/*
 * Wraps a java.util.ArrayList of InternationalZipToZone entries with typed add, get, remove and
 * array conversions, and adds a range lookup for the row matching a country pair and origin and
 * destination zip numbers. The list sits in the public theList field and its getter hands it out
 * directly, so outside changes to that list change this collection too.
 * setInternationalZipToZoneList stores the caller's list reference instead of copying its entries.
 */
using System;
using System.Collections;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.ground.Entities
{
	/// <summary> A list of InternationalZipToZone entries.
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfacesAttribute("1;java/io/Serializable;")]
	public class InternationalZipToZoneCollection:java.io.Serializable
	{
		public java.util.ArrayList theList;
		
		private const long serialVersionUID = 1L;
		
		public InternationalZipToZoneCollection()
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
		
		public virtual java.util.ArrayList getInternationalZipToZoneList()
		{
			return theList;
		}
		
		public virtual void  setInternationalZipToZoneList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(InternationalZipToZone value)
		{
			theList.add(value);
		}
		
		public virtual InternationalZipToZone get(int index)
		{
			return (InternationalZipToZone) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		/// <summary> Returns an array of an InternationalZipToZone.</summary>
		public virtual InternationalZipToZone[] toArray()
		{
			// Passing a zero-length typed array makes toArray allocate a correctly typed array of
			// the right size, which is why the cast succeeds; an empty list gives an empty array.
			return (InternationalZipToZone[]) theList.toArray(new InternationalZipToZone[0]);
		}
		
		/// <summary> Returns an array of an InternationalZipToZone.</summary>
		public virtual InternationalZipToZone[] getArray()
		{
			return (InternationalZipToZone[]) theList.toArray(new InternationalZipToZone[0]);
		}
		
		public virtual void  setArray(InternationalZipToZone[] value)
		{
			// The list is cleared first, so a null or empty argument leaves the collection empty
			// rather than unchanged.
			theList.clear();
			if (value != null && value.Length > 0)
			{
				for (int i = 0; i < value.Length; i++)
					theList.add(value[i]);
			}
             
		}
		
		public virtual InternationalZipToZoneCollection lookUpIntlZone(System.String originCountryCode, System.String destinationCountryCode, int orig_zip, int dest_zip)
		{
			InternationalZipToZoneCollection results = new InternationalZipToZoneCollection();
			java.util.Iterator tablelist = iterator();
			while (tablelist.hasNext())
			{
				InternationalZipToZone currZone = (InternationalZipToZone) tablelist.next();
				// Both zip ranges are inclusive at each end and the country codes must match
				// exactly; for example origin 500 matches a row with low 100 and high 500. The
				// loop stops at the first match, so the result holds at most one entry, taken in
				// list order, and is empty when nothing matches.
				if (originCountryCode.Equals(currZone.getOriginCountryCode()) && destinationCountryCode.Equals(currZone.getDestinationCountryCode()) && orig_zip >= currZone.getOriginZipLow() && orig_zip <= currZone.getOriginZipHigh() && dest_zip >= currZone.getDestZipLow() && dest_zip <= currZone.getDestZipHigh())
				{
					results.add(currZone);
					break;
				}
			}
			return results;
		}
        
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
        
      public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
