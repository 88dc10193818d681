/*
 * Serializable list of ClearanceEntryFee rows with typed access, array conversion in both
 * directions, and a filter that picks the rows matching a destination country, customs currency
 * and customs amount. The filter returns a new collection and leaves this one unchanged.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;

namespace com.priravik.rate.ground.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class ClearanceEntryFeeCollection : java.io.Serializable
    {
        [JavaFlags(0)] public ArrayList theList;
        private const long serialVersionUID = 1L;

        public ClearanceEntryFeeCollection() => theList = new ArrayList();

        public virtual Iterator iterator() => ((AbstractList) theList).listIterator();

        public virtual int size() => theList.size();

        public virtual ArrayList getClearanceEntryFeeList() => theList;

        public virtual void setClearanceEntryFeeList(ArrayList value) => theList = value;

        public virtual void add(ClearanceEntryFee value) => theList.add(value);

        public virtual ClearanceEntryFee get(int index) => (ClearanceEntryFee) theList.get(index);

        public virtual void remove(int index) => theList.remove(index);

        public virtual ClearanceEntryFee[] toArray()
        {
            return (ClearanceEntryFee[]) theList.toArray(new ClearanceEntryFee[0]);
        }

        public virtual ClearanceEntryFee[] getArray()
        {
            // Gives the same result as toArray: a new array sized to the list.
            return (ClearanceEntryFee[]) theList.toArray(new ClearanceEntryFee[0]);
        }

        public virtual void setArray(ClearanceEntryFee[] value)
        {
            // Clearing first means a null or empty array leaves the collection empty rather than
            // keeping the old rows.
            theList.clear();
            if (value != null && value.Length > 0)
            {
                for (int index = 0; index < value.Length; ++index)
                    theList.add(value[index]);
            }
        }

        public virtual ClearanceEntryFeeCollection lookUpClearanceEntryFee(
          string destCountry,
          string customsCurrency,
          double cstms_amt)
        {
            ClearanceEntryFeeCollection entryFeeCollection = new ClearanceEntryFeeCollection();
            Iterator iterator = this.iterator();
            while (iterator.hasNext())
            {
                ClearanceEntryFee clearanceEntryFee = (ClearanceEntryFee) iterator.next();
                // Country and currency must both be equal strings, and the amount must lie between
                // minimum and maximum inclusive; e.g. with minimum 0 and maximum 2500, an amount
                // of 2500 matches and 2500.01 does not.
                if (StringImpl.equals(destCountry, clearanceEntryFee.getDestCountry()) && StringImpl.equals(customsCurrency, clearanceEntryFee.getCustomsCurrency()) && cstms_amt >= clearanceEntryFee.getMinimum() && cstms_amt <= clearanceEntryFee.getMaximum())
                    entryFeeCollection.add(clearanceEntryFee);
            }
            // Never null: no match yields an empty collection, and several matching rows are all
            // returned in list order.
            return entryFeeCollection;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }
}
