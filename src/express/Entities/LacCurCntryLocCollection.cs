using System;
using System.Collections;
using java.lang;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
	/**
	 * The LacCurCntryLocCollection object represents a collection of LacCurCntryLoc objects.
	 * @version 1.0
	 * @since 1.3
	*/
	public class LacCurCntryLocCollection: java.io.Serializable
	{
		/**
		*ArrayList has the LacCurCntryLoc collection.
		*/
		public java.util.ArrayList theList;
		/**
		* default constructor for the LacCurCntryLocCollection object. */
		public LacCurCntryLocCollection() { theList = new java.util.ArrayList(); }
		/**
		* constructor for the LacCurCntryLocCollection object. 
		* @param value 
		*/
		public LacCurCntryLocCollection(java.util.ArrayList value) { theList = value; }

		/**
		* returns the LacCurCntryLoc collection in the form of an Iterator.
		*/
		public virtual java.util.Iterator iterator()
		{
			// The iterator walks the shared backing list directly, so removals through it change
			// this collection.
			return theList.listIterator();
		}

		/**
		* returns the no of LacCurCntryLoc objects in the collection.
		*/
		public virtual System.Int32 size()
		{
			return theList.size();
		}

		/// <summary>
		/// Hands out the internal list itself; changes by the caller are visible here, and the
		/// setter swaps the list without copying.
		/// </summary>
		public virtual java.util.ArrayList getLacCurCntryLocList() { return theList; }
		public virtual void setLacCurCntryLocList(java.util.ArrayList value) { theList = value; }

		/**
		* Adding a LacCurCntryLoc object to the LacCurCntryLoccollection.
		* @param value LacCurCntryLoc object that needs to be added.
		*/
		public virtual void add (LacCurCntryLoc value)
		{
			theList.add(value);
		}

		/**
		* Sets the LacCurCntryLoc in the specified index of the LacCurCntryLocCollection
		* @param index position of the object in the collection.
		* @param value LacCurCntryLoc object that needs to be added.
		*/
		public virtual void add(System.Int32 index, LacCurCntryLoc value)
		{
			// Inserts at the position and pushes later entries along. Indexes outside 0 to size()
			// make the list throw.
			theList.add(index, value);
		}

		/**
		* returns the LacCurCntryLoc object in the spcecified location.
		* @param index position of the LacCurCntryLoc object in the collection.
		*/
		public virtual LacCurCntryLoc get(System.Int32 index)
		{
			// Casts each element, so a foreign object put into the shared list fails here.
			return(LacCurCntryLoc)theList.get(index);
		}

		/**
		* Removes the LacCurCntryLoc object from the collection.
		* @param index the position of the LacCurCntryLoc Object to be removed.
		*/
		public virtual void remove(System.Int32 index)
		{
			theList.remove(index);
		}

		/**
		* returns an array of LacCurCntryLoc objects.
		*/
		public virtual LacCurCntryLoc[] toArray()
		{
			// The empty array only supplies the element type for the newly allocated result.
			return(LacCurCntryLoc[])theList.toArray(new LacCurCntryLoc[0]);
		}
	}
}
