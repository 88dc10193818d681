/*
 * Wraps a java.util.ArrayList of EuroConv entries, held in the public theList, and gives typed
 * add, get and array access to it. The constructor and setter that take a list keep the caller's
 * list object, so updates made on either side show up in both.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.Entities
{
    public class EuroConvCollection : java.io.Serializable
    {
        public java.util.ArrayList theList;

        public EuroConvCollection()
        {
            this.theList = new java.util.ArrayList();
        }

        public EuroConvCollection(java.util.ArrayList value)
        {
            this.theList = value;
        }

        public virtual java.util.Iterator iterator()
        {
            // Gives a ListIterator over the live list; changing theList by other means while
            // iterating invalidates it.
            return this.theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getEuroConvList()
        {
            return theList;
        }

        public virtual void setEuroConvList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(com.priravik.rate.express.Entities.EuroConv value)
        {
            theList.add(value);
        }

        public virtual void add(int index, com.priravik.rate.express.Entities.EuroConv value)
        {
            // Inserts at index and moves the entry there and all later ones up; index may be 0
            // through size().
            theList.add(index, value);
        }

        public virtual com.priravik.rate.express.Entities.EuroConv get(int index)
        {
            // The cast is checked at run time, so an entry of another type added straight to
            // theList fails here.
            return (com.priravik.rate.express.Entities.EuroConv)theList.get(index);
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual com.priravik.rate.express.Entities.EuroConv[] toArray()
        {
            // The zero-length EuroConv[] sets the result type; a new array with one slot per entry
            // is returned.
            return (com.priravik.rate.express.Entities.EuroConv[])this.theList.toArray(new com.priravik.rate.express.Entities.EuroConv[0]);
        }
    }
}
