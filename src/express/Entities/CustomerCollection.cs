/*
 * Wraps a java.util.ArrayList of Customer objects in a serializable, typed collection. Every
 * method delegates to the public list, and get and toArray cast elements back to Customer.
 */
using System;
using java.util;

namespace com.priravik.rate.express.Entities
{
	[Serializable]
	public class CustomerCollection : java.io.Serializable
	{
		public ArrayList theList;

        public CustomerCollection()
		{
			theList = new ArrayList();
		}

		/// <summary>
		/// Adopts the caller's list reference as is, so later changes made through either reference
		/// are seen by both.
		/// </summary>
		public CustomerCollection(ArrayList value)
		{
			theList = value;
		}

		public virtual Iterator iterator()
		{
			return theList.listIterator();
		}

        public virtual int size()
		{
			return theList.size();
		}

        public virtual ArrayList getCustomerList()
		{
			return theList;
		}

		public virtual void setCustomerList(ArrayList value)
		{
			theList = value;
		}

		public virtual void add(Customer value)
		{
            theList.add(value);
		}

		public virtual void add(int index, Customer value)
		{
            theList.add(index, value);
		}

		public virtual Customer get(int index)
		{
			return (Customer)theList.get(index);
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		public virtual Customer[] toArray()
		{
			// Passing a zero-length Customer array lets toArray return a Customer-typed array
			// sized to the list.
			return (Customer[])theList.toArray(new Customer[0]);
		}
	}
}
