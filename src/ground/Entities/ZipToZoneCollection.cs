/*
 * Wraps a java.util.ArrayList of ZipToZone rows and exposes it as a list, an array or an iterator.
 * lookUpDomZone picks the first row whose origin zip matches and whose inclusive low-to-high
 * destination range contains the destination zip. theList is public, and setZipToZoneList stores
 * the caller's list by reference, so outside changes to that list show through here.
 */
using System;
using System.Collections;

namespace com.priravik.rate.ground.Entities
{
	public class ZipToZoneCollection : java.io.Serializable
	{
		private const long serialVersionUID = 1L;

		public java.util.ArrayList theList;

		
		public ZipToZoneCollection()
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
		
		public virtual ZipToZone[] getArray()
		{
			// Passing a zero-length typed array makes toArray return a new ZipToZone array sized
			// to the list.
			return (ZipToZone[]) theList.toArray(new ZipToZone[0]);
		}
		
		public virtual void setArray(ZipToZone[] value)
		{
			// The list is cleared first, so a null or empty argument leaves the collection empty.
			theList.clear();
			if (value != null && value.Length > 0)
			{
				for (int i = 0; i < value.Length; i++)
				{
					theList.add(value[i]);
				}
			}
		}
		
		public virtual ZipToZone[] toArray()
		{
			return (ZipToZone[]) theList.toArray(new ZipToZone[0]);
		}
		
		public virtual java.util.ArrayList getZipToZoneList()
		{
			return theList;
		}
		
		public virtual void setZipToZoneList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void add(ZipToZone value)
		{
			theList.add(value);
		}
		
		public virtual ZipToZone get(int index)
		{
			return (ZipToZone) theList.get(index);
		}
		
		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		/// <summary>
		/// Returns a collection with at most one row, the first match in list order, or an empty
		/// one when no row matches. For example, origin 750 with destination 752 matches a row with
		/// origin 750, low 700 and high 799.
		/// </summary>
		public virtual ZipToZoneCollection lookUpDomZone(int originZip, int dest_zip)
		{
			ZipToZoneCollection result = new ZipToZoneCollection();
			java.util.Iterator iter = iterator();
			while (iter.hasNext())
			{
				ZipToZone zipToZone = (ZipToZone) iter.next();
				if (originZip == zipToZone.getOriginZip() && dest_zip >= zipToZone.getDestZipLow() && dest_zip <= zipToZone.getDestZipHigh())
				{
					result.add(zipToZone);
					break;
				}
			}
			return result;
		}
	}
}
