/*
 * Serializable holder for one country detail row. It stores the code, name and currency as strings
 * and six single-character flags as chars. Each field has a plain getter and setter. A copy
 * constructor copies all nine fields from another instance.
 */
namespace com.priravik.rate.express.Entities
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class Country_dtl : java.io.Serializable
	{
		private String countryCode;
		private String countryName;
		private String currencyCode;
		/// <summary>
		/// The flag fields are chars, so an instance that has not been filled holds '\0' rather
		/// than null.
		/// </summary>
		private char ipdServiceFlag;
		private char countryLevelFlag;
		private char ipfsServiceFlag;
		private char iesServiceFlag;
		private char iedServiceFlag;
		private char iefServiceFlag;

		public virtual String getCountryCode()
		{
			return countryCode;
		}

		public virtual void  setCountryCode(String _countryCode)
		{
			countryCode = _countryCode;
		}

		public virtual String getCountryName()
		{
			return countryName;
		}

		public virtual void  setCountryName(String _countryName)
		{
			countryName = _countryName;
		}

		public virtual String getCurrencyCode()
		{
			return currencyCode;
		}

		public virtual void  setCurrencyCode(String _currencyCode)
		{
			currencyCode = _currencyCode;
		}

		public virtual char getIpdServiceFlag()
		{
			return ipdServiceFlag;
		}

		public virtual void  setIpdServiceFlag(char _ipdServiceFlag)
		{
			ipdServiceFlag = _ipdServiceFlag;
		}

		public virtual char getCountryLevelFlag()
		{
			return countryLevelFlag;
		}

		public virtual void  setCountryLevelFlag(char _countryLevelFlag)
		{
			countryLevelFlag = _countryLevelFlag;
		}

		public virtual char getIpfsServiceFlag()
		{
			return ipfsServiceFlag;
		}

		public virtual void  setIpfsServiceFlag(char _ipfsServiceFlag)
		{
			ipfsServiceFlag = _ipfsServiceFlag;
		}

		public virtual char getIesServiceFlag()
		{
			return iesServiceFlag;
		}

		public virtual void  setIesServiceFlag(char _iesServiceFlag)
		{
			iesServiceFlag = _iesServiceFlag;
		}

		public virtual char getIedServiceFlag()
		{
			return iedServiceFlag;
		}

		public virtual void  setIedServiceFlag(char _iedServiceFlag)
		{
			iedServiceFlag = _iedServiceFlag;
		}

		public virtual char getIefServiceFlag()
		{
			return iefServiceFlag;
		}

		public virtual void  setIefServiceFlag(char _iefServiceFlag)
		{
			iefServiceFlag = _iefServiceFlag;
		}

		/// <summary>
		/// Leaves the string fields null and the char flags '\0' until the setters are called.
		/// </summary>
		public Country_dtl()
		{
		}

		/// <summary>
		/// Copies the nine fields one by one through the virtual setters, so a subclass override of
		/// a setter also runs during the copy. Passing null for value throws NullReferenceException
		/// on the first getter call.
		/// </summary>
		public Country_dtl(Country_dtl value)
		{
			setCountryCode(value.getCountryCode());
			setCountryName(value.getCountryName());
			setCurrencyCode(value.getCurrencyCode());
			setIpdServiceFlag(value.getIpdServiceFlag());
			setCountryLevelFlag(value.getCountryLevelFlag());
			setIpfsServiceFlag(value.getIpfsServiceFlag());
			setIesServiceFlag(value.getIesServiceFlag());
			setIedServiceFlag(value.getIedServiceFlag());
			setIefServiceFlag(value.getIefServiceFlag());
		}
	}
}
