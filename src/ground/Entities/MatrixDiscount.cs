/*
 * Serializable value holder for a discount percentage that applies to an account, service code,
 * country code and zone, together with a unit of measure and the integer bounds fromWeight and
 * toWeight. The copy constructor and equals cover all eight fields in the same order, so any field
 * added here has to be added to both.
 */
using System;

namespace com.priravik.rate.ground.Entities
{


    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class MatrixDiscount : java.io.Serializable
    {
        private string accountNumber;
        private int serviceCode;
        private string countryCode;
        private int zoneNum;
        private string unitOfMeasure;
        /// <summary>
        /// Whole-number weight bounds; the class itself does not check that fromWeight is at most
        /// toWeight.
        /// </summary>
        private int fromWeight;
        private int toWeight;
        private double discountPercent;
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

        public virtual string getUnitOfMeasure()
        {
            return unitOfMeasure;
        }

        public virtual void setUnitOfMeasure(string _unitOfMeasure)
        {
            unitOfMeasure = _unitOfMeasure;
        }

        public virtual int getFromWeight()
        {
            return fromWeight;
        }

        public virtual void setFromWeight(int _fromWeight)
        {
            fromWeight = _fromWeight;
        }

        public virtual int getToWeight()
        {
            return toWeight;
        }

        public virtual void setToWeight(int _toWeight)
        {
            toWeight = _toWeight;
        }

        public virtual double getDiscountPercent()
        {
            return discountPercent;
        }

        public virtual void setDiscountPercent(double _discountPercent)
        {
            discountPercent = _discountPercent;
        }

        public MatrixDiscount()
            :base()
        {
        }

        /// <summary>
        /// Copies the eight fields through the setters; a null source throws on the first getter
        /// call.
        /// </summary>
        public MatrixDiscount(MatrixDiscount value) : this()
		{
			setAccountNumber(value.getAccountNumber());
			setServiceCode(value.getServiceCode());
			setCountryCode(value.getCountryCode());
			setZoneNum(value.getZoneNum());
			setUnitOfMeasure(value.getUnitOfMeasure());
			setFromWeight(value.getFromWeight());
			setToWeight(value.getToWeight());
			setDiscountPercent(value.getDiscountPercent());
		}
		
		/// <summary>
		/// Returns false at the first differing field, checked in declaration order; strings go
		/// through StringImpl.equals and numbers through !=, so discountPercent must match exactly.
		/// This overload does not override Object.Equals or GetHashCode.
		/// </summary>
		public virtual bool equals(MatrixDiscount value)
		{
			bool result = false;

			if (!com.ms.vjsharp.lang.StringImpl.equals(getAccountNumber(), value.getAccountNumber()))
				return result;
			if(getServiceCode() != value.getServiceCode())
				return result;
			if (!com.ms.vjsharp.lang.StringImpl.equals(getCountryCode(), value.getCountryCode()))
				return result;
			if(getZoneNum() != value.getZoneNum())
				return result;
			if (!com.ms.vjsharp.lang.StringImpl.equals(getUnitOfMeasure(), value.getUnitOfMeasure()))
				return result;
			if(getFromWeight() != value.getFromWeight())
				return result;
			if(getToWeight() != value.getToWeight())
				return result;
			if(getDiscountPercent() != value.getDiscountPercent())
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
