using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Extra Service data
    /// </summary>
    [JavaInterface()]
    public interface ExtraServiceDataAccessInterface
    {
        /// <summary>
        /// Load entire ExtraService data collection.  This method takes no parameters since it will be used
        /// for client side processing where nothing is known ahead of time.
        /// </summary>
        /// <returns>
        /// ExtraServiceCollection containing all values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        ExtraServiceCollection load();

        /// <summary>
        /// Load entire ExtraService data collection by service table id, originCountryCode, and 
        /// destinationCountryCode.
        /// </summary>
        /// <param name="extraServiceTable">
        /// numeric Id used to search the extra service tables
        /// </param>
        /// <param name="originCountryCode">
        /// Three letter code that corresponds to the origin country
        /// </param>
        /// <param name="destinationCountryCode">
        /// Three letter code that corresponds to the destination country
        /// </param>
        /// <returns>
        /// ExtraServiceCollection containing values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        ExtraServiceCollection loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(int extraServiceTable, String originCountryCode, String destinationCountryCode);

    }
}
