/*
 * Carries a ground customer's profile: account number, customer type, ship, bill and national
 * country codes, rating table and extra service codes, and separate domestic and international dim
 * divisors and thresholds. A copy constructor and a field-by-field equals let callers duplicate a
 * profile and compare two profiles by content rather than by object identity. The class only
 * stores values and applies no rules to them.
 */
using System;
using java.lang;
using java.io;

namespace com.priravik.rate.ground.Entities
{
	[Serializable]
    public class GroundCustomerProfile : Serializable
	{
        private String accountNumber;
        private String customerType;
        private String shipCountryCode;
        private String billCountryCode;
        private String nationalCountryCode;
        private String ratingTableCode;
        private String extraServiceCode;
        private String fhdExtraServiceCode;
        /// <summary>
        /// Domestic and international shipments each have their own divisor and threshold pair. An
        /// int left unset by the parameterless constructor reads as 0.
        /// </summary>
        private int domesticDimDivisor;
        private int internationalDimDivisor;
        private String osDimFlag;
        private int domesticDimThreshold;
        private int internationalDimThreshold;
        private const long serialVersionUID = 1L;

        // Setter/getter methods
        public virtual String getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void setAccountNumber(String _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual String getCustomerType()
		{
			return customerType;
		}

		public virtual void setCustomerType(String _customerType)
		{
			customerType = _customerType;
		}

		public virtual String getShipCountryCode()
		{
			return shipCountryCode;
		}

		public virtual void setShipCountryCode(String _shipCountryCode)
		{
			shipCountryCode = _shipCountryCode;
		}

		public virtual String getBillCountryCode()
		{
			return billCountryCode;
		}

		public virtual void setBillCountryCode(String _billCountryCode)
		{
			billCountryCode = _billCountryCode;
		}

		public virtual String getNationalCountryCode()
		{
			return nationalCountryCode;
		}

		public virtual void setNationalCountryCode(String _nationalCountryCode)
		{
			nationalCountryCode = _nationalCountryCode;
		}

		public virtual String getRatingTableCode()
		{
			return ratingTableCode;
		}

		public virtual void setRatingTableCode(String _ratingTableCode)
		{
			ratingTableCode = _ratingTableCode;
		}

		public virtual String getExtraServiceCode()
		{
			return extraServiceCode;
		}

		public virtual void setExtraServiceCode(String _extraServiceCode)
		{
			extraServiceCode = _extraServiceCode;
		}

		public virtual String getFhdExtraServiceCode()
		{
			return fhdExtraServiceCode;
		}

		public virtual void setFhdExtraServiceCode(String _fhdExtraServiceCode)
		{
			fhdExtraServiceCode = _fhdExtraServiceCode;
		}

		public virtual int getDomesticDimDivisor()
		{
			return domesticDimDivisor;
		}

		public virtual void setDomesticDimDivisor(int _domesticDimDivisor)
		{
			domesticDimDivisor = _domesticDimDivisor;
		}

		public virtual int getInternationalDimDivisor()
		{
			return internationalDimDivisor;
		}

		public virtual void setInternationalDimDivisor(int _internationalDimDivisor)
		{
			internationalDimDivisor = _internationalDimDivisor;
		}

		public virtual String getOsDimFlag()
		{
			return osDimFlag;
		}

		public virtual void setOsDimFlag(String _osDimFlag)
		{
			osDimFlag = _osDimFlag;
		}

		public virtual int getDomesticDimThreshold()
		{
			return domesticDimThreshold;
		}

		public virtual void setDomesticDimThreshold(int _domesticDimThreshold)
		{
			domesticDimThreshold = _domesticDimThreshold;
		}

		public virtual int getInternationalDimThreshold()
		{
			return internationalDimThreshold;
		}

		public virtual void setInternationalDimThreshold(int _internationalDimThreshold)
		{
			internationalDimThreshold = _internationalDimThreshold;
		}

        // Constructors
        public GroundCustomerProfile()
		{
		}

        /// <summary>
        /// Copy constructor that routes every value through its setter. The copy gets the same
        /// string instances and int values as value, and since strings cannot be changed, later
        /// setter calls on either profile do not affect the other. A null value throws on the first
        /// getter call.
        /// </summary>
        public GroundCustomerProfile(GroundCustomerProfile value)
		{
			setAccountNumber(value.getAccountNumber());
			setCustomerType(value.getCustomerType());
			setShipCountryCode(value.getShipCountryCode());
			setBillCountryCode(value.getBillCountryCode());
			setNationalCountryCode(value.getNationalCountryCode());
			setRatingTableCode(value.getRatingTableCode());
			setExtraServiceCode(value.getExtraServiceCode());
			setFhdExtraServiceCode(value.getFhdExtraServiceCode());
			setDomesticDimDivisor(value.getDomesticDimDivisor());
			setInternationalDimDivisor(value.getInternationalDimDivisor());
			setOsDimFlag(value.getOsDimFlag());
			setDomesticDimThreshold(value.getDomesticDimThreshold());
			setInternationalDimThreshold(value.getInternationalDimThreshold());
		}

		/// <summary>
		/// Compares all thirteen fields in declaration order and returns false at the first
		/// mismatch. Strings go through the static String.Equals, which is case-sensitive and
		/// treats two null codes as equal. Because the method is a lowercase equals with a typed
		/// parameter, it does not override Object.Equals or GetHashCode. Hashtable lookups and
		/// similar collections therefore still match profiles by reference.
		/// </summary>
		public virtual bool equals(GroundCustomerProfile value)
		{
			// For example, account numbers "A1" and "a1" differ, so the comparison stops here and
			// returns false.
			if (!String.Equals(getAccountNumber(), value.getAccountNumber())) return false;
			if (!String.Equals(getCustomerType(), value.getCustomerType())) return false;
			if (!String.Equals(getShipCountryCode(), value.getShipCountryCode())) return false;
			if (!String.Equals(getBillCountryCode(), value.getBillCountryCode())) return false;
			if (!String.Equals(getNationalCountryCode(), value.getNationalCountryCode())) return false;
			if (!String.Equals(getRatingTableCode(), value.getRatingTableCode())) return false;
			if (!String.Equals(getExtraServiceCode(), value.getExtraServiceCode())) return false;
			if (!String.Equals(getFhdExtraServiceCode(), value.getFhdExtraServiceCode())) return false;
			// Integer fields compare by value, so two profiles that both left a divisor or
			// threshold unset (0) match on it.
			if (getDomesticDimDivisor() != value.getDomesticDimDivisor()) return false;
			if (getInternationalDimDivisor() != value.getInternationalDimDivisor()) return false;
			if (!String.Equals(getOsDimFlag(), value.getOsDimFlag())) return false;
			if (getDomesticDimThreshold() != value.getDomesticDimThreshold()) return false;
			if (getInternationalDimThreshold() != value.getInternationalDimThreshold()) return false;
			return true;
		}
	}
}
