/*
 * Wraps a java.util.ArrayList of Region_dtl entries behind typed add, get, remove and toArray
 * methods, and is marked Serializable. The list is held by reference: the list-taking constructor
 * and setRegion_dtlList adopt the caller's list, and getRegion_dtlList returns the live list, so a
 * change made through either side shows on both.
 */
namespace com.priravik.rate.express.Entities {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfacesAttribute("1;java/io/Serializable;")]
    public class Region_dtlCollection : java.io.Serializable {
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public java.util.ArrayList theList;
        
        public Region_dtlCollection() {
            this.theList = new java.util.ArrayList();
        }
        
        public Region_dtlCollection(java.util.ArrayList value) {
            this.theList = value;
        }
        
        /// <summary>
        /// Returns a list iterator that starts at index 0 of the live list.
        /// </summary>
        public virtual java.util.Iterator iterator() {
            return this.theList.listIterator();
        }
        
        public virtual int size() {
            return this.theList.size();
        }
        
        public virtual java.util.ArrayList getRegion_dtlList() {
            return this.theList;
        }
        
        public virtual void setRegion_dtlList(java.util.ArrayList value) {
            this.theList = value;
        }
        
        public virtual void add(com.priravik.rate.express.Entities.Region_dtl value) {
            this.theList.add(value);
        }
        
        /// <summary>
        /// Inserts at index and shifts later entries up; an index outside 0 to size() throws from
        /// the underlying list.
        /// </summary>
        public virtual void add(int index, com.priravik.rate.express.Entities.Region_dtl value) {
            this.theList.add(index, value);
        }
        
        /// <summary>
        /// Casts the stored object, so an entry of another type placed through the raw list fails
        /// here.
        /// </summary>
        public virtual com.priravik.rate.express.Entities.Region_dtl @get(int index) {
            return ((com.priravik.rate.express.Entities.Region_dtl)(this.theList.get(index)));
        }
        
        public virtual void remove(int index) {
            this.theList.remove(index);
        }
        
        /// <summary>
        /// Passing a zero-length typed array makes the list return a new Region_dtl array of its
        /// own size, so the result does not track later list changes.
        /// </summary>
        public virtual com.priravik.rate.express.Entities.Region_dtl[] toArray() {
            return ((com.priravik.rate.express.Entities.Region_dtl[])(((object[])(this.theList.toArray(new com.priravik.rate.express.Entities.Region_dtl[0])))));
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
