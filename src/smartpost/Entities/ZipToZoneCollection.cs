/*
 * Keeps a list of ZipToZone entries and finds the entry for a given postal type, origin ZIP and
 * destination ZIP.
 */
using System;

namespace com.priravik.rate.smartpost.Entities
{
    public class ZipToZoneCollection:java.io.Serializable	
	{
        public java.util.ArrayList theList;

        //This is required, apparently, by Eclipse and Java standards
		private const long serialVersionUID = 1L;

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
		
		public virtual java.util.ArrayList getZipToZoneList()
		{
			return theList;
		}
		
		public virtual void  setZipToZoneList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(ZipToZone value)
		{
			theList.add(value);
		}
		
		public virtual ZipToZone get(int index)
		{
			return (ZipToZone) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual ZipToZone[] toArray()
		{
			return (ZipToZone[]) theList.toArray(new ZipToZone[0]);
		}

        /// <summary>
        /// Scans in list order and returns the first entry whose type and origin ZIP match and
        /// whose destination range, inclusive at both ends, holds destinationZip. It returns null
        /// when no entry matches. With a range of 10000 to 10999, 10999 matches and 11000 does not,
        /// and when ranges overlap the earlier entry wins.
        /// </summary>
        public virtual ZipToZone findZone(System.String postalType, int originZip, int destinationZip)
		    {
			    for (int i = 0; i < theList.size(); i++)
			    {
			  	    ZipToZone item = (ZipToZone) theList.get(i);
				    if (postalType == item.getType() && originZip == item.getOriginZip() && destinationZip >= item.getDestinationZipLow() && destinationZip <= item.getDestinationZipHigh())
				    return item;
			    }
			    return null;
		    }
	}
}
