using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Earned Discount table
    /// </summary>
    [JavaInterface()]
    public interface EarnedDiscountDataAccessInterface
    {
        /// <summary>
        /// Load EarnedDiscount by accountNumber, productCode, and discountCode
        /// </summary>
        /// <param name="accountNumber">Account number</param>
        /// <param name="productCode">SmartPost product code</param>
        /// <param name="discountCode">Specific discount code</param>
        /// <returns>
        /// EarnedDiscountCollection containing rate values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        EarnedDiscountCollection loadByAccountNumberAndProductCodeAndDiscountCode(String accountNumber, String productCode, String discountCode);

    }
}
