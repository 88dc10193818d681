using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Hub Config table
    /// </summary>
    [JavaInterface()]
    public interface HubConfigDataAccessInterface
    {
        /// <summary>
        /// Load HubConfig by accountNumber
        /// </summary>
        /// <param name="accountNumber">
        /// Account Number
        /// </param>
        /// <returns>
        /// HubConfigCollection containing hub config values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        HubConfigCollection loadByAccountNumber(String accountNumber);

    }
}
