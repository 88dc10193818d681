/*
 * Holds RSPostalService_dtl entries in an ArrayList and forwards the list operations to it,
 * casting items back to RSPostalService_dtl when they are read.
 */
using System;
namespace com.priravik.rate.express.Entities{
	public class RSPostalService_dtlCollection : System.Object, java.io.Serializable
	{
		public java.util.ArrayList theList = null;
		
		public RSPostalService_dtlCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		/// <summary>
		/// Adopts the caller's list by reference, as setRSPostalService_dtlList does, so later
		/// changes to either list are seen through both.
		/// </summary>
		public RSPostalService_dtlCollection(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual java.util.Iterator iterator()
		{
			return theList.listIterator();
		}
		public virtual int size()
		{
			return theList.size();
		}
		public virtual java.util.ArrayList getRSPostalService_dtlList()
		{
			return theList;
		}
		public virtual void  setRSPostalService_dtlList(java.util.ArrayList value)
		{
			theList = value;
		}
		public virtual void  add(RSPostalService_dtl value)
		{
			theList.add(value);
		}
		public virtual void  add(int index, RSPostalService_dtl value)
		{
			theList.add(index, value);
		}
		/// <summary>
		/// An item of another type placed in theList makes this cast throw.
		/// </summary>
		public virtual RSPostalService_dtl get(int index)
		{
			return (RSPostalService_dtl) theList.get(index);
		}
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		public virtual RSPostalService_dtl[] toArray()
		{
			return (RSPostalService_dtl[]) theList.toArray(new RSPostalService_dtl[0]);
		}
	}
}
