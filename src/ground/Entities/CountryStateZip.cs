/*
 * Holds one country, state and zip range record for ground rating: a country code, an effective
 * country code, the from and to zip, a state code and a state description, all as strings. Besides
 * getters and setters it offers a copy constructor, a field-by-field equality test and a shallow
 * clone.
 */
namespace com.priravik.rate.ground.Entities {
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class CountryStateZip : java.io.Serializable {
		private new System.String countryCode;
		private new System.String effectiveCountryCode;
		private new System.String fromZip;
		private new System.String toZip;
		private new System.String stateCode;
		private new System.String stateDesc;
		private const long serialVersionUID = 1L;

		public new virtual System.String getCountryCode() {
			return countryCode;
		}

		public new virtual void setCountryCode(System.String _countryCode) {
			countryCode = _countryCode;
		}

		public new virtual System.String getEffectiveCountryCode() {
			return effectiveCountryCode;
		}

		public new virtual void
			setEffectiveCountryCode(System.String _effectiveCountryCode) {
			effectiveCountryCode = _effectiveCountryCode;
		}

		public new virtual System.String getFromZip() {
			return fromZip;
		}

		public new virtual void setFromZip(System.String _fromZip) {
			fromZip = _fromZip;
		}

		public new virtual System.String getToZip() {
			return toZip;
		}

		public new virtual void setToZip(System.String _toZip) {
			toZip = _toZip;
		}

		public new virtual System.String getStateCode() {
			return stateCode;
		}

		public new virtual void setStateCode(System.String _stateCode) {
			stateCode = _stateCode;
		}

		public new virtual System.String getStateDesc() {
			return stateDesc;
		}

		public new virtual void setStateDesc(System.String _stateDesc) {
			stateDesc = _stateDesc;
		}

		public CountryStateZip() {
		}

		/// <summary>
		/// Copies all six fields through the setters; strings are immutable, so the copy is
		/// independent of the source. Passing null throws on the first getter call.
		/// </summary>
		public CountryStateZip(
			com.priravik.rate.ground.Entities.CountryStateZip value) {
			setCountryCode(value.getCountryCode());
			setEffectiveCountryCode(value.getEffectiveCountryCode());
			setFromZip(value.getFromZip());
			setToZip(value.getToZip());
			setStateCode(value.getStateCode());
			setStateDesc(value.getStateDesc());
		}

		/// <summary>
		/// Compares the six fields in declaration order with StringImpl.equals and returns false at
		/// the first mismatch. This is an overload taking CountryStateZip, not an override of
		/// Equals(object), so .NET collections and Equals calls don't use it, and GetHashCode is
		/// left unchanged.
		/// </summary>
		public new virtual bool
			equals(com.priravik.rate.ground.Entities.CountryStateZip value) {
			if (!com.ms.vjsharp.lang.StringImpl.equals(getCountryCode(),
				value.getCountryCode())) return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(
				getEffectiveCountryCode(),
				value.getEffectiveCountryCode())) return
					false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(getFromZip(),
				value.getFromZip())) return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(getToZip(),
				value.getToZip())) return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(getStateCode(),
				value.getStateCode())) return false;
			if (!com.ms.vjsharp.lang.StringImpl.equals(getStateDesc(),
				value.getStateDesc())) return false;
			return true;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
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
