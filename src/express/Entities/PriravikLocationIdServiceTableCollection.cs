/*
 * Typed wrapper over a java.util.ArrayList of PriravikLocationIdServiceTable entries. Adds,
 * removes and lookups go straight to the list, and reads cast each element back to the entry type.
 */
using System;
using java.io;
using java.util;

namespace com.priravik.rate.express.Entities
{
	public class PriravikLocationIdServiceTableCollection : java.io.Serializable
	{
		/// <summary>
		/// Public, so any object can be placed here; get and toArray fail at their casts if an
		/// element is not a PriravikLocationIdServiceTable.
		/// </summary>
		public ArrayList theList;

		public PriravikLocationIdServiceTableCollection()
		{
			theList = new ArrayList();
		}

		/// <summary>
		/// Keeps the passed list itself rather than a copy, so later changes made through either
		/// reference show in both.
		/// </summary>
		public PriravikLocationIdServiceTableCollection(ArrayList value)
		{
			theList = value;
		}

		public virtual Iterator iterator()
		{
			Iterator iterator = theList.listIterator();
			return iterator;
		}

		public virtual int size()
		{
			int length = theList.size();
			return length;
		}

		public virtual ArrayList getPriravikLocationIdServiceTableList()
		{
			return theList;
		}

		public virtual void setPriravikLocationIdServiceTableList(ArrayList value)
		{
			theList = value;
		}

		public virtual void add(PriravikLocationIdServiceTable value)
		{
			theList.add(value);
		}

		/// <summary>
		/// Inserts at the given position and shifts later entries up; index must be from 0 to
		/// size().
		/// </summary>
		public virtual void add(int index, PriravikLocationIdServiceTable value)
		{
			theList.add(index, value);
		}

		public virtual PriravikLocationIdServiceTable get(int index)
		{
			PriravikLocationIdServiceTable table = (PriravikLocationIdServiceTable) theList.get(index);
			return table;
		}

		public virtual void remove(int index)
		{
			theList.remove(index);
		}

		public virtual PriravikLocationIdServiceTable[] toArray()
		{
			// Passing a zero-length typed array makes toArray return a
			// PriravikLocationIdServiceTable[] rather than an object array.
			PriravikLocationIdServiceTable[] result = (PriravikLocationIdServiceTable[]) theList.toArray(new PriravikLocationIdServiceTable[0]);
			return result;
		}
	}
}
