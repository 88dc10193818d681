using System;
using System.Collections;

namespace com.priravik.rate.ground.Entities {
    /// <summary> ServiceLevelInfoCollection
    ///
    /// </summary>
    public class ServiceLevelInfoCollection : java.io.Serializable {
        //##################################################
        //               Constructors
        //##################################################

        public java.util.ArrayList theList = null;

        private const long serialVersionUID = 1L;

        /// <summary> ServiceLevelInfoCollection default constructor.
        /// </summary>
        public ServiceLevelInfoCollection() {
            theList = new java.util.ArrayList();
        }

        //##################################################
        //                  Iterator Handling
        //##################################################
        /// <summary>
        /// Method iterator is to retrieve the list iterator instance
        /// </summary>
        public virtual java.util.Iterator iterator() {
            // The list iterator is live, so changes to theList show through it.
            return theList.listIterator();
        }

        /// <summary>
        /// Method size is to return the size of List
        /// </summary>
        public virtual int size() {
            return theList.size();
        }
        //##################################################
        //            get/set methods
        //##################################################
        /// <summary>
        /// Method getServiceLevelInfoList.
        /// </summary>
        public virtual java.util.ArrayList getServiceLevelInfoList() {
            // The internal list is returned itself, so callers' changes alter this collection.
            return theList;
        }

        /// <summary>
        /// Method setServiceLevelInfoList.
        /// </summary>
        public virtual void setServiceLevelInfoList(java.util.ArrayList value) {
            theList = value;
        }

        /// <summary>
        /// Method add
        /// </summary>
        public virtual void add(ServiceLevelInfo value) {
            theList.add(value);
        }

        /// <summary>
        /// Method get
        /// </summary>
        public virtual ServiceLevelInfo get(int index) {
            return (ServiceLevelInfo) theList.get(index);
        }

        /// <summary>
        /// Method remove
        /// </summary>
        public virtual void remove(int index) {
            theList.remove(index);
        }

        /// <summary>
        /// Method toArray
        /// </summary>
        public virtual ServiceLevelInfo[] toArray() {
            return (ServiceLevelInfo[]) theList.toArray(new ServiceLevelInfo[0]);
        }

        /// <summary>
        /// Method getArray
        /// </summary>
        public virtual ServiceLevelInfo[] getArray() {
            return (ServiceLevelInfo[]) theList.toArray(new ServiceLevelInfo[0]);
        }

        /// <summary>
        /// Method setArray
        /// </summary>
        public virtual void setArray(ServiceLevelInfo[] value) {
            // A null or empty array leaves the collection empty.
            theList.clear();
            if (value != null && value.Length > 0) {
                for (int i = 0; i < value.Length; i++)
                    theList.add(value[i]);
            }
        }

        //##################################################
        //            Business Methods
        //##################################################
        /// <summary>
        /// Method lookUpServiceLevelInfo
        /// </summary>
        /// <param name="originCountry"></param>
        /// <param name="operatingCompany"></param>
        /// <returns>ServiceLevelInfoCollection</returns>
        public virtual ServiceLevelInfoCollection lookUpServiceLevelInfo(
                 String originCountry, String operatingCompany) {
            // A new collection is returned. Records whose origin country or operating company is
            // null throw on the comparison.
            ServiceLevelInfoCollection c = new ServiceLevelInfoCollection();
            java.util.Iterator i = iterator();
            while (i.hasNext()) {
                ServiceLevelInfo rec = (ServiceLevelInfo) i.next();
                // Matching is exact and case-sensitive on both fields.
                if (rec.getOriginCountry().Equals(originCountry)
                        && rec.getOperatingCompany().Equals(operatingCompany))
                    c.add(rec);
            }
            return c;
        }
    }
}
