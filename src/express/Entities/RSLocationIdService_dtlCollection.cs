using System;
using System.Collections;
using java.lang;
using java.io;
using java.util;
namespace com.priravik.rate.express.Entities
{
	/**
	 * The RSLocationIdService_dtlCollection object represents a collection of RSLocationIdService_dtl objects.
	 * @version 1.0
	 * @since 1.3
	*/
	public class RSLocationIdService_dtlCollection: java.io.Serializable
	{
		/**
		*ArrayList has the RSLocationIdService_dtl collection.
		*/
		public java.util.ArrayList theList;
		/**
		* default constructor for the RSLocationIdService_dtlCollection object. */
		public RSLocationIdService_dtlCollection() { theList = new java.util.ArrayList(); }
		/**
		* constructor for the RSLocationIdService_dtlCollection object. 
		* @param value 
		*/
		public RSLocationIdService_dtlCollection(java.util.ArrayList value) { theList = value; }

		/**
		* returns the RSLocationIdService_dtl collection in the form of an Iterator.
		*/
		public virtual java.util.Iterator iterator()
		{
			// Returns a list iterator over the live backing list, so removals through it affect
			// this collection.
			return theList.listIterator();
		}

		/**
		* returns the no of RSLocationIdService_dtl objects in the collection.
		*/
		public virtual System.Int32 size()
		{
			return theList.size();
		}

		/// <summary>
		/// Exposes the backing list directly. Callers that change it change this collection, and
		/// the setter replaces it without copying.
		/// </summary>
		public virtual java.util.ArrayList getRSLocationIdService_dtlList() { return theList; }
		public virtual void setRSLocationIdService_dtlList(java.util.ArrayList value) { theList = value; }

		/**
		* Adding a RSLocationIdService_dtl object to the RSLocationIdService_dtlcollection.
		* @param value RSLocationIdService_dtl object that needs to be added.
		*/
		public virtual void add (RSLocationIdService_dtl value)
		{
			theList.add(value);
		}

		/**
		* Sets the RSLocationIdService_dtl in the specified index of the RSLocationIdService_dtlCollection
		* @param index position of the object in the collection.
		* @param value RSLocationIdService_dtl object that needs to be added.
		*/
		public virtual void add(System.Int32 index, RSLocationIdService_dtl value)
		{
			// Inserts rather than replaces. Later elements move up one position, and the index
			// must be between 0 and size().
			theList.add(index, value);
		}

		/**
		* returns the RSLocationIdService_dtl object in the spcecified location.
		* @param index position of the RSLocationIdService_dtl object in the collection.
		*/
		public virtual RSLocationIdService_dtl get(System.Int32 index)
		{
			// The downcast fails if the shared list holds an object of another type.
			return(RSLocationIdService_dtl)theList.get(index);
		}

		/**
		* Removes the RSLocationIdService_dtl object from the collection.
		* @param index the position of the RSLocationIdService_dtl Object to be removed.
		*/
		public virtual void remove(System.Int32 index)
		{
			theList.remove(index);
		}

		/**
		* returns an array of RSLocationIdService_dtl objects.
		*/
		public virtual RSLocationIdService_dtl[] toArray()
		{
			// The empty typed array fixes the element type of the returned array, which is newly
			// allocated.
			return(RSLocationIdService_dtl[])theList.toArray(new RSLocationIdService_dtl[0]);
		}
	}
}
