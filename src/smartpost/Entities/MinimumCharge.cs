using System;
namespace com.priravik.rate.smartpost.Entities
{
	
	/// <summary>
	/// Every string field starts as an empty string rather than null, so the accessors return empty
	/// text until a setter runs.
	/// </summary>
	[Serializable]
	public class MinimumCharge : java.io.Serializable
	{/// <summary> Serial Version ID
		/// </summary>
		private const long serialVersionUID = 1L;
		
		private System.String accountNumber;
		private System.String productCode;
		private System.String originCountryCode;
		private int zoneNum;
		/// <summary>
		/// The minimum is a plain integer; no unit scaling or range check is applied here.
		/// </summary>
		private int minimumRate;
		private System.String startDate;
		private System.String endDate;
		private System.String lastUpdate;
		
		
		/// <summary>
		/// * MinimumCharge(): Constructor to instantiate the object.
		/// </summary>
		public MinimumCharge()
		{
			accountNumber = "";
			productCode = "";
			originCountryCode = "";
			zoneNum = 0;
			minimumRate = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
		}
		
		
		/// <summary>
		/// Fields are first reset to defaults and then overwritten from the source, so only the
		/// source values remain; a null source throws.
		/// </summary>
		public MinimumCharge(MinimumCharge o)
		{
			accountNumber = "";
			productCode = "";
			originCountryCode = "";
			zoneNum = 0;
			minimumRate = 0;
			startDate = "";
			endDate = "";
			lastUpdate = "";
			// Strings are shared by reference, which is sound because strings cannot be changed in
			// place.
			accountNumber = o.accountNumber;
			productCode = o.productCode;
			originCountryCode = o.originCountryCode;
			zoneNum = o.zoneNum;
			minimumRate = o.minimumRate;
			startDate = o.startDate;
			endDate = o.endDate;
			lastUpdate = o.lastUpdate;
		}
		
		
		/// <summary>
		/// All eight fields must match for a true result, and dates are compared as exact text, so
		/// the same date in another format counts as different.
		/// </summary>
		public virtual bool equals(MinimumCharge o)
		{
			// String.Equals treats two nulls as equal and a null against any text as unequal, so a
			// setter that stores null does not break the comparison.
			if (!System.String.Equals(accountNumber, o.accountNumber))
				return false;
			if (!System.String.Equals(productCode, o.productCode))
				return false;
			if (!System.String.Equals(originCountryCode, o.originCountryCode))
				return false;
			if (zoneNum != o.zoneNum)
				return false;
			if (minimumRate != o.minimumRate)
				return false;
			if (!System.String.Equals(startDate, o.startDate))
				return false;
			if (!System.String.Equals(endDate, o.endDate))
				return false;
			if (!System.String.Equals(lastUpdate, o.lastUpdate))
				return false;
			
			// This lower-case overload does not override Object.Equals, so hashed collections and
			// Equals calls ignore it; a null argument throws.
			return true;
		}
		
		
		/// <summary>
		/// * getAccountNumber(): Getter method for the account number.
		/// </summary>
		/// <returns>
		/// * Account Number
		/// </returns>
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		
		
		/// <summary>
		/// * setAccountNumber(): Setter method for the account number
		/// </summary>
		/// <param name="_accountNumber">
		/// * Account Number
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		
		/// <summary>
		/// * getProductCode(): Getter method for the product code.
		/// </summary>
		/// <returns>
		/// * productCode
		/// </returns>
		public virtual System.String getProductCode()
		{
			return productCode;
		}
		
		
		/// <summary>
		/// * setProductCode(): Setter method for the product code.
		/// </summary>
		/// <param name="_productCode">
		/// * Product Code.
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setProductCode(System.String _productCode)
		{
			productCode = _productCode;
		}
		
		
		/// <summary>
		/// * getOriginCountryCode(): Getter method for the origin country code.
		/// </summary>
		/// <returns>
		/// * originCountryCode
		/// </returns>
		public virtual System.String getOriginCountryCode()
		{
			return originCountryCode;
		}
		
		
		/// <summary>
		/// * setOriginCountryCode(): Setter method for the origin country code.
		/// </summary>
		/// <param name="_originCountryCode">
		/// * Origin Country Code
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setOriginCountryCode(System.String _originCountryCode)
		{
			originCountryCode = _originCountryCode;
		}
		
		
		/// <summary>
		/// * getZoneNum(): Getter method for the zone number.
		/// </summary>
		/// <returns>
		/// * zoneNum
		/// </returns>
		public virtual int getZoneNum()
		{
			return zoneNum;
		}
		
		
		/// <summary>
		/// * setZoneNum(): Setter method for the zone number
		/// </summary>
		/// <param name="_zoneNum">
		/// * Zone Number
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setZoneNum(int _zoneNum)
		{
			zoneNum = _zoneNum;
		}
		
		
		/// <summary> getMinimumRate(): Getter method for the minimumRate
		/// </summary>
		/// <returns> * minimumRate
		/// </returns>
		public virtual int getMinimumRate()
		{
			return minimumRate;
		}
		
		
		/// <summary>
		/// * setMinimumRate(): Setter method for the minimumRate
		/// </summary>
		/// <param name="_minimumRate">
		/// * Minimum Rate
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setMinimumRate(int _minimumRate)
		{
			minimumRate = _minimumRate;
		}
		
		
		/// <summary>
		/// * getStartDate(): Getter method for the start date of the rate scale
		/// </summary>
		/// <returns>
		/// * StartDate.
		/// </returns>
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		
		
		/// <summary>
		/// * setStartDate(): Setter method for the start date of the rate scale
		/// </summary>
		/// <param name="_startDate">
		/// * String date.
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		
		
		/// <summary>
		/// * getEndDate(): Getter method for the date the rate scale expires
		/// </summary>
		/// <returns>
		/// * endDate
		/// </returns>
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		
		
		/// <summary>
		/// * setEndDate(): Setter method for the date the rate scale expires
		/// </summary>
		/// <param name="_endDate">
		/// * String
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		
		
		/// <summary>
		/// * getLastUpdate(): Getter method for the date of the lastUpdate.
		/// </summary>
		/// <returns>
		/// * String
		/// </returns>
		public virtual System.String getLastUpdate()
		{
			return lastUpdate;
		}
		
		
		/// <summary>
		/// * setLastUpdate(): Setter method for the date of the lastUpdate.
		/// </summary>
		/// <param name="_lastUpdate">
		/// * String date.
		/// </param>
		/// <returns>
		/// * void
		/// </returns>
		public virtual void  setLastUpdate(System.String _lastUpdate)
		{
			lastUpdate = _lastUpdate;
		}
	}
}
