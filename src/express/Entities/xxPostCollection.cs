using System;
using System.Collections;
using java.lang;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
	/**
	 * The xxPostCollection object represents a collection of xxPost objects.
	 * @version 1.0
	 * @since 1.3
	*/
	public class xxPostCollection: java.io.Serializable
	{
		/**
			*ArrayList has the xxPost collection.
			*/
		public java.util.ArrayList theList;
		/**
			* default constructor for the xxPostCollection object. */
		public xxPostCollection() { theList = new java.util.ArrayList(); }
		/**
		* constructor for the xxPostCollection object. 
		* @param value 
		*/
		public xxPostCollection(java.util.ArrayList value) { theList = value; }

		/**
			* returns the xxPost collection in the form of an Iterator.
			*/
		public virtual java.util.Iterator iterator()
		{
			// Returns a list iterator over the live list, so changes made through it change this
			// collection.
			return theList.listIterator();
		}

		/**
		* returns the no of xxPost objects in the collection.
		*/
		public virtual System.Int32 size()
		{
			return theList.size();
		}

		/// <summary>
		/// Returns and replaces the backing list itself, not a copy; callers share it.
		/// </summary>
		public virtual java.util.ArrayList getxxPostList() { return theList; }
		public virtual void setxxPostList(java.util.ArrayList value) { theList = value; }

		/**
		* Adding a xxPost object to the xxPostcollection.
		* @param value xxPost object that needs to be added.
		*/
		public virtual void add (xxPost value)
		{
			theList.add(value);
		}

		/**
		* Sets the xxPost in the specified index of the xxPostCollection
		* @param index position of the object in the collection.
		* @param value xxPost object that needs to be added.
		*/
		public virtual void add(System.Int32 index, xxPost value)
		{
			// Inserts at the index and shifts later items. The index must lie from 0 to size(), or
			// the list throws.
			theList.add(index, value);
		}

		/**
		* returns the xxPost object in the spcecified location.
		* @param index position of the xxPost object in the collection.
		*/
		public virtual xxPost get(System.Int32 index)
		{
			// The cast fails if an object of another type was placed in the shared list.
			return(xxPost)theList.get(index);
		}

		/**
		* Removes the xxPost object from the collection.
		* @param index the position of the xxPost Object to be removed.
		*/
		public virtual void remove(System.Int32 index)
		{
			theList.remove(index);
		}

		/**
		* returns an array of xxPost objects.
		*/
		public virtual xxPost[] toArray()
		{
			// The zero-length array is used only for its element type; toArray allocates a new
			// array of the right size.
			return(xxPost[])theList.toArray(new xxPost[0]);
		}
	}
}
