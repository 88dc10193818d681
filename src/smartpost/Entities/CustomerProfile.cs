/*
 * Serializable record of one customer profile's rating settings: account, ship country, origin
 * ZIP, rate-from and sub-pound flags, rate table, extra service code and last update. Every field
 * starts as an empty string, zero or false, so no string field is null unless a setter stores
 * null. A copy constructor and a field-by-field equals accompany the plain getters and setters.
 */
using System;
namespace com.priravik.rate.smartpost.Entities {
	[Serializable]
	public class CustomerProfile {
		private System.String accountNumber;
		private System.String shipCountryCode;
		private int originZip;
		private System.String rateFromFlag;
		private bool subPoundFlag;
		private int rateTable;
		private int extraServiceCode;
		private System.String lastUpdate;
		private const long serialVersionUID = 1L;
		public CustomerProfile()  {
			accountNumber = "";
			shipCountryCode = "";
			originZip = 0;
			rateFromFlag = "";
			subPoundFlag = false;
			rateTable = 0;
			extraServiceCode = 0;
			lastUpdate = "";
		}
		/// <summary>
		/// Assigns the same defaults first, then overwrites all eight fields from o, so the result
		/// matches o field for field. o must not be null.
		/// </summary>
		public CustomerProfile(CustomerProfile o)  {
			accountNumber = "";
			shipCountryCode = "";
			originZip = 0;
			rateFromFlag = "";
			subPoundFlag = false;
			rateTable = 0;
			extraServiceCode = 0;
			lastUpdate = "";
			accountNumber = o.accountNumber;
			shipCountryCode = o.shipCountryCode;
			originZip = o.originZip;
			rateFromFlag = o.rateFromFlag;
			subPoundFlag = o.subPoundFlag;
			rateTable = o.rateTable;
			extraServiceCode = o.extraServiceCode;
			lastUpdate = o.lastUpdate;
		}
		/// <summary>
		/// Lower-case equals does not override Object.Equals, so Equals, GetHashCode and hash-based
		/// collections do not use it. All eight fields are compared, strings by value. A null
		/// string field on this object, which a setter can store, throws NullReferenceException, as
		/// does a null o.
		/// </summary>
		public virtual bool equals(CustomerProfile o) {
			if (!(accountNumber.Equals((System.Object) o.accountNumber))) return false;
			if (!(shipCountryCode.Equals((System.Object) o.shipCountryCode))) return false;
			if (originZip != o.originZip) return false;
			if (!(rateFromFlag.Equals((System.Object) o.rateFromFlag))) return false;
			if (subPoundFlag != o.subPoundFlag) return false;
			if (rateTable != o.rateTable) return false;
			if (extraServiceCode != o.extraServiceCode) return false;
			if (!(lastUpdate.Equals((System.Object) o.lastUpdate))) return false;
			return true;
		}
		public virtual System.String getAccountNumber() {
			return accountNumber;
		}
		public virtual void setAccountNumber(System.String _accountNumber) {
			this.accountNumber = _accountNumber;
		}
		public virtual System.String getShipCountryCode() {
			return shipCountryCode;
		}
		public virtual void setShipCountryCode(System.String _shipCountryCode) {
			this.shipCountryCode = _shipCountryCode;
		}
		public virtual int getOriginZip() {
			return originZip;
		}
		public virtual void setOriginZip(int _originZip) {
			this.originZip = _originZip;
		}
		public virtual System.String getRateFromFlag() {
			return rateFromFlag;
		}
		public virtual void setRateFromFlag(System.String _rateFromFlag) {
			this.rateFromFlag = _rateFromFlag;
		}
		public virtual bool getSubPoundFlag() {
			return subPoundFlag;
		}
		public virtual void setSubPoundFlag(bool _subPoundFlag) {
			this.subPoundFlag = _subPoundFlag;
		}
		public virtual int getRateTable() {
			return rateTable;
		}
		public virtual void setRateTable(int _rateTable) {
			this.rateTable = _rateTable;
		}
		public virtual int getExtraServiceCode() {
			return extraServiceCode;
		}
		public virtual void setExtraServiceCode(int _extraServiceCode) {
			this.extraServiceCode = _extraServiceCode;
		}
		public virtual System.String getLastUpdate() {
			return lastUpdate;
		}
		public virtual void setLastUpdate(System.String _lastUpdate) {
			this.lastUpdate = _lastUpdate;
		}
	}
}
