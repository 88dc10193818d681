/*
 * Typed wrapper over a java.util.ArrayList of Rsmatrix_Repo entries, with add, insert, get,
 * remove, size, iterator and array conversion all passed to the list.
 */
using System;
using java.io;
using java.util;

namespace com.priravik.rate.express.Entities
{
	public class Rsmatrix_RepoCollection : java.io.Serializable
	{
		public ArrayList theList;

		public Rsmatrix_RepoCollection()
		{
			theList = new ArrayList();
		}

		/// <summary>
		/// Uses the given ArrayList directly, so the caller and this collection share one list.
		/// </summary>
		public Rsmatrix_RepoCollection(ArrayList value)
		{
			theList = value;
		}

		public virtual Iterator iterator()
		{
			// Returns a list iterator starting at the first element, so callers walk entries in
			// list order.
			Iterator iterator = theList.listIterator();
			return iterator;
		}

		public virtual int size()
		{
			int length = theList.size();
			return length;
		}

		public virtual ArrayList getRsmatrix_RepoList()
		{
			return theList;
		}

		public virtual void setRsmatrix_RepoList(ArrayList value)
		{
			theList = value;
		}

		public virtual void add(Rsmatrix_Repo value)
		{
			theList.add(value);
		}

		public virtual void add(int index, Rsmatrix_Repo value)
		{
			theList.add(index, value);
		}

		public virtual Rsmatrix_Repo get(int index)
		{
			// The cast fails at run time if theList holds an object of another type.
			Rsmatrix_Repo repo = (Rsmatrix_Repo) theList.get(index);
			return repo;
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		public virtual Rsmatrix_Repo[] toArray()
		{
			// The typed zero-length array argument is what makes the result castable to
			// Rsmatrix_Repo[].
			Rsmatrix_Repo[] result = (Rsmatrix_Repo[]) theList.toArray(new Rsmatrix_Repo[0]);
			return result;
		}
	}
}
