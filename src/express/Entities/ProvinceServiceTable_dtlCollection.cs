/*
 * Wraps a java.util.ArrayList of ProvinceServiceTable_dtl entries and adds typed add, get, remove
 * and array conversion on top of the untyped list. The list can also be reached directly through
 * the public theList field and through its getter and setter, so the typed methods only check
 * values that pass through them.
 */
namespace com.priravik.rate.express.Entities {
	using System;
	using com.ms.vjsharp.cor;
	using java.util;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class ProvinceServiceTable_dtlCollection : java.io.Serializable {
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public new java.util.ArrayList theList;

		public ProvinceServiceTable_dtlCollection() {
			theList = new java.util.ArrayList();
		}

		/// <summary>
		/// Stores the given list itself rather than a copy, so later changes made by either holder
		/// are seen by both.
		/// </summary>
		public ProvinceServiceTable_dtlCollection(
			java.util.ArrayList value) {
			theList = value;
		}

		public new virtual java.util.Iterator iterator() {
			return ((AbstractList)theList).listIterator();
		}

		public new virtual int size() {
			return theList.size();
		}

		public new virtual java.util.ArrayList getProvinceServiceTable_dtlList() {
			return theList;
		}

		public new virtual void
			setProvinceServiceTable_dtlList(java.util.ArrayList value) {
			theList = value;
		}

		public new virtual void
			add(com.priravik.rate.express.Entities.ProvinceServiceTable_dtl
			value) {
			theList.add(value);
		}

		public new virtual void
			add(int index,
			com.priravik.rate.express.Entities.ProvinceServiceTable_dtl value) {
			theList.add(index, value);
		}

		/// <summary>
		/// Casts the stored element, so an entry of another type placed through theList or the
		/// setter fails here rather than when it was added.
		/// </summary>
		public new virtual com.priravik.rate.express.Entities.ProvinceServiceTable_dtl
			get(int index) {
			return
				(com.priravik.rate.express.Entities.ProvinceServiceTable_dtl)theList.
				get(index);
		}

		public new virtual void remove(int index) {
			theList.remove(index);
		}

		/// <summary>
		/// The zero-length typed array makes toArray allocate a new array of the right size and
		/// element type; an empty list yields an empty array.
		/// </summary>
		public new virtual com.priravik.rate.express.Entities.ProvinceServiceTable_dtl[]
			toArray() {
			return
				(com.priravik.rate.express.Entities.ProvinceServiceTable_dtl[])
				theList.toArray(new com.priravik.rate.express.Entities.ProvinceServiceTable_dtl[0]);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override System.String ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
