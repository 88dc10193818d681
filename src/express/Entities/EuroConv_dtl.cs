/*
 * Serializable detail row that pairs a currency type with a long conversion factor. A copy
 * constructor reproduces both fields from another row.
 */
using System;
namespace com.priravik.rate.express.Entities {
	[Serializable]
	public class EuroConv_dtl {
		private String currencyType;
		private long convFactor;
		public virtual String getCurrencyType() {
			return currencyType;
		}
		public virtual void setCurrencyType(String _currencyType) {
			this.currencyType = _currencyType;
		}
		public virtual long getConvFactor() {
			return convFactor;
		}
		public virtual void setConvFactor(long _convFactor) {
			this.convFactor = _convFactor;
		}
		public EuroConv_dtl() {
		}
		/// <summary>
		/// value must not be null, and the currency type string reference is shared with it.
		/// </summary>
		public EuroConv_dtl(EuroConv_dtl value) {
			setCurrencyType(value.getCurrencyType());
			setConvFactor(value.getConvFactor());
		}
	}
}
