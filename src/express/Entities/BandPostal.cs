/*
 * Serializable holder for a postal band: start and end dates, an account number, a country list
 * and a band line, each reached through getter and setter pairs. isCountryInList tests a code
 * against the country list. The copy constructor builds a new instance from another one through
 * those same accessors.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class BandPostal : Serializable
    {
        private const long serialVersionUID = 1L;
        private string startDate;
        private string endDate;
        private string accountNumber;
        private BandPostal_CountryInfo countryList;
        private BandPostal_AmountInfo bandLine;

        /// <summary>
        /// Compares the code against each entry of the country list without regard to case and
        /// returns on the first match, so "de" matches an entry "DE". countryList must be set
        /// before calling, because its codes are read without a null check.
        /// </summary>
        public virtual bool isCountryInList(string countryCode)
        {
            string[] countryCodes = countryList.getCountryCodes();
            int countryCount = countryCodes.Length;
            for (int i = 0; i < countryCount; i++)
            {
                if (StringImpl.equalsIgnoreCase(countryCode, countryCodes[i]))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual string getStartDate()
        {
            return startDate;
        }

        public virtual void setStartDate(string _startDate)
        {
            startDate = _startDate;
        }

        public virtual string getEndDate()
        {
            return endDate;
        }

        public virtual void setEndDate(string _endDate)
        {
            endDate = _endDate;
        }

        public virtual string getAccountNumber()
        {
            return accountNumber;
        }

        public virtual void setAccountNumber(string _accountNumber)
        {
            accountNumber = _accountNumber;
        }

        public virtual BandPostal_CountryInfo getCountryList()
        {
            return countryList;
        }

        public virtual void setCountryList(BandPostal_CountryInfo _countryList)
        {
            countryList = _countryList;
        }

        public virtual BandPostal_AmountInfo getBandLine()
        {
            return bandLine;
        }

        public virtual void setBandLine(BandPostal_AmountInfo _bandLine)
        {
            bandLine = _bandLine;
        }

        public BandPostal()
        {
        }

        /// <summary>
        /// Copies through the setters, so the new instance shares the source's country list and
        /// band line objects rather than copies of them. A null source throws on the first getter.
        /// </summary>
        public BandPostal(BandPostal value)
        {
            setStartDate(value.getStartDate());
            setEndDate(value.getEndDate());
            setAccountNumber(value.getAccountNumber());
            setCountryList(value.getCountryList());
            setBandLine(value.getBandLine());
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
