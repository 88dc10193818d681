/*
 * Holds one ground minimum-charge row as a serializable value: the keys that identify it, plus a
 * minimum package weight and a minimum rate. The copy constructor copies all seven fields through
 * the setters. equals compares the same seven fields one by one and stops at the first difference.
 */
using System;

namespace com.priravik.rate.ground.Entities
{
	public class MinimumCharge : java.io.Serializable
	{
		/// <summary>
		/// Serialization version number used by java.io serialization to decide whether a stored
		/// object matches this class.
		/// </summary>
		private const long serialVersionUID = 1L;

		private string accountNumber;
		private string unitOfMeasure;
		private int zoneNum;
		private string countryCode;
		private int serviceCode;
		private int minPkgWeight;
		private double minRate;

		public MinimumCharge()
		{
		}

		/// <summary>
		/// value must not be null; the string fields end up referring to the same immutable string
		/// instances.
		/// </summary>
		public MinimumCharge(MinimumCharge value)
		{
			setAccountNumber(value.getAccountNumber());
			setUnitOfMeasure(value.getUnitOfMeasure());
			setZoneNum(value.getZoneNum());
			setCountryCode(value.getCountryCode());
			setServiceCode(value.getServiceCode());
			setMinPkgWeight(value.getMinPkgWeight());
			setMinRate(value.getMinRate());
		}

		public virtual string getAccountNumber()
		{
			return accountNumber;
		}

		public virtual void setAccountNumber(string _accountNumber)
		{
			accountNumber = _accountNumber;
		}

		public virtual string getUnitOfMeasure()
		{
			return unitOfMeasure;
		}

		public virtual void setUnitOfMeasure(string _unitOfMeasure)
		{
			unitOfMeasure = _unitOfMeasure;
		}

		public virtual int getZoneNum()
		{
			return zoneNum;
		}

		public virtual void setZoneNum(int _zoneNum)
		{
			zoneNum = _zoneNum;
		}

		public virtual string getCountryCode()
		{
			return countryCode;
		}

		public virtual void setCountryCode(string _countryCode)
		{
			countryCode = _countryCode;
		}

		public virtual int getServiceCode()
		{
			return serviceCode;
		}

		public virtual void setServiceCode(int _serviceCode)
		{
			serviceCode = _serviceCode;
		}

		public virtual int getMinPkgWeight()
		{
			return minPkgWeight;
		}

		public virtual void setMinPkgWeight(int _minPkgWeight)
		{
			minPkgWeight = _minPkgWeight;
		}

		public virtual double getMinRate()
		{
			return minRate;
		}

		public virtual void setMinRate(double _minRate)
		{
			minRate = _minRate;
		}

		/// <summary>
		/// This overload takes a MinimumCharge, not an object, so it does not override Equals and
		/// is not called by code that uses object equality. The account number, unit of measure and
		/// country code of this instance must be non-null, because Equals is called on them.
		/// minRate is compared exactly, so 5.0 and 5.000001 count as different.
		/// </summary>
		public virtual bool equals(MinimumCharge value)
		{
			if (!getAccountNumber().Equals(value.getAccountNumber())) return false;
			if (!getUnitOfMeasure().Equals(value.getUnitOfMeasure())) return false;
			if (getZoneNum() != value.getZoneNum()) return false;
			if (!getCountryCode().Equals(value.getCountryCode())) return false;
			if (getServiceCode() != value.getServiceCode()) return false;
			if (getMinPkgWeight() != value.getMinPkgWeight()) return false;
			if (getMinRate() != value.getMinRate()) return false;
			return true;
		}
	}
}
