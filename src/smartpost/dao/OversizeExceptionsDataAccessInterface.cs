using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Oversize Exceptions table
    /// </summary>
    [JavaInterface()]
    public interface OversizeExceptionsDataAccessInterface
    {
        /// <summary>
        /// Load OversizeExceptions by accountNumber
        /// </summary>
        /// <param name="accountNumber">
        /// Account Number
        /// </param>
        /// <returns>
        /// OversizeExceptionsCollection containing oversize charge values if any found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        OversizeExceptionsCollection loadByAccountNumber(String accountNumber);

    }
}
