/*
 * Typed list wrapper for RSPostalService entries: add, get, remove and toArray pass through to a
 * java.util.ArrayList, casting elements to RSPostalService on the way out.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
	
	public class RSPostalServiceCollection : java.io.Serializable
	{
		public java.util.ArrayList theList;
		
		public RSPostalServiceCollection()
		{
			theList = new java.util.ArrayList();
		}
		
		public RSPostalServiceCollection(java.util.ArrayList value)
		{
			// The argument becomes the backing list without a copy; the setter behaves the same
			// way.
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
		
		public virtual java.util.ArrayList getRSPostalServiceList()
		{
			return theList;
		}
		
		public virtual void  setRSPostalServiceList(java.util.ArrayList value)
		{
			theList = value;
		}
		
		public virtual void  add(RSPostalService value)
		{
			theList.add(value);
		}
		
		public virtual void  add(int index, RSPostalService value)
		{
			// Inserts at the index and shifts later entries up; an index beyond the current size
			// throws from the underlying list.
			theList.add(index, value);
		}
		
		public virtual RSPostalService get(int index)
		{
			return (RSPostalService) theList.get(index);
		}
		
		public virtual void  remove(int index)
		{
			theList.remove(index);
		}
		
		public virtual RSPostalService[] toArray()
		{
			// The empty RSPostalService array sets the element type of the returned array, which
			// is what lets the cast succeed.
			return (RSPostalService[])theList.toArray(new RSPostalService[0]);
		}

        virtual public System.Object MemberwiseClone()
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
