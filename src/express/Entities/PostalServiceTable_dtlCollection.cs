/*
 * Wraps a java.util.ArrayList of PostalServiceTable_dtl entries, held in the public theList, and
 * gives typed add, get and array access to it. The constructor and setter that take a list store
 * that very list, so the caller and this wrapper work on the same entries, and a null list passed
 * in makes the later calls fail.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
    public class PostalServiceTable_dtlCollection : java.io.Serializable
    {
        public java.util.ArrayList theList;

        public PostalServiceTable_dtlCollection()
        {
            this.theList = new java.util.ArrayList();
        }

        public PostalServiceTable_dtlCollection(java.util.ArrayList value)
        {
            this.theList = value;
        }

        public virtual java.util.Iterator iterator()
        {
            // A ListIterator over theList itself; removals through it remove entries from the
            // collection.
            return this.theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getPostalServiceTable_dtlList()
        {
            return theList;
        }

        public virtual void setPostalServiceTable_dtlList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(com.priravik.rate.express.Entities.PostalServiceTable_dtl value)
        {
            theList.add(value);
        }

        public virtual void add(int index, com.priravik.rate.express.Entities.PostalServiceTable_dtl value)
        {
            // Inserts at index and shifts later entries up by one; index must lie in 0..size().
            theList.add(index, value);
        }

        public virtual com.priravik.rate.express.Entities.PostalServiceTable_dtl get(int index)
        {
            // Casts each fetched entry; anything other than a PostalServiceTable_dtl put straight
            // into theList fails here.
            return (com.priravik.rate.express.Entities.PostalServiceTable_dtl)theList.get(index);
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual com.priravik.rate.express.Entities.PostalServiceTable_dtl[] toArray()
        {
            // The zero-length typed array only gives toArray the element type; it allocates a
            // correctly sized PostalServiceTable_dtl[].
            return (com.priravik.rate.express.Entities.PostalServiceTable_dtl[])this.theList.toArray(new com.priravik.rate.express.Entities.PostalServiceTable_dtl[0]);
        }
    }
}
