/*
 * Wraps a java.util.ArrayList of Surcharge_dtl entries, adding typed add, get and toArray calls
 * plus two linear lookups, by surcharge code alone or with tier. The list is a public field and
 * can be swapped whole through the constructor or setter, so every member works on whatever list
 * is current.
 */
using System;

namespace com.priravik.rate.express.Entities
{
    public class Surcharge_dtlCollection : java.io.Serializable
    {
        /// <summary>
        /// Public and untyped: anything put in directly bypasses the typed add, and a
        /// non-Surcharge_dtl entry makes get and toArray throw on the cast.
        /// </summary>
        public java.util.ArrayList theList;

        public Surcharge_dtlCollection()
        {
            this.theList = new java.util.ArrayList();
        }

        public Surcharge_dtlCollection(java.util.ArrayList value)
        {
            // Stores the given list itself, not a copy, so later changes through either reference
            // show up in both; a null list makes every later call throw.
            this.theList = value;
        }

        public virtual java.util.Iterator iterator()
        {
            return ((java.util.AbstractList) this.theList).listIterator();
        }

        public virtual System.Int32 size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getSurcharge_dtlList()
        {
            return this.theList;
        }

        public virtual void setSurcharge_dtlList(java.util.ArrayList value)
        {
            this.theList = value;
        }

        public virtual void add(com.priravik.rate.express.Entities.Surcharge_dtl value)
        {
            theList.add(value);
        }

        public virtual void add(System.Int32 index, com.priravik.rate.express.Entities.Surcharge_dtl value)
        {
            theList.add(index, value);
        }

        public virtual com.priravik.rate.express.Entities.Surcharge_dtl get(System.Int32 index)
        {
            return ((com.priravik.rate.express.Entities.Surcharge_dtl) theList.get(index));
        }

        /// <summary>
        /// Enumerates a snapshot array from toArray, so a foreach over this object is unaffected by
        /// adds or removes made during the loop.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return toArray().GetEnumerator();
        }

        public virtual void remove(System.Int32 index)
        {
            theList.remove(index);
        }

        public virtual com.priravik.rate.express.Entities.Surcharge_dtl[] toArray()
        {
            return ((com.priravik.rate.express.Entities.Surcharge_dtl[]) theList.toArray(new com.priravik.rate.express.Entities.Surcharge_dtl[0]));
        }

        public virtual Surcharge_dtl getSurchargeInfo(System.Int32 code)
        {
            // Scans in list order and returns the first entry whose code matches, so with
            // duplicate codes later entries are never returned. Returns null when nothing matches
            // or the list is empty.
            for (System.Int32 i = 0; i < this.size(); i++)
            {
                com.priravik.rate.express.Entities.Surcharge_dtl sm = this.get(i);
                if (sm.getSurchargeCode() == code)
                    return sm;
            }
            return null;
        }

        /// <summary>
        /// Both code and tier must match. With entries (5,1) and (5,2), asking for code 5 tier 2
        /// returns the second, while the one-argument overload would return the first.
        /// </summary>
        public virtual Surcharge_dtl getSurchargeInfo(System.Int32 code, System.Int32 tier)
        {
            for (System.Int32 i = 0; i < this.size(); i++)
            {
                com.priravik.rate.express.Entities.Surcharge_dtl sm = this.get(i);
                if (sm.getSurchargeCode() == code && sm.getTier() == tier)
                    return sm;
            }
            return null;
        }

        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
