/*
 * Describes one ground postal location: a country code, a numeric postal code, and eleven yes/no
 * flags for service eligibility and area types. Like the ground customer profile, it offers a copy
 * constructor and a typed equals that check every member, so two instances can be duplicated and
 * compared by content.
 */
using System;
using java.lang;

namespace com.priravik.rate.ground.Entities
{
	[Serializable]
    public class GroundPostalInfo : java.io.Serializable
	{
        // Member variables
        private String countryCode;
        /// <summary>
        /// Held as an int, so a code written with leading zeros, such as 01234, is stored as 1234.
        /// It then compares equal to a code entered as 1234.
        /// </summary>
        private int postalCode;
        /// <summary>
        /// Every flag starts as false after the parameterless constructor. A flag that no caller
        /// sets therefore reads as false, not as unknown.
        /// </summary>
        private bool adsEligible;
        private bool cartageEligible;
        private bool rural;
        private bool satDeliveryEligible;
        private bool uspsEligible;
        private bool mbgEligible;
        private bool fhdPremiumSvcEligible;
        private bool akUrban;
        private bool hiUrban;
        private bool intraOahu;
        private bool dasExtended;
        private const long serialVersionUID = 1L;

        // Setter/Getter methods
        public virtual String getCountryCode()
		{
			return countryCode;
		}

		public virtual void setCountryCode(String _countryCode)
		{
			countryCode = _countryCode;
		}

		public virtual int getPostalCode()
		{
			return postalCode;
		}

		public virtual void setPostalCode(int _postalCode)
		{
			postalCode = _postalCode;
		}

		public virtual bool getAdsEligible()
		{
			return adsEligible;
		}

		public virtual void setAdsEligible(bool _adsEligible)
		{
			adsEligible = _adsEligible;
		}

		public virtual bool getCartageEligible()
		{
			return cartageEligible;
		}

		public virtual void setCartageEligible(bool _cartageEligible)
		{
			cartageEligible = _cartageEligible;
		}

		public virtual bool getRural()
		{
			return rural;
		}

		public virtual void setRural(bool _rural)
		{
			rural = _rural;
		}

		public virtual bool getSatDeliveryEligible()
		{
			return satDeliveryEligible;
		}

		public virtual void setSatDeliveryEligible(bool _satDeliveryEligible)
		{
			satDeliveryEligible = _satDeliveryEligible;
		}

		public virtual bool getUspsEligible()
		{
			return uspsEligible;
		}

		public virtual void setUspsEligible(bool _uspsEligible)
		{
			uspsEligible = _uspsEligible;
		}

		public virtual bool getMbgEligible()
		{
			return mbgEligible;
		}

		public virtual void setMbgEligible(bool _mbgEligible)
		{
			mbgEligible = _mbgEligible;
		}

		public virtual bool getFhdPremiumSvcEligible()
		{
			return fhdPremiumSvcEligible;
		}

		public virtual void setFhdPremiumSvcEligible(bool _fhdPremiumSvcEligible)
		{
			fhdPremiumSvcEligible = _fhdPremiumSvcEligible;
		}

		public virtual bool getAkUrban()
		{
			return akUrban;
		}

		public virtual void setAkUrban(bool _akUrban)
		{
			akUrban = _akUrban;
		}

		public virtual bool getHiUrban()
		{
			return hiUrban;
		}

		public virtual void setHiUrban(bool _hiUrban)
		{
			hiUrban = _hiUrban;
		}

		public virtual bool getIntraOahu()
		{
			return intraOahu;
		}

		public virtual void setIntraOahu(bool _intraOahu)
		{
			intraOahu = _intraOahu;
		}

		public virtual bool getDasExtended()
		{
			return dasExtended;
		}

		public virtual void setDasExtended(bool value)
		{
			dasExtended = value;
		}

        // Constructors
        public GroundPostalInfo()
		{
		}

        /// <summary>
        /// All thirteen members are bools, an int or a string, so the copy shares no changeable
        /// state with value. Later setter calls on either instance leave the other untouched. A
        /// null value throws on the first getter.
        /// </summary>
        public GroundPostalInfo(GroundPostalInfo value)
		{
			setCountryCode(value.getCountryCode());
			setPostalCode(value.getPostalCode());
			setAdsEligible(value.getAdsEligible());
			setCartageEligible(value.getCartageEligible());
			setRural(value.getRural());
			setSatDeliveryEligible(value.getSatDeliveryEligible());
			setUspsEligible(value.getUspsEligible());
			setMbgEligible(value.getMbgEligible());
			setFhdPremiumSvcEligible(value.getFhdPremiumSvcEligible());
			setAkUrban(value.getAkUrban());
			setHiUrban(value.getHiUrban());
			setIntraOahu(value.getIntraOahu());
			setDasExtended(value.getDasExtended());
		}

		/// <summary>
		/// Checks members in declaration order and stops at the first difference. The country code
		/// uses the null-safe static String.Equals, and the rest compare by value. As a lowercase
		/// method with a typed parameter, it does not override Object.Equals or GetHashCode.
		/// </summary>
		public virtual bool equals(GroundPostalInfo value)
		{
			// Case-sensitive, so "us" and "US" count as different countries here.
			if (!String.Equals(getCountryCode(), value.getCountryCode())) return false;
			if (getPostalCode() != value.getPostalCode()) return false;
			if (getAdsEligible() != value.getAdsEligible()) return false;
			if (getCartageEligible() != value.getCartageEligible()) return false;
			if (getRural() != value.getRural()) return false;
			if (getSatDeliveryEligible() != value.getSatDeliveryEligible()) return false;
			if (getUspsEligible() != value.getUspsEligible()) return false;
			if (getMbgEligible() != value.getMbgEligible()) return false;
			if (getFhdPremiumSvcEligible() != value.getFhdPremiumSvcEligible()) return false;
			if (getAkUrban() != value.getAkUrban()) return false;
			if (getHiUrban() != value.getHiUrban()) return false;
			if (getIntraOahu() != value.getIntraOahu()) return false;
			if (getDasExtended() != value.getDasExtended()) return false;
			return true;
		}
	}
}
