/*
 * Holds one row of rate data as plain get/set fields: account and country strings plus twelve int
 * and double values. The copy constructor and equals both walk all fourteen fields in declaration
 * order. A new field must be added to both of them, or copies will drop it and comparisons will
 * ignore it.
 */
namespace com.priravik.rate.ground.Entities
{
	public class MultiWeight : java.io.Serializable {

		private string accountNumber;
		private int serviceCode;
		private string countryCode;
		private int zoneNum;
		private int tier;
		private int lowWeight;
		private int highWeight;
		private int deficitWeight;
		private double baseRateAmt;
		private double discountPercent;
		private double netRate;
		private int minShipWeight;
		private int avgPkgWeight;
		private double minShipCharge;
		/// <summary>
		/// Version id for serialization through java.io.Serializable. Changing it makes previously
		/// serialized forms stop matching.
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
			serviceCode =     _serviceCode;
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
			zoneNum =     _zoneNum;
		}

		public virtual int getTier()
		{
			return tier;
		}

		public virtual void setTier(int _tier)
		{
			tier =     _tier;
		}

		public virtual int getLowWeight()
		{
			return lowWeight;
		}

		public virtual void setLowWeight(int _lowWeight)
		{
			lowWeight =     _lowWeight;
		}

		public virtual int getHighWeight()
		{
			return highWeight;
		}

		public virtual void setHighWeight(int _highWeight)
		{
			highWeight =     _highWeight;
		}

		public virtual int getDeficitWeight()
		{
			return deficitWeight;
		}

		public virtual void setDeficitWeight(int _deficitWeight)
		{
			deficitWeight =     _deficitWeight;
		}

		public virtual double getBaseRateAmt()
		{
			return baseRateAmt;
		}

		public virtual void setBaseRateAmt(double _baseRateAmt)
		{
			baseRateAmt =     _baseRateAmt;
		}

		public virtual double getDiscountPercent()
		{
			return discountPercent;
		}

		public virtual void setDiscountPercent(double _discountPercent)
		{
			discountPercent =     _discountPercent;
		}

		public virtual double getNetRate()
		{
			return netRate;
		}

		public virtual void setNetRate(double _netRate)
		{
			netRate =     _netRate;
		}

		public virtual int getMinShipWeight()
		{
			return minShipWeight;
		}

		public virtual void setMinShipWeight(int _minShipWeight)
		{
			minShipWeight =     _minShipWeight;
		}

		public virtual int getAvgPkgWeight()
		{
			return avgPkgWeight;
		}

		public virtual void setAvgPkgWeight(int _avgPkgWeight)
		{
			avgPkgWeight =     _avgPkgWeight;
		}

		public virtual double getMinShipCharge()
		{
			return minShipCharge;
		}

		public virtual void setMinShipCharge(double _minShipCharge)
		{
			minShipCharge =     _minShipCharge;
		}


		/// <summary>
		/// Leaves both strings null and every number zero. Calling equals on such an object throws
		/// until setAccountNumber and setCountryCode have run.
		/// </summary>
		public MultiWeight() {
		}

		/// <summary>
		/// Copies field by field through the virtual accessors. The strings end up as shared
		/// references, which is harmless because strings are immutable. A null value throws
		/// NullReferenceException at the first getter.
		/// </summary>
		public MultiWeight(MultiWeight value)
		{
			setAccountNumber(value.getAccountNumber());
			setServiceCode(value.getServiceCode());
			setCountryCode(value.getCountryCode());
			setZoneNum(value.getZoneNum());
			setTier(value.getTier());
			setLowWeight(value.getLowWeight());
			setHighWeight(value.getHighWeight());
			setDeficitWeight(value.getDeficitWeight());
			setBaseRateAmt(value.getBaseRateAmt());
			setDiscountPercent(value.getDiscountPercent());
			setNetRate(value.getNetRate());
			setMinShipWeight(value.getMinShipWeight());
			setAvgPkgWeight(value.getAvgPkgWeight());
			setMinShipCharge(value.getMinShipCharge());

		}


		/// <summary>
		/// Returns false at the first differing field, checked in declaration order. Strings are
		/// compared with Equals, so case matters, and this object's account number and country code
		/// must be non-null. Doubles are compared exactly, so 0.1 + 0.2 against 0.3 counts as a
		/// difference. The lowercase name does not override object.Equals or GetHashCode, so
		/// dictionaries and List.Contains never use this comparison.
		/// </summary>
		public virtual bool equals(MultiWeight value ) {
			if ( !getAccountNumber().Equals( value.getAccountNumber())) return false;
			if ( getServiceCode() != value.getServiceCode() ) return false;
			if ( !getCountryCode().Equals( value.getCountryCode())) return false;
			if ( getZoneNum() != value.getZoneNum() ) return false;
			if ( getTier() != value.getTier() ) return false;
			if ( getLowWeight() != value.getLowWeight() ) return false;
			if ( getHighWeight() != value.getHighWeight() ) return false;
			if ( getDeficitWeight() != value.getDeficitWeight() ) return false;
			if ( getBaseRateAmt() != value.getBaseRateAmt() ) return false;
			if ( getDiscountPercent() != value.getDiscountPercent() ) return false;
			if ( getNetRate() != value.getNetRate() ) return false;
			if ( getMinShipWeight() != value.getMinShipWeight() ) return false;
			if ( getAvgPkgWeight() != value.getAvgPkgWeight() ) return false;
			if ( getMinShipCharge() != value.getMinShipCharge() ) return false;
			return true;
		}

	}
}
