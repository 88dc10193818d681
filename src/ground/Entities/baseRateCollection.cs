/*
 * Wraps a java.util.ArrayList of BaseRate objects and casts on the way out of get, toArray and
 * getArray, so every element must be a BaseRate. The list is shared, not copied: it is a public
 * field, getBaseRateList returns it, and setBaseRateList swaps in the caller's list. Changes made
 * through either side show in both. lookUpBaseRate scans in list order and returns a new
 * collection holding at most the first rate whose zone number and weight both equal the arguments.
 */
using System;

namespace com.priravik.rate.ground.Entities
{
    using java.util;

    
    public class BaseRateCollection : java.io.Serializable
    {
        
        public ArrayList theList;
        private const long serialVersionUID = 1L;
        public BaseRateCollection()
        {
            theList = new ArrayList();
        }
        public virtual Iterator iterator()
        {
            // Returns a list iterator that starts at the front, and lookUpBaseRate walks the list
            // through it.
            return this.theList.listIterator();
        }
        public virtual int size()
        {
            return this.theList.size();
        }
        public virtual ArrayList getBaseRateList()
        {
            return theList;
        }
        /// <summary>
        /// Takes the caller's list itself. A null value leaves theList null, and the other methods
        /// call straight into theList.
        /// </summary>
        public virtual void setBaseRateList(ArrayList value)
        {
            theList = value;
        }
        public virtual void add(BaseRate value)
        {
            theList.add(value);
        }
        public virtual BaseRate get(int index)
        {
            return (BaseRate)this.theList.get(index);
        }
        public virtual void remove(int index)
        {
            this.theList.remove(index);
        }
        public virtual BaseRate[] toArray()
        {
            // An empty typed array makes toArray allocate a new BaseRate array of the list's size,
            // and getArray does the same.
            return (BaseRate[])this.theList.toArray(new BaseRate[0]);
        }
        public virtual BaseRate[] getArray()
        {
            return (BaseRate[])this.theList.toArray(new BaseRate[0]);
        }
        public virtual void setArray(BaseRate[] value)
        {
            // Clears the list first, so null or empty input leaves the collection empty rather
            // than unchanged.
            this.theList.clear();
            if (value != null && value.Length > 0)
                for (int i = 0; i < value.Length; i++)
                    this.theList.add(value[i]);
        }
        /// <summary>
        /// Only exact matches count, so a weight that falls between table entries finds nothing.
        /// The result is then empty, and it never holds more than one rate.
        /// </summary>
        public virtual BaseRateCollection lookUpBaseRate(String ratingTableCode, String originCountryCode, String destinationCountryCode, int zoneNum, int weight)
        {
            BaseRateCollection result = new BaseRateCollection();
            Iterator iter = this.iterator();
            while (iter.hasNext() == true)
            {
                BaseRate baseRate = (BaseRate)iter.next();
                if ((baseRate.getZoneNum() == zoneNum) && (baseRate.getWeight() == weight))
                {
                    result.add(baseRate);
                    break;
                }
            }
            return result;
        }
        
        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
