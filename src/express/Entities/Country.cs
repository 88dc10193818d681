/*
 * Serializable country record holding start and end dates, account number and region code. It also
 * holds a Country_dtlCollection of detail rows, reached as a whole or one row at a time through
 * the collection's get and add.
 */
using System;
namespace com.priravik.rate.express.Entities {
	[Serializable]
	public class Country {
		private String startDate;
		private String endDate;
		private String accountNumber;
		private String regionCode;
		private Country_dtlCollection dtlRecords;
		public virtual String getStartDate() {
			return startDate;
		}
		public virtual void setStartDate(String _startDate) {
			this.startDate = _startDate;
		}
		public virtual String getEndDate() {
			return endDate;
		}
		public virtual void setEndDate(String _endDate) {
			this.endDate = _endDate;
		}
		public virtual String getAccountNumber() {
			return accountNumber;
		}
		public virtual void setAccountNumber(String _accountNumber) {
			this.accountNumber = _accountNumber;
		}
		public virtual String getRegionCode() {
			return regionCode;
		}
		public virtual void setRegionCode(String _regionCode) {
			this.regionCode = _regionCode;
		}
		public virtual Country_dtlCollection getDetailRecords() {
			return dtlRecords;
		}
		public virtual void setDetailRecords(Country_dtlCollection value) {
			dtlRecords = value;
		}
		public virtual Country_dtl getDetailRecord(int recNum) {
			return dtlRecords.get(recNum);
		}
		public virtual void setDetailRecord(int index, Country_dtl value) {
			dtlRecords.add(index, value);
		}
		public virtual void  setDetailRecord(Country_dtl value) {
			dtlRecords.add(value);
		}
		/// <summary>
		/// Only this constructor creates a fresh, empty detail collection.
		/// </summary>
		public Country() {
			dtlRecords = new Country_dtlCollection();
		}
		/// <summary>
		/// The detail collection is shared with value, not copied, so rows added through either
		/// object appear in both. value must not be null.
		/// </summary>
		public Country(Country value) {
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setAccountNumber(value.getAccountNumber());
			setRegionCode(value.getRegionCode());
			setDetailRecords(value.getDetailRecords());
		}
	}
}
