/*
 * Holds one serializable clearance entry fee waiver record. It carries an account number, a
 * business service code, effective and expiration dates stored as longs, origin and destination
 * countries, a waiver code and a waiver percentage. The copy constructor copies all eight values
 * through the getters and setters. equals compares the same eight values one by one and returns
 * false at the first difference. No member parses or validates the values; they are stored as set.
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

namespace com.priravik.rate.ground.Entities {
	// ------------------------------------------------------------
	// ClearanceEntry_FeeWaiver Entity
	// ------------------------------------------------------------
	[JavaInterfaces("1;java/io/Serializable;")]
	public class ClearanceEntryFeeWaiver : Object, Serializable {
		// ---------------------
		// Instance Variables
		// ---------------------
		private string accountNumber;
		private string businessServiceCode;
		/// <summary>
		/// Dates are plain long values; equals compares them with !=, so two records match only
		/// when both numbers are identical.
		/// </summary>
		private long effectiveDate;
		private long expirationDate;
		private string originCountry;
		private string destCountry;
		private string waiverCode;
		/// <summary>
		/// A double that equals compares exactly, so 10.0 and 10.000000001 count as different
		/// waivers.
		/// </summary>
		private double waiverPct;
		
		// ---------------------
		// Getters and Setters
		// ---------------------
		public virtual string getAccountNumber() {
			return accountNumber;
		}
		/// <param name="_accountNumber">* AccountNumber
		/// </param>
		public virtual void setAccountNumber(string _accountNumber) {
			accountNumber = _accountNumber;
		}
		
		public virtual string getBusinessServiceCode() {
			return businessServiceCode;
		}
		/// <param name="_businessServiceCode">* BusinessServiceCode
		/// </param>
		public virtual void setBusinessServiceCode(string _businessServiceCode) {
			businessServiceCode = _businessServiceCode;
		}
		
		public virtual long getEffectiveDate() {
			return effectiveDate;
		}
		/// <param name="_effectiveDate">* EffectiveDate
		/// </param>
		public virtual void setEffectiveDate(long _effectiveDate) {
			effectiveDate = _effectiveDate;
		}
		
		public virtual long getExpirationDate() {
			return expirationDate;
		}
		/// <param name="_expirationDate">* ExpirationDate
		/// </param>
		public virtual void setExpirationDate(long _expirationDate) {
			expirationDate = _expirationDate;
		}
		
		public virtual string getOriginCountry() {
			return originCountry;
		}
		/// <param name="_originCountry">* OriginCountry
		/// </param>
		public virtual void setOriginCountry(string _originCountry) {
			originCountry = _originCountry;
		}
		
		public virtual string getDestCountry() {
			return destCountry;
		}
		/// <param name="_destCountry">* DestCountry
		/// </param>
		public virtual void setDestCountry(string _destCountry) {
			destCountry = _destCountry;
		}
		
		public virtual string getWaiverCode() {
			return waiverCode;
		}
		/// <param name="_waiverCode">* WaiverCode
		/// </param>
		public virtual void setWaiverCode(string _waiverCode) {
			waiverCode = _waiverCode;
		}
		
		public virtual double getWaiverPct() {
			return waiverPct;
		}
		/// <param name="_waiverPct">* WaiverPct
		/// </param>
		public virtual void setWaiverPct(double _waiverPct) {
			waiverPct = _waiverPct;
		}
		
		/// <summary>
		/// All fields keep their defaults: strings null, both dates 0 and waiverPct 0.0.
		/// </summary>
		public ClearanceEntryFeeWaiver() {
		}
		/// <summary>
		/// Strings are shared by reference and the numbers are copied by value. No field holds a
		/// mutable object, so later changes to value do not reach the copy.
		/// </summary>
		public ClearanceEntryFeeWaiver(ClearanceEntryFeeWaiver value): base() {
			setAccountNumber(value.getAccountNumber());
			setBusinessServiceCode(value.getBusinessServiceCode());
			setEffectiveDate(value.getEffectiveDate());
			setExpirationDate(value.getExpirationDate());
			setOriginCountry(value.getOriginCountry());
			setDestCountry(value.getDestCountry());
			setWaiverCode(value.getWaiverCode());
			setWaiverPct(value.getWaiverPct());
		}
		// ------------------------
		// Public Methods
		// ------------------------
		/// <summary>Check values and compares if they are equal. </summary>
		public virtual bool equals(ClearanceEntryFeeWaiver value) {
			// value must not be null, since its getters are called directly. The checks run in
			// this order: account number, service code, dates, countries, waiver code, then
			// percent. The first mismatch ends the comparison.
			if (!StringImpl.equals(getAccountNumber(), value.getAccountNumber()))
				return false;
			if (!StringImpl.equals(getBusinessServiceCode(), value.getBusinessServiceCode()))
				return false;
			if (getEffectiveDate() != value.getEffectiveDate())
				return false;
			if (getExpirationDate() != value.getExpirationDate())
				return false;
			if (!StringImpl.equals(getOriginCountry(), value.getOriginCountry()))
				return false;
			if (!StringImpl.equals(getDestCountry(), value.getDestCountry()))
				return false;
			if (!StringImpl.equals(getWaiverCode(), value.getWaiverCode()))
				return false;
			// For example, two records alike except for waiverPct 25.0 against 25.5 pass every
			// earlier check and fail here.
			if (getWaiverPct() != value.getWaiverPct())
				return false;
			// Reached only when all eight values match.
			return true;
		}//end equals
		// ----------------------------------------------------------------------
		// Private Constants
		// ----------------------------------------------------------------------
		private const long serialVersionUID = 1L;
		// ---------------------------------------
		// Overridden Methods from Object
		// ---------------------------------------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			// Shallow field copy from base.MemberwiseClone.
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}//end ClearanceEntry_FeeWaiver

}//end namespace com.priravik.rate.ground.Entities
