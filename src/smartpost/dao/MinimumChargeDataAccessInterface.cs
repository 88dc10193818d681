using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the minimum charge data
    /// </summary>
    [JavaInterface()]
    public interface MinimumChargeDataAccessInterface
    {
        /// <summary>
        /// Load MinimumCharge by accountNumber, productCode, and originCountryCode
        /// </summary>
        /// <param name="accountNumber">
        /// Account Number
        /// </param>
        /// <param name="productCode">
        /// SmartPost product code
        /// </param>
        /// <param name="originCountryCode">
        /// Three letter code that corresponds to the origin country
        /// </param>
        /// <returns>
        /// MinimumChargeCollection containing values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        MinimumChargeCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode);

    }
}
