using System;
using System.Collections.Generic;

namespace com.priravik.rate.express.Entities
{
    [Serializable]
    public class Station_dtlCollection
    {
        public List<Station_dtl> theList;
        /**
         * Constructor: Creates a new List object.
         */
        public Station_dtlCollection() { theList = new List<Station_dtl>(); }

        /**
         * Constructor: Adopts an existing List object.
         */
        public Station_dtlCollection(List<Station_dtl> value) { theList = value; }

        /**
         * iterator: Returns List object's iterator.
         */
        public virtual java.util.Iterator iterator() { return java.util.Arrays.asList(toArray()).iterator(); }

        /**
         * size: Returns List object's size.
         */
        public virtual int size() { return theList.Count; }

        /**
         * getStation_dtlList: Returns List object.
         */
        public virtual List<Station_dtl> getStation_dtlList() { return theList; }
        /**
         * setStation_dtlList: Sets List object.
         */
        public virtual void setStation_dtlList(List<Station_dtl> value) { theList = value; }
        /**
         * add: Adds an element to List object.
         */
        public virtual void add(Station_dtl value) { theList.Add((Station_dtl)value); }
        /**
         * add: Adds an element to List object at index position.
         */
        public virtual void add(int index, Station_dtl value) { theList.Insert(index, (Station_dtl)value); }
        /**
         * get: Gets an element to List object at index position.
         */
        public virtual Station_dtl get(int index) { return (Station_dtl)theList[index]; }
        /**
         * remove: Removes an element from the List object at the given index.
         */
        public virtual void remove(int index) { theList.RemoveAt(index); }
        /**
         * toArray: Returns a Station_dtl array containing all of the elements in this List in the correct order.
         */
        public virtual Station_dtl[] toArray()
        {
            return (theList.ToArray());
        }

        /**
         * findByPostalCode : Returns Station_dtl that contains the given postal code in its range. Returns null if no Entity contains the given postal code.
         */
        public virtual Station_dtl findByPostalCode(String postalCode)
        {
            // Stations are matched on an exact metro zip value, not on a range. The first match in
            // list order wins, and null means no station has that code.
            int zipInt = com.priravik.rate.util.Text.parseInt(postalCode);

            // Enumerating the list while it is being changed would throw, so stations should not
            // be added or removed during this lookup.
            IEnumerator<Station_dtl> i = this.theList.GetEnumerator();
            while (i.MoveNext())
            {
                
                Station_dtl dtl = i.Current;
                if (dtl.getMetroZipcode() == zipInt)
                    return dtl;
            }
            return null;
        }
    }
}
