/*
 * Typed wrapper over a java.util.ArrayList of PostalServiceTable items, held in the public theList
 * field and shared by reference with callers of the list constructor and the setter.
 */
using System;
using java.io;

namespace com.priravik.rate.express.Entities
{
    public class PostalServiceTableCollection : java.io.Serializable
    {
        public PostalServiceTableCollection()
	    {
            theList = new java.util.ArrayList();
	    }

        public PostalServiceTableCollection(java.util.ArrayList value)
        {
            theList = value;
        }

        public java.util.ArrayList theList;

        public virtual java.util.Iterator iterator()
        {
            // Returns a live list iterator; changing the list other than through it while
            // iterating makes its next step throw ConcurrentModificationException.
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getPostalServiceTableList()
        {
            return theList;
        }

        public virtual void setPostalServiceTableList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(PostalServiceTable value)
        {
            theList.add(value);
        }

        public virtual void add(int index, PostalServiceTable value)
        {
            theList.add(index, value);
        }

        public virtual PostalServiceTable get(int index)
        {
            // Casts the stored item, so an object of another type placed through the raw list
            // throws InvalidCastException here.
            return (PostalServiceTable)(theList.get(index));
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual PostalServiceTable[] toArray()
        {
            return (PostalServiceTable[])(theList.toArray(new PostalServiceTable[0]));
        }
    }
}
