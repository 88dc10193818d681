using System;
using System.Collections;

namespace com.priravik.rate.express.Entities {
    public class MileageCollection : java.io.Serializable {
        //##################################################
        //                  Constructors
        //##################################################
        public java.util.ArrayList theList = null;

        /// <summary>
        /// MileageCollection default constructor.
        /// </summary>
        public MileageCollection() {
            theList = new java.util.ArrayList();
        }

        /// <summary>
        /// MileageCollection overloaded constructor.
        /// </summary>
        public MileageCollection(java.util.ArrayList value) {
            // The given list is stored without copying and may be null.
            theList = value;
        }

        //##################################################
        //                  Iterator Handling
        //##################################################
        /// <summary>
        /// Method iterator is to retrieve the list iterator instance.
        /// </summary>
        public virtual java.util.Iterator iterator() {
            return theList.listIterator();
        }

        /// <summary>
        /// Method size is to return the size of List.
        /// </summary>
        public virtual int size() {
            return theList.size();
        }

        //##########################################
        //   Additional Operational Methods
        //##########################################
        /// <summary>
        /// Method getMileageList.
        /// </summary>
        public virtual java.util.ArrayList getMileageList() {
            return theList;
        }

        /// <summary>
        /// Method setMileageList.
        /// </summary>
        public virtual void setMileageList(java.util.ArrayList value) {
            theList = value;
        }

        /// <summary>
        /// Method add.
        /// </summary>
        public virtual void add(Mileage value) {
            theList.add(value);
        }

        /// <summary>
        /// Method add.
        /// </summary>
        public virtual void add(int index, Mileage value) {
            // The record is inserted at the index and later entries shift up. The index must lie
            // between 0 and size().
            theList.add(index, value);
        }

        /// <summary>
        /// Method get.
        /// </summary>
        public virtual Mileage get(int index) {
            return (Mileage) theList.get(index);
        }

        /// <summary>
        /// Method remove.
        /// </summary>
        public virtual void remove(int index) {
            theList.remove(index);
        }

        /// <summary>
        /// Method toArray.
        /// </summary>
        public virtual Mileage[] toArray() {
            return (Mileage[]) theList.toArray(new Mileage[0]);
        }
    }
}
