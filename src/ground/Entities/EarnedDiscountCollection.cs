/*
 * Serializable list of EarnedDiscount items with a filter by account, discount code and service
 * code. All members act on the one list in the public theList field; getEarnedDiscountList hands
 * it out and setEarnedDiscountList replaces it without copying, while setArray refills it in
 * place.
 */
using System;
using System.Collections;
using com.priravik.rate.ground;

namespace com.priravik.rate.ground.Entities
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class EarnedDiscountCollection : java.io.Serializable
    {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public java.util.ArrayList theList;

        private const long serialVersionUID = 1L;

        public EarnedDiscountCollection()
        {
            theList = new java.util.ArrayList();
        }

        public virtual java.util.Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual java.util.ArrayList getEarnedDiscountList()
        {
            return theList;
        }

        public virtual void setEarnedDiscountList(java.util.ArrayList value)
        {
            theList = value;
        }

        public virtual void add(EarnedDiscount value)
        {
            theList.add(value);
        }

        public virtual EarnedDiscount get(int index)
        {
            return (EarnedDiscount)theList.get(index);
        }
		
        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual EarnedDiscount[] toArray()
        {
            return (EarnedDiscount[])theList.toArray(new EarnedDiscount[0]);
        }

        /// <summary>
        /// Same result as toArray: a new array on each call.
        /// </summary>
        public virtual EarnedDiscount[] getArray()
        {
            return (EarnedDiscount[])theList.toArray(new EarnedDiscount[0]);
        }

        /// <summary>
        /// Clears the current list in place, so a caller still holding it through
        /// getEarnedDiscountList sees it emptied; a null or empty array leaves the list empty.
        /// </summary>
        public virtual void setArray(EarnedDiscount[] value)
        {
            theList.clear();
            if (value != null)
                if (value.Length > 0)
                {
                    for (int x = 0; x < value.Length; x++)
                        theList.add(value[x]);
                }
        }

        /// <summary>
        /// Linear scan that adds every entry matching all three keys to a new collection; the
        /// entries themselves are shared, not copied. Example: of three entries, two with the given
        /// account, code and service give a result holding those two in list order. No match gives
        /// an empty collection, never null.
        /// </summary>
        public virtual EarnedDiscountCollection lookUpEarnedDiscount(System.String accountNumber, System.String discountCd, int serviceCode)
        {
            EarnedDiscountCollection tmplist = new EarnedDiscountCollection();
            java.util.Iterator i = iterator();
            while (i.hasNext())
            {
                EarnedDiscount ed = (EarnedDiscount)i.next();
                if (com.ms.vjsharp.lang.StringImpl.equals(ed.getAccountNumber(), accountNumber) && com.ms.vjsharp.lang.StringImpl.equals(ed.getDiscountCd(), discountCd) && ed.getServiceCode() == serviceCode)
                    tmplist.add(ed);
            }
            return tmplist;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        // Converted because of conflict with System.Object.toString() method.

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
