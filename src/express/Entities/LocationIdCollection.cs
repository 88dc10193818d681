/*
 * Wraps a java.util.ArrayList of LocationId objects behind typed add, get, remove and toArray
 * methods, while the raw list stays reachable through theList and the list getter and setter.
 */
using System;
using java.util;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.Entities {
    /// <summary>
    /// Summary description for LocationIdCollection.
    /// </summary>
    public class LocationIdCollection : java.io.Serializable {
        public LocationIdCollection() { theList = new ArrayList(); }
        /// <summary>
        /// Keeps the given list itself, not a copy, so changes made through either reference are
        /// seen by both.
        /// </summary>
        public LocationIdCollection(ArrayList value) { theList = value; }


        public ArrayList theList;

        public Iterator iterator() {
            return theList.listIterator();
        }

        public int size() {
            return theList.size();
        }

        public ArrayList getLocationIdList() { return theList; }
        public void setLocationIdList(ArrayList value) { theList = value; }

        public void add(LocationId value) { theList.add(value); }
        public void add(int index, LocationId value) { theList.add(index, value); }
        /// <summary>
        /// Casts on read, so an item of another type placed through theList fails here with a cast
        /// error.
        /// </summary>
        public LocationId get(int index) { return (LocationId)theList.get(index); }
        public void remove(int index) { theList.remove(index); }
        public LocationId[] toArray() { return (LocationId[])theList.toArray(new LocationId[0]); }


    }
}
