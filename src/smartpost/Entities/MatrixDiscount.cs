/*
 * Holds one serializable matrix discount row. It carries account, product and origin country
 * codes, a zone number, a unit of measure with a low and high weight, a discount percentage, and
 * start, end and last-update values kept as strings. Both constructors first set every string to
 * empty and every int to 0; the copy constructor then copies all eleven fields from another
 * instance. equals compares the same eleven fields in declaration order and returns false at the
 * first difference.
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

namespace com.priravik.rate.smartpost.Entities {
	// ------------------------------------------------------------
	// Matrix_Discount Entity
	// ------------------------------------------------------------
	[JavaInterfaces("1;java/io/Serializable;")]
	public class MatrixDiscount : Object, Serializable {
		// ---------------------
		// Instance Variables
		// ---------------------
		private string accountNumber;
		private string productCode;
		private string originCountryCode;
		private int zoneNum;
		private string unitOfMeasure;
		/// <summary>
		/// Stored as given. Nothing here enforces an order between lowWeight and highWeight; their
		/// unit is kept separately in unitOfMeasure.
		/// </summary>
		private int lowWeight;
		private int highWeight;
		/// <summary>
		/// A whole-number percentage, so a value such as 12.5 cannot be held.
		/// </summary>
		private int discountPct;
		/// <summary>
		/// Dates are text, so equals matches them only when the text is identical; two spellings of
		/// the same day count as different.
		/// </summary>
		private string startDate;
		private string endDate;
		private string lastUpdate;
		
		// ---------------------
		// Constructors
		// ---------------------
		public MatrixDiscount(): base() {
			
			// Empty strings rather than null give a new instance a non-null value in every string
			// field until a setter assigns one.
			accountNumber = "";
			productCode = "";
			originCountryCode = "";
			zoneNum = 0;
			unitOfMeasure = "";
			lowWeight = 0;
			highWeight = 0;
			discountPct = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
		}//end constructor
		
		/// <summary>copy constructor</summary>
		public MatrixDiscount(MatrixDiscount o): base() {
			
			accountNumber = "";
			productCode = "";
			originCountryCode = "";
			zoneNum = 0;
			unitOfMeasure = "";
			lowWeight = 0;
			highWeight = 0;
			discountPct = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";

			// These assignments replace the defaults set above, so every field ends up as in o,
			// including a null string if o holds one.
			accountNumber = o.accountNumber;
			productCode = o.productCode;
			originCountryCode = o.originCountryCode;
			zoneNum = o.zoneNum;
			unitOfMeasure = o.unitOfMeasure;
			lowWeight = o.lowWeight;
			highWeight = o.highWeight;
			discountPct = o.discountPct;
			startDate = o.startDate;
			endDate = o.endDate;
			lastUpdate = o.lastUpdate;
		}//end copy constructor
		// ------------------------
		// Public Methods
		// ------------------------
		/// <summary>Check values and compares if they are equal. </summary>
		public virtual bool equals(MatrixDiscount o) {
			
			// o must not be null, since its fields are read directly.
			if (!StringImpl.equals(accountNumber, o.accountNumber))
				return false;
			if (!StringImpl.equals(productCode, o.productCode))
				return false;
			if (!StringImpl.equals(originCountryCode, o.originCountryCode))
				return false;
			// Ints are compared with != and strings with StringImpl.equals. For example, rows
			// alike except for zoneNum 2 against 3 return false here.
			if (zoneNum != o.zoneNum)
				return false;
			if (!StringImpl.equals(unitOfMeasure, o.unitOfMeasure))
				return false;
			if (lowWeight != o.lowWeight)
				return false;
			if (highWeight != o.highWeight)
				return false;
			if (discountPct != o.discountPct)
				return false;
			if (!StringImpl.equals(startDate, o.startDate))
				return false;
			if (!StringImpl.equals(endDate, o.endDate))
				return false;
			if (!StringImpl.equals(lastUpdate, o.lastUpdate))
				return false;
			// Reached only when all eleven fields match.
			return true;
		}//end equals
		// ----------------------
		// Getters and Setters
		// ----------------------
		public virtual string getAccountNumber() {
			return accountNumber;
		}
		public virtual void setAccountNumber(string _accountNumber) {
			accountNumber = _accountNumber;
		}

		public virtual string getProductCode() {
			return productCode;
		}
		public virtual void setProductCode(string _productCode) {
			productCode = _productCode;
		}

		public virtual string getOriginCountryCode() {
			return originCountryCode;
		}
		public virtual void setOriginCountryCode(string _originCountryCode) {
			originCountryCode = _originCountryCode;
		}

		public virtual int getZoneNum() {
			return zoneNum;
		}
		public virtual void setZoneNum(int _zoneNum) {
			zoneNum = _zoneNum;
		}

		public virtual string getUnitOfMeasure() {
			return unitOfMeasure;
		}
		public virtual void setUnitOfMeasure(string _unitOfMeasure) {
			unitOfMeasure = _unitOfMeasure;
		}

		public virtual int getLowWeight() {
			return lowWeight;
		}
		public virtual void setLowWeight(int _lowWeight) {
			lowWeight = _lowWeight;
		}

		public virtual int getHighWeight() {
			return highWeight;
		}
		public virtual void setHighWeight(int _highWeight) {
			highWeight = _highWeight;
		}

		public virtual int getDiscountPct() {
			return discountPct;
		}
		public virtual void setDiscountPct(int _discountPct) {
			discountPct = _discountPct;
		}

		public virtual string getStartDate() {
			return startDate;
		}
		public virtual void setStartDate(string _startDate) {
			startDate = _startDate;
		}

		public virtual string getEndDate() {
			return endDate;
		}
		public virtual void setEndDate(string _endDate) {
			endDate = _endDate;
		}

		public virtual string getLastUpdate() {
			return lastUpdate;
		}
		public virtual void setLastUpdate(string _lastUpdate) {
			lastUpdate = _lastUpdate;
		}
		
		// ----------------------------------------------------------------------
		// Private Constants
		// ----------------------------------------------------------------------
		private const long serialVersionUID = 1L;
		// ---------------------------------------
		// Overridden Methods from Object
		// ---------------------------------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			// Shallow copy; the string fields share references with this object.
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end Matrix_Discount

}//end namespace com.priravik.rate.smartpost.Entities
