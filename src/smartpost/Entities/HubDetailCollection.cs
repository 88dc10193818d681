/*
 * Holds HubDetail entries in a public java.util ArrayList and adds a lookup that picks an entry by
 * hub number and ship date. The setter adopts the caller's list rather than copying it. Typed
 * getters cast elements to HubDetail.
 */
using System;
using java.util;

namespace com.priravik.rate.smartpost.Entities
{
    public class HubDetailCollection
        : java.io.Serializable
    {
        public ArrayList theList;

        private const long serialVersionUID = 1L;

        public HubDetailCollection()
        {
            theList = new ArrayList();
        }

        public virtual Iterator iterator()
        {
            return theList.listIterator();
        }

        public virtual int size()
        {
            return theList.size();
        }

        public virtual ArrayList getHubDetailList()
        {
            return theList;
        }

        public virtual void setHubDetailList(ArrayList value)
        {
            theList = value;
        }

        public virtual void add(HubDetail value)
        {
            theList.add(value);
        }

        public virtual HubDetail get(int index)
        {
            return (HubDetail)theList.get(index);
        }

        public virtual void remove(int index)
        {
            theList.remove(index);
        }

        public virtual HubDetail[] toArray()
        {
            return (HubDetail[])theList.toArray(new HubDetail[theList.size()]);
        }

        /// <summary>
        /// Scans in list order and returns the first entry with hubNumber whose start and end
        /// strings enclose shipDate, with both ends inclusive; returns null if none does. The
        /// comparison is ordinal on the raw text, so all dates must share one fixed-width sortable
        /// format. For example, the range "0100" to "0199" contains "0150" and "0199" but not
        /// "0200".
        /// </summary>
        public virtual HubDetail findByShipDateAndHubNumber(String shipDate, int hubNumber)
        {
            for (int i = 0; i < theList.size(); i++)
            {
                HubDetail h = (HubDetail)theList.get(i);
                if (String.CompareOrdinal(shipDate, h.getStartDate()) >= 0 && String.CompareOrdinal(shipDate, h.getEndDate()) <= 0 && hubNumber == h.getHubNumber())
                {
                    return h;
                }
            }

            return null;
        }
    }
}
