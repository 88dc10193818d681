using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Customer Profile table
    /// </summary>
    [JavaInterface()]
    public interface CustomerProfileDataAccessInterface
    {

        /// <summary>
        /// Load CustomerProfile by accountNumber and shipCountryCode
        /// </summary>
        /// <param name="accountNumber">Account Number</param>
        /// <param name="shipCountryCode">Three letter code that corresponds to the origin country</param>
        /// <returns>
        ///  CustomerProfileCollection containing values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        CustomerProfileCollection loadByAccountNumberAndShipCountryCode(String accountNumber, String shipCountryCode);

    }
}
