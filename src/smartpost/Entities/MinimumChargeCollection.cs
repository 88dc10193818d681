/*
 * Serializable list of MinimumCharge records backed by a java.util.ArrayList. Besides plain list
 * operations, it offers a filter by zone number and a lookup by ship date and zone.
 */
using System;
namespace com.priravik.rate.smartpost.Entities {
	[Serializable]
	public class MinimumChargeCollection {
		/// <summary>
		/// The list is public, and setMinimumChargeList replaces it by reference, so outside code
		/// can change the contents directly.
		/// </summary>
		public java.util.ArrayList theList;
		private const long serialVersionUID = 1L;
		public MinimumChargeCollection() {
			theList = new java.util.ArrayList();
		}
		public virtual java.util.Iterator iterator() {
			return theList.listIterator();
		}
		public virtual int size() {
			return theList.size();
		}
		public virtual java.util.ArrayList getMinimumChargeList() {
			return theList;
		}
		public virtual void setMinimumChargeList(java.util.ArrayList value) {
			theList = value;
		}
		public virtual void add(MinimumCharge value) {
			theList.add(value);
		}
		public virtual MinimumCharge get(int index) {
			return ((MinimumCharge) theList.get(index));
		}
		public virtual void remove(int index) {
			theList.remove(index);
		}
		public virtual MinimumCharge[] toArray() {
			java.util.ArrayList myCollection = theList;
			return (MinimumCharge[]) myCollection.toArray(new MinimumCharge[0]);
		}
		/// <summary>
		/// Returns a new collection holding the same MinimumCharge objects, not copies, whose zone
		/// matches, kept in list order. No match gives an empty collection, not null.
		/// </summary>
		public virtual com.priravik.rate.smartpost.Entities.MinimumChargeCollection filterByZoneNum(int zoneNum) {
			com.priravik.rate.smartpost.Entities.MinimumChargeCollection filteredMinimumChargeCollection = new com.priravik.rate.smartpost.Entities.MinimumChargeCollection();
			
			for (int index = 0; index < theList.size(); index++) {
				com.priravik.rate.smartpost.Entities.MinimumCharge currMinimumCharge = ((com.priravik.rate.smartpost.Entities.MinimumCharge) theList.get(index));
				if (currMinimumCharge.getZoneNum() != zoneNum) {
					continue;
				}
				filteredMinimumChargeCollection.add(currMinimumCharge);
			}
			return filteredMinimumChargeCollection;
		}
		/// <summary>
		/// Returns the first record, in list order, whose zone equals zoneNum and whose start and
		/// end dates bound shipDate inclusively under ordinal comparison, so with overlapping
		/// ranges list order decides. With start "100", end "199" and ship date "150", both checks
		/// pass. With ship date "200" the end check fails. null is returned when nothing matches.
		/// </summary>
		public virtual com.priravik.rate.smartpost.Entities.MinimumCharge findByShipDateAndZoneNum(System.String shipDate, int zoneNum) {
			for (int index = 0; index < theList.size(); index++) {
				com.priravik.rate.smartpost.Entities.MinimumCharge chkMinimumCharge = ((com.priravik.rate.smartpost.Entities.MinimumCharge) theList.get(index));
				if ((System.String.CompareOrdinal(shipDate, chkMinimumCharge.getStartDate()) >= 0) && (System.String.CompareOrdinal(shipDate, chkMinimumCharge.getEndDate()) <= 0) && (zoneNum == chkMinimumCharge.getZoneNum())) {
					return chkMinimumCharge;
				}
			}
			return null;
		}
	}
}
