/*
 * Wraps a java.util.ArrayList of ZoneSegment objects and gives typed add, get, remove and array
 * conversion over it. The list-taking constructor and setZoneSegmentList both store the caller's
 * list itself, and getZoneSegmentList hands that same list back, so a change made on either side
 * shows on the other.
 */
using System;
namespace com.priravik.rate.express.Entities
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ZoneSegmentCollection : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public java.util.ArrayList theList;
		
		public ZoneSegmentCollection()
		{
			theList = new java.util.ArrayList();
		} //void ZoneSegmentCollection()
		
		public ZoneSegmentCollection(java.util.ArrayList value)
		{
			theList = value;
		} //void ZoneSegmentCollection(java.util.ArrayList value)
		
		public virtual java.util.Iterator iterator()
		{
			// ArrayList derives from AbstractList, so this cast holds; the iterator walks the
			// elements in index order.
			return ((java.util.AbstractList) theList).listIterator();
		} //java.util.Iterator iterator()
		
		public virtual int size()
		{
			return theList.size();
		} //int size()
		
		public virtual java.util.ArrayList getZoneSegmentList()
		{
			return theList;
		} //java.util.ArrayList getZoneSegmentList()
		
		public virtual void  setZoneSegmentList(java.util.ArrayList value)
		{
			theList = value;
		} //void setZoneSegmentList(java.util.ArrayList value)
		
		public virtual void  add(ZoneSegment value)
		{
			theList.add(value);
		} //void add(ZoneSegment value)
		
		public virtual void  add(int index, ZoneSegment value)
		{
			// Inserts at index and shifts every later element up by one; an index equal to size()
			// appends.
			theList.add(index, value);
		} //void add(int index, ZoneSegment value)
		
		public virtual ZoneSegment  get(int index)
		{
			return (ZoneSegment) theList.get(index);
		} //ZoneSegment get(int index)
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		} //void remove(int index)
		
		public virtual ZoneSegment[]  toArray()
		{
            // Given a zero-length argument, the list allocates a ZoneSegment array of exactly
            // size() elements, so an empty collection gives an empty array.
            return (ZoneSegment[])theList.toArray(new ZoneSegment[0]);
		} //ZoneSegment[] toArray()
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy: the clone and the original share the same theList.
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
	} //End of class definition 'ZoneSegmentCollection'
} //End of package definition 'com.priravik.rate.express.Entities'
