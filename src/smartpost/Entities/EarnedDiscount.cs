/*
 * Serializable record of one earned discount: account, product and discount codes, percent and
 * amount, start and end dates, and last update, with every field defaulting to an empty string or
 * zero. It implements java.lang.Comparable, and compareTo passes through sortorder to
 * stringcompare so that sorting orders discounts by start date. It also has a field-by-field
 * equals.
 */
using System;
namespace com.priravik.rate.smartpost.Entities {
	[Serializable]
	public class EarnedDiscount : java.lang.Comparable {
		private System.String accountNumber;
		private System.String productCode;
		private System.String discountCode;
		private int discountPct;
		private int discountAmt;
		private System.String startDate;
		private System.String endDate;
		private System.String lastUpdate;
		private const long serialVersionUID = 1L;
		public EarnedDiscount()  {
			accountNumber = "";
			productCode = "";
			discountCode = "";
			discountPct = 0;
			discountAmt = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
		}
		/// <summary>
		/// Sets the defaults, then copies all eight fields from o, which must not be null.
		/// </summary>
		public EarnedDiscount(EarnedDiscount o)  {
			accountNumber = "";
			productCode = "";
			discountCode = "";
			discountPct = 0;
			discountAmt = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
			accountNumber = o.accountNumber;
			productCode = o.productCode;
			discountCode = o.discountCode;
			discountPct = o.discountPct;
			discountAmt = o.discountAmt;
			startDate = o.startDate;
			endDate = o.endDate;
			lastUpdate = o.lastUpdate;
		}
		/// <summary>
		/// Lower-case equals is not an override of Object.Equals, so hash-based collections ignore
		/// it. A null string field on either object, or a null o, throws.
		/// </summary>
		public virtual bool equals(EarnedDiscount o) {
			if (!(accountNumber.Equals(o.accountNumber))) return false;
			if (!(productCode.Equals(o.productCode))) return false;
			if (!(discountCode.Equals(o.discountCode))) return false;
			if (discountPct != o.discountPct) return false;
			if (discountAmt != o.discountAmt) return false;
			if (!(startDate.Equals(o.startDate))) return false;
			if (!(endDate.Equals(o.endDate))) return false;
			if (!(lastUpdate.Equals(o.lastUpdate))) return false;
			return true;
		}
		public virtual System.String getAccountNumber() {
			return accountNumber;
		}
		public virtual void setAccountNumber(System.String _accountNumber) {
			this.accountNumber = _accountNumber;
		}
		public virtual System.String getProductCode() {
			return productCode;
		}
		public virtual void setProductCode(System.String _productCode) {
			this.productCode = _productCode;
		}
		public virtual System.String getDiscountCode() {
			return discountCode;
		}
		public virtual void setDiscountCode(System.String _discountCode) {
			this.discountCode = _discountCode;
		}
		public virtual int getDiscountPct() {
			return discountPct;
		}
		public virtual void setDiscountPct(int _discountPct) {
			this.discountPct = _discountPct;
		}
		public virtual int getDiscountAmt() {
			return discountAmt;
		}
		public virtual void setDiscountAmt(int _discountAmt) {
			this.discountAmt = _discountAmt;
		}
		public virtual System.String getStartDate() {
			return startDate;
		}
		public virtual void setStartDate(System.String _startDate) {
			this.startDate = _startDate;
		}
		public virtual System.String getEndDate() {
			return endDate;
		}
		public virtual void setEndDate(System.String _endDate) {
			this.endDate = _endDate;
		}
		public virtual System.String getLastUpdate() {
			return lastUpdate;
		}
		public virtual void setLastUpdate(System.String _lastUpdate) {
			this.lastUpdate = _lastUpdate;
		}
		/// <summary>
		/// o must be an EarnedDiscount, since any other type fails the cast with
		/// InvalidCastException. A null o passes the cast but throws in sortorder.
		/// </summary>
		public virtual int compareTo(System.Object o) {
			com.priravik.rate.smartpost.Entities.EarnedDiscount ed = this;
			return ed.sortorder((com.priravik.rate.smartpost.Entities.EarnedDiscount) o);
		}
		/// <summary>
		/// The result rests on startDate alone: a nonzero comparison is returned, and equal start
		/// dates give 0.
		/// </summary>
		private int sortorder(com.priravik.rate.smartpost.Entities.EarnedDiscount ts) {
			com.priravik.rate.smartpost.Entities.EarnedDiscount ed = this;
			int x = ed.stringcompare(getStartDate(), ts.getStartDate());
			if (x != 0) return x;
			return ed.stringcompare(getStartDate(), ts.getStartDate());
		}
		/// <summary>
		/// Compares char codes position by position, then lengths. "abc" against "abd" gives 'c' -
		/// 'd' = -1, and "ab" against "abc" gives 2 - 3 = -1. The comparison is ordinal and
		/// case-sensitive, and null arguments throw NullReferenceException.
		/// </summary>
		private int stringcompare(System.String s1, System.String s2) {
			int l1 = s1.Length;
			int l2 = s2.Length;
			for (int i = 0, lmt = System.Math.Min(l1, l2); i < lmt; i++) {
				char c1 = s1[i];
				char c2 = s2[i];
				if (c1 != c2) return c1 - c2;
			}
			return l1 - l2;
		}
	}
}
