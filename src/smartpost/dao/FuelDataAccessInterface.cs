using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Fuel table
    /// </summary>
    [JavaInterface()]
    public interface FuelDataAccessInterface
    {
        /// <summary>
        /// Load Fuel by accountNumber
        /// </summary>
        /// <param name="accountNumber">
        /// Account Number
        /// </param>
        /// <returns>
        /// FuelCollection containing fuel values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        FuelCollection loadByAccountNumber(String accountNumber);

    }
}
