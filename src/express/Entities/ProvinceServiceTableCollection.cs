/*
 * Serializable typed wrapper over a java.util.ArrayList of ProvinceServiceTable objects. get and
 * toArray cast entries back to ProvinceServiceTable, so they assume every stored item is one.
 */
using System;
using System.Collections;
namespace com.priravik.rate.express.Entities {
	[Serializable]
	public class ProvinceServiceTableCollection {
		public java.util.ArrayList theList;
		public ProvinceServiceTableCollection()  {
			theList = new java.util.ArrayList();
		}
		/// <summary>
		/// Keeps the given list itself, not a copy, so later changes made through either reference
		/// are seen by both.
		/// </summary>
		public ProvinceServiceTableCollection(java.util.ArrayList value)  {
			theList = value;
		}
		public virtual java.util.Iterator iterator() {
			return theList.listIterator();
		}
		public virtual int size() {
			return theList.size();
		}
		public virtual java.util.ArrayList getProvinceServiceTableList() {
			return theList;
		}
		public virtual void setProvinceServiceTableList(java.util.ArrayList value) {
			theList = value;
		}
		public virtual void add(com.priravik.rate.express.Entities.ProvinceServiceTable value) {
			theList.add(value);
		}
		/// <summary>
		/// Inserts at index through the list's add, shifting later entries up by one rather than
		/// replacing one.
		/// </summary>
		public virtual void add(int index, com.priravik.rate.express.Entities.ProvinceServiceTable value) {
			theList.add(index, value);
		}
		public virtual com.priravik.rate.express.Entities.ProvinceServiceTable get(int index) {
			return ((com.priravik.rate.express.Entities.ProvinceServiceTable) theList.get(index));
		}
		public virtual void remove(int index) {
			theList.remove(index);
		}
		/// <summary>
		/// The zero-length typed array tells toArray which element type to use, and a correctly
		/// sized ProvinceServiceTable array is returned.
		/// </summary>
		public virtual com.priravik.rate.express.Entities.ProvinceServiceTable[] toArray() {
			java.util.ArrayList myCollection = theList;
			return (com.priravik.rate.express.Entities.ProvinceServiceTable[]) myCollection.toArray(new com.priravik.rate.express.Entities.ProvinceServiceTable[0]);
		}
	}
}
