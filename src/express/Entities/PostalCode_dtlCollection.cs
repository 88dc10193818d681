/*
 * Typed wrapper over a java.util.ArrayList of PostalCode_dtl items. The list lives in the public
 * theList field and is passed by reference, so getPostalCode_dtlList and the list constructor
 * share it rather than copy it.
 */
using System;
using java.io;

namespace com.priravik.rate.express.Entities
{
    public class PostalCode_dtlCollection : java.io.Serializable
    {
        public PostalCode_dtlCollection()
	    {
            theList = new java.util.ArrayList();
	    }

        public PostalCode_dtlCollection(java.util.ArrayList value)
        {
            theList = value;
        }

        public java.util.ArrayList theList;

        public virtual java.util.Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getPostalCode_dtlList()
        {
            return theList;
        }

        public virtual void setPostalCode_dtlList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(PostalCode_dtl value)
        {
            theList.add(value);
        }

        public virtual void add(int index, PostalCode_dtl value)
        {
            // Inserts at index and shifts later items right; index may equal size() to append, and
            // anything outside 0..size() throws.
            theList.add(index, value);
        }

        public virtual PostalCode_dtl get(int index)
        {
            return (PostalCode_dtl)(theList.get(index));
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual PostalCode_dtl[] toArray()
        {
            // The zero-length array only fixes the element type; a new array sized to the list is
            // returned.
            return (PostalCode_dtl[])(theList.toArray(new PostalCode_dtl[0]));
        }
    }
}
