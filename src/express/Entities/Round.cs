/*
 * Holds a serializable rounding setting: a decimal position, the decimal places to return, a
 * one-character rounding method, the decimal position after rounding, and a collection of
 * Round_dtl detail records. The default constructor creates an empty detail collection. The copy
 * constructor copies the four scalar values but takes over the source's collection reference, so
 * detail records added through either object appear in both.
 */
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
	// Round Entity
	// ------------------------------------------------------------
	[JavaInterfaces("1;java/io/Serializable;")]
	public class Round : Object, Serializable {
		// ---------------------
		// Instance Variables
		// ---------------------
		private short decimalPos;
		private short returnDecimalPlaces;
		private char roundingMethod;
		private short decimalPosAfterRounding;
		/// <summary>
		/// Created empty by the default constructor; the copy constructor shares the source's
		/// collection instead of making a new one.
		/// </summary>
		private Round_dtlCollection dtlRecords;
		
		// ---------------------
		// Getters & Setters
		// ---------------------
		public virtual short getDecimalPos() {
			return decimalPos;
		}
		public virtual void setDecimalPos(short _decimalPos) {
			decimalPos = _decimalPos;
		}
		
		public virtual short getReturnDecimalPlaces() {
			return returnDecimalPlaces;
		}
		public virtual void setReturnDecimalPlaces(short _returnDecimalPlaces) {
			returnDecimalPlaces = _returnDecimalPlaces;
		}
		
		public virtual char getRoundingMethod() {
			return roundingMethod;
		}
		public virtual void setRoundingMethod(char _roundingMethod) {
			roundingMethod = _roundingMethod;
		}
		
		public virtual short getDecimalPosAfterRounding() {
			return decimalPosAfterRounding;
		}
		public virtual void setDecimalPosAfterRounding(short _decimalPosAfterRounding) {
			decimalPosAfterRounding = _decimalPosAfterRounding;
		}
		
		public virtual Round_dtlCollection getDetailRecords() {
			return dtlRecords;
		}
		/// <param name="value">* Round_dtlCollection
		/// </param>
		public virtual void setDetailRecords(Round_dtlCollection value) {
			dtlRecords = value;
		}
		/// <param name="recNum"> - int index
		/// </param>
		public virtual Round_dtl getDetailRecord(int recNum) {
			// Reads through to Round_dtlCollection.get, which decides what happens for an index
			// outside the collection.
			return dtlRecords.get(recNum);
		}
		/// <param name="index"> - index record number
		/// </param>
		/// <param name="value"> - Round_dtl object
		/// </param>
		public virtual void setDetailRecord(int index, Round_dtl value) {
			// Both setDetailRecord overloads call add on the held collection. On an object made by
			// the copy constructor, they therefore change the source's records as well.
			dtlRecords.add(index, value);
		}
		/// <param name="value"> - Round_dtl object
		/// </param>
		public virtual void setDetailRecord(Round_dtl value) {
			dtlRecords.add(value);
		}
		public Round() {
			// Create a new basic collection
			dtlRecords = new Round_dtlCollection();
		}
		public Round(Round value): base() {
			setDecimalPos(value.getDecimalPos());
			setReturnDecimalPlaces(value.getReturnDecimalPlaces());
			setRoundingMethod(value.getRoundingMethod());
			setDecimalPosAfterRounding(value.getDecimalPosAfterRounding());
			// Only the reference is copied here, so the new Round and value share one detail
			// collection.
			setDetailRecords(value.getDetailRecords());
		}
		// ---------------------------------------
		// Overridden Methods from Object
		// ---------------------------------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			// Shallow copy: the clone shares dtlRecords with this object.
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end Round

}//end namespace com.priravik.rate.express.Entities
