using System.IO;
using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Matrix Discount table
    /// </summary>
    [JavaInterface()]
    public interface MatrixDiscountDataAccessInterface
    {

        /// <summary>
        /// Load MatrixDiscount by accountNumber, productCode, and originCountryCode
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
        /// MatrixDiscountCollection containing rate values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        MatrixDiscountCollection loadByAccountNumberAndProductCodeAndOriginCountryCode(String accountNumber, String productCode, String originCountryCode);

    }
}
