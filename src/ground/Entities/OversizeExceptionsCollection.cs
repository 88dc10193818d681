using System;
namespace com.priravik.rate.ground.Entities
{
    //
    // Source File Name:   OversizeExceptionsCollection.java
    //
    public class OversizeExceptionsCollection : java.io.Serializable
    {
        public java.util.ArrayList theList;

        /// <summary>
        /// Kept fixed so serialized copies written earlier still deserialize.
        /// </summary>
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Default constructor
        /// </summary>
        public  OversizeExceptionsCollection()
        {
            theList = new java.util.ArrayList();
        }

        /// <summary>
        /// Return iterator
        /// </summary>
        public  java.util.Iterator iterator()
        {
        return theList.listIterator();
        }

        /// <summary>
        /// Return the number of OversizeExceptions object in the OversizeExceptionsCollection
        /// </summary>
        public  int size()
        {
            return theList.size();
        }

        /// <summary>
        /// Return this collection
        /// </summary>
        public  java.util.ArrayList getOversizeExceptionsList()
        {
            // Returns the live list rather than a copy; changes made by the caller change this
            // collection.
            return theList;
        }

        /// <summary>
        /// Set this collection to the given value
        /// </summary>
        public  void setOversizeExceptionsList(java.util.ArrayList value)
        {
            // The list is kept by reference, and a null value makes every later call throw.
            theList = value;
        }

        /// <summary>
        /// Add the OversizeExceptions to this collection
        /// </summary>
        public  void add(OversizeExceptions value)
        {
            theList.add(value);
        }

        /// <summary>
        /// Return the OversizeExceptions at a given index
        /// NOTE: List position starts at 0
        /// </summary>
        public  OversizeExceptions get(int index)
        {
			return (OversizeExceptions) (theList.get(index));
        }

        /// <summary>
        /// Remove the OversizeExceptions at a given index
        /// NOTE: List position starts at 0
        /// </summary>
        public  void remove(int index)
        {
            theList.remove(index);
        }

        /// <summary>
        /// Return this collection in array form - not ArrayList form
        /// </summary>
        public  OversizeExceptions[] toArray()
        {
            // Each element is cast, so a foreign object in the list makes this throw.
            OversizeExceptions[] tempArray = new OversizeExceptions[theList.size()];
            for (int i = 0; i < theList.size(); i++)
            {
                tempArray[i] = (OversizeExceptions) theList.get(i);
            }
            return tempArray;
        }

        /// <summary>
        /// Return this collection in array form
        /// </summary>
        public  OversizeExceptions[] getArray()
        {
            // Gives the same result as toArray.
            OversizeExceptions[] tempArray = new OversizeExceptions[theList.size()];
            for (int i = 0; i < theList.size(); i++)
            {
                tempArray[i] = (OversizeExceptions) theList.get(i);
            }
            return tempArray;
        }

        /// <summary>
        /// Replace the contents of this collection with the given array, clears the list first
        /// </summary>
        public  void setArray(OversizeExceptions[] value)
        {
            // The list is cleared even when value is null or empty, so either leaves the
            // collection empty.
            theList.clear();

            if (value != null && value.Length > 0)
            {
                for (int i = 0; i < value.Length; i++)
                    theList.add(value[i]);
            }
        }

        /// A 1.lookup Methods:
        ///
        /// lookUpOverSizeExceptions(..) method description
        /// The following methods retrieve from the collection the overSizeExceptions(s) based on the 
        /// accountNumber key
        /// 
        /// Returns the overSize exception objects.
        /// 
        /// param : accountNumber The accountNumber key to use for look up.
        /// return : A collection of the matching rows
        public  OversizeExceptionsCollection lookUpOverSizeExceptions(String accountNumber)
        {
            // Always returns a new collection, which is empty when nothing matches; the rows
            // themselves are shared with this collection.
            OversizeExceptionsCollection rows = new OversizeExceptionsCollection();
            java.util.Iterator iter = iterator();
            while (iter.hasNext())
            {
                OversizeExceptions row = (OversizeExceptions) iter.next();
                // The match is exact and case-sensitive. A row with a null account number throws
                // here.
                if ((row.getAccountNumber()).Equals(accountNumber))
                {
                    rows.add(row);
                }
            }
            return rows;
        }
    }
}
