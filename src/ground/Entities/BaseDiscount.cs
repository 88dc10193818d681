/*
 * Serializable value holder for a discount percentage tied to an account number, service code,
 * country code and zone number. The copy constructor and equals walk the same five fields in the
 * same order, so a field added to the class needs adding to both to keep copies equal to their
 * source.
 */
using System;

namespace com.priravik.rate.ground.Entities
{


    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class BaseDiscount : java.io.Serializable
    {
        private string accountNumber;
        private int serviceCode;
        private string countryCode;
        private int zoneNum;
        private double discountPercent;
        /// <summary>
        /// Stream version constant for Java-style serialization of this class.
        /// </summary>
        private const long serialVersionUID = 1L;

        public virtual string getAccountNumber()
        {
            return accountNumber;
        }

        public virtual void setAccountNumber(string _accountNumber)
        {
            accountNumber = _accountNumber;
        }

        public virtual int getServiceCode()
        {
            return serviceCode;
        }

        public virtual void setServiceCode(int _serviceCode)
        {
            serviceCode = _serviceCode;
        }

        public virtual string getCountryCode()
        {
            return countryCode;
        }

        public virtual void setCountryCode(string _countryCode)
        {
            countryCode = _countryCode;
        }

        public virtual int getZoneNum()
        {
            return zoneNum;
        }

        public virtual void setZoneNum(int _zoneNum)
        {
            zoneNum = _zoneNum;
        }

        public virtual double getDiscountPercent()
        {
            return discountPercent;
        }

        public virtual void setDiscountPercent(double _discountPercent)
        {
            discountPercent = _discountPercent;
        }

        public BaseDiscount()
            : base()
        {
        }

        /// <summary>
        /// Copies each field through the setters; string fields share the source's string
        /// instances, and a null source throws on the first getter call.
        /// </summary>
        public BaseDiscount(BaseDiscount value)
            : this()
        {
            setAccountNumber(value.getAccountNumber());
            setServiceCode(value.getServiceCode());
            setCountryCode(value.getCountryCode());
            setZoneNum(value.getZoneNum());
            setDiscountPercent(value.getDiscountPercent());
        }

        /// <summary>
        /// Returns false at the first mismatching field. It is a separate overload and does not
        /// override Object.Equals or GetHashCode, so hash-based collections ignore it;
        /// discountPercent is compared exactly, so 0.1 + 0.2 and 0.3 count as different.
        /// </summary>
        public virtual bool equals(BaseDiscount value)
        {
            bool result = false;

            if (!com.ms.vjsharp.lang.StringImpl.equals(getAccountNumber(), value.getAccountNumber()))
                return result;
            if (getServiceCode() != value.getServiceCode())
                return result;
            if (!com.ms.vjsharp.lang.StringImpl.equals(getCountryCode(), value.getCountryCode()))
                return result;
            if (getZoneNum() != value.getZoneNum())
                return result;
            if (getDiscountPercent() != value.getDiscountPercent())
                return result;
            result = true;
            return result;
        }

        /// <summary>
        /// Returns the shallow copy made by base.MemberwiseClone; with only strings and value
        /// fields, the copy shares no mutable state with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        // Converted because of conflict with System.Object.toString() method.

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
