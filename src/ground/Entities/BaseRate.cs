/*
 * Carries one base-rate row: rating table code, origin and destination country codes, zone,
 * weight, rate amount, and effective and end dates, all as plain get/set pairs. The copy
 * constructor and equals both cover all eight fields, so a copy equals its source unless the rate
 * is NaN.
 */
using System;
namespace com.priravik.rate.ground.Entities{
	
	[Serializable]
	public class BaseRate
	{
		private System.String ratingTableCode;

        private System.String originCountryCode;
		
		private System.String destinationCountryCode;
		
		private int zoneNum;
		
		private int weight;
		
		private double baseRate;
		
		private System.String effectiveDate;
		
		private System.String endDate;
		
		private const long serialVersionUID = 1L;
		
		public virtual System.String getRatingTableCode()
		{
			return ratingTableCode;
		}

		public virtual void  setRatingTableCode(System.String _ratingTableCode)
		{
			ratingTableCode = _ratingTableCode;
		}

		public virtual System.String getOriginCountryCode()
		{
			return originCountryCode;
		}

		public virtual void  setOriginCountryCode(System.String _originCountryCode)
		{
			originCountryCode = _originCountryCode;
		}

		public virtual System.String getDestinationCountryCode()
		{
			return destinationCountryCode;
		}

		public virtual void  setDestinationCountryCode(System.String _destinationCountryCode)
		{
			destinationCountryCode = _destinationCountryCode;
		}

		public virtual int getZoneNum()
		{
			return zoneNum;
		}

		public virtual void  setZoneNum(int _zoneNum)
		{
			zoneNum = _zoneNum;
		}

		public virtual int getWeight()
		{
			return weight;
		}

		public virtual void  setWeight(int _weight)
		{
			weight = _weight;
		}

		public virtual double getBaseRate()
		{
			return baseRate;
		}

		public virtual void  setBaseRate(double _baseRate)
		{
			baseRate = _baseRate;
		}

		public virtual System.String getEffectiveDate()
		{
			return effectiveDate;
		}

		public virtual void  setEffectiveDate(System.String _effectiveDate)
		{
			effectiveDate = _effectiveDate;
		}

		public virtual System.String getEndDate()
		{
			return endDate;
		}

		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		public BaseRate()
		{
		}
		
		/// <summary>
		/// Copies field by field through the setters; strings are immutable, so sharing their
		/// references gives an independent copy.
		/// </summary>
		public BaseRate(BaseRate value)
		{
			this.setRatingTableCode(value.getRatingTableCode());
			this.setOriginCountryCode(value.getOriginCountryCode());
			this.setDestinationCountryCode(value.getDestinationCountryCode());
			this.setZoneNum(value.getZoneNum());
			this.setWeight(value.getWeight());
			this.setBaseRate(value.getBaseRate());
			this.setEffectiveDate(value.getEffectiveDate());
			this.setEndDate(value.getEndDate());
		}
		
		/// <summary>
		/// This overloads Object.Equals rather than overriding it, so hash-based collections and
		/// Object.Equals calls do not use it; value must not be null.
		/// </summary>
		public virtual bool equals(BaseRate value)
		{
			// String.Equals treats two nulls as equal and compares case-sensitively, so "ABC" and
			// "abc" differ.
			if (!System.String.Equals(this.getRatingTableCode(), value.getRatingTableCode()))
				return false;
			if (!System.String.Equals(this.getOriginCountryCode(), value.getOriginCountryCode()))
				return false;
			if (!System.String.Equals(this.getDestinationCountryCode(), value.getDestinationCountryCode()))
				return false;
			if (this.getZoneNum() != value.getZoneNum())
				return false;
			if (this.getWeight() != value.getWeight())
				return false;
			// The doubles are compared exactly: 12.5 and 12.500000001 are unequal, and a NaN rate
			// never equals anything.
			if (this.getBaseRate() != value.getBaseRate())
				return false;
			if (!System.String.Equals(this.getEffectiveDate(), value.getEffectiveDate()))
				return false;
			if (!System.String.Equals(this.getEndDate(), value.getEndDate()))
				return false;
			return true;
		}
	}
}
