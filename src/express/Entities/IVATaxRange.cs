/*
 * Describes one tax range: a postal-code span, an effective-date span, a border-city flag (kept in
 * the field cf) and a tax percentage. isWithinPostalRange and isWithinEffectiveDate test a given
 * postal code or date against the stored bounds. Both return false when any value involved is
 * null.
 */
using System;
using com.priravik.rate.util;
namespace com.priravik.rate.express.Entities {
	public class IVATaxRange {
		public virtual System.String getBeginPostal() {
			return beginPostal;
		}
		public virtual void setBeginPostal(System.String beginPostal) {
			this.beginPostal = beginPostal;
		}
		public virtual System.String getEndPostal() {
			return endPostal;
		}
		public virtual void setEndPostal(System.String endPostal) {
			this.endPostal = endPostal;
			// An empty end postal falls back to beginPostal, so setBeginPostal must be called
			// first. For example, begin "100" with end "" gives the one-value range 100 to 100.
			if (this.endPostal != null && this.endPostal.Equals("")) this.endPostal = beginPostal;
		}
		public virtual System.String getStartDate() {
			return startDate;
		}
		public virtual void setStartDate(System.String startDate) {
			this.startDate = startDate;
		}
		public virtual System.String getEndDate() {
			return endDate;
		}
		public virtual void setEndDate(System.String endDate) {
			this.endDate = endDate;
			// An empty end date is replaced by a fixed default string, so an open-ended range
			// still has an upper bound for isWithinEffectiveDate.
			if (this.endDate != null && this.endDate.Equals("")) this.endDate = "20701231";
		}
		public virtual bool isBorderCity() {
			return cf;
		}
		public virtual void setBorderCity(bool isBorderCity) {
			cf = isBorderCity;
		}
		public virtual long getTaxPct() {
			return taxPct;
		}
		public virtual void setTaxPct(long taxPct) {
			this.taxPct = taxPct;
		}
		public virtual bool isWithinPostalRange(System.String postal) {
			if (postal == null || beginPostal == null || endPostal == null) return false;
			// Bounds are compared as numbers, not text, and both ends are inclusive. With begin
			// "100", end "199" and postal "150", the check finds 150 >= 100 and 150 <= 199 and
			// returns true.
			long lpostal = com.priravik.rate.util.Text.parseLong(postal);
			if ((lpostal >= com.priravik.rate.util.Text.parseLong(beginPostal)) && (lpostal <= com.priravik.rate.util.Text.parseLong(endPostal))) return true;
			return false;
		}
		public virtual bool isWithinEffectiveDate(System.String date) {
			if (date == null || startDate == null || endDate == null) return false;
			// This is an inclusive ordinal, case-insensitive string comparison. Ordering therefore
			// matches real date order only when all three strings share one fixed-width format.
			if (String.Compare(date, startDate, StringComparison.OrdinalIgnoreCase) >= 0 && String.Compare(date, endDate, StringComparison.OrdinalIgnoreCase) <= 0) return true;
			return false;
		}
		private System.String beginPostal;
		private System.String endPostal;
		private System.String startDate;
		private System.String endDate;
		private bool cf;
		private long taxPct;
		public IVATaxRange() {
		}
	}
}
