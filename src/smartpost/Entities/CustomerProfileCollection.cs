/*
 * Serializable typed wrapper over a java.util.ArrayList of CustomerProfile objects. It can append,
 * read by index, remove, iterate and convert to an array. Unlike the express collections, it has
 * no constructor that takes a list and no insert by index.
 */
namespace com.priravik.rate.smartpost.Entities
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class CustomerProfileCollection : java.io.Serializable
	{
		[JavaFlags(0)]
		public java.util.ArrayList theList;
		private const long serialVersionUID = 1L;

		public CustomerProfileCollection()
		{
			this.theList = new java.util.ArrayList();
		}

		public virtual java.util.Iterator iterator()
		{
			// The list iterator walks the live backing list.
			return this.theList.listIterator();
		}

		public virtual int size()
		{
			return this.theList.size();
		}

		public virtual java.util.ArrayList getCustomerProfileList()
		{
			return this.theList;
		}

		public virtual void  setCustomerProfileList(java.util.ArrayList value)
		{
			// Replaces the backing list with the caller's own list object, which is not copied.
			this.theList = value;
		}

		public virtual void  add(CustomerProfile value)
		{
			this.theList.add(value);
		}

		public virtual CustomerProfile get(int index)
		{
			// The cast fails if a non-CustomerProfile object was placed directly into the public
			// theList.
			return (CustomerProfile) this.theList.get(index);
		}

		public virtual void  remove(int index)
		{
			this.theList.remove(index);
		}

		public virtual CustomerProfile[] toArray()
		{
			return (CustomerProfile[]) this.theList.toArray(new CustomerProfile[0]);
		}
	}
}
