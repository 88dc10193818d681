using System;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.ms.vjsharp;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;

namespace com.priravik.rate.express.Entities {
	// ------------------------------------------------------------
	// LAC_CurCntryLoc Entity
	// ------------------------------------------------------------
	[JavaInterfaces("1;java/io/Serializable;")]
	public class LacCurCntryLoc : Object, Serializable {
		// ---------------------
		// Instance Variables
		// ---------------------
		private LacCurCntryLoc_dtlCollection dtlRecords;
		
		// ---------------------
		// Getters & Setters
		// ---------------------
		public virtual LacCurCntryLoc_dtlCollection getDetailRecords() {
			return dtlRecords;
		}
		/// <param name="value">* LAC_CurCntryLoc_dtlCollection
		/// </param>
		public virtual void setDetailRecords(LacCurCntryLoc_dtlCollection value) {
			// The collection is stored by reference, not copied, and passing null makes the later
			// get and add calls throw.
			dtlRecords = value;
		}
		/// <param name="recNum"> - int index
		/// </param>
		public virtual LacCurCntryLoc_dtl getDetailRecord(int recNum) {
			return dtlRecords.get(recNum);
		}
		/// <param name="index"> - index record number
		/// </param>
		/// <param name="value"> - LAC_CurCntryLoc_dtl object
		/// </param>
		public virtual void setDetailRecord(int index, LacCurCntryLoc_dtl value) {
			dtlRecords.add(index, value);
		}
		/// <param name="value"> - LAC_CurCntryLoc_dtl object
		/// </param>
		public virtual void setDetailRecord(LacCurCntryLoc_dtl value) {
			dtlRecords.add(value);
		}
		public LacCurCntryLoc() {
			// Create a new basic collection
			dtlRecords = new LacCurCntryLoc_dtlCollection();
		}
		/// <summary>
		/// The copy shares the source's detail collection, so changes through either object show in
		/// both.
		/// </summary>
		public LacCurCntryLoc(LacCurCntryLoc value): base() {
			setDetailRecords(value.getDetailRecords());
		}
		// ---------------------------------------
		// Overridden Methods from Object
		// ---------------------------------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end LAC_CurCntryLoc

}//end namespace com.priravik.rate.express.Entities
