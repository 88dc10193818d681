using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Base Rate data
    /// </summary>
    [JavaInterface()]
    public interface BaseRateDataAccessInterface
    {
        /// <summary>
        /// This method will read the data file and parse the values into a collection of 
        /// Base Rate objects
        /// </summary>
        /// <returns>
        /// BaseRateCollection containing rate values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        BaseRateCollection load();

        /// <summary>
        /// Load base rates (or base rate) by rateTable, originCountryCode, and 
        /// destinationCountryCode
        /// </summary>
        /// <param name="rateTable">
        /// numeric Id used to search the rate tables
        /// </param>
        /// <param name="originCountry">
        /// Three letter code that corresponds to the origin country
        /// </param>
        /// <param name="destinationCountry">
        /// Three letter code that corresponds to the destination country
        /// </param>
        /// <returns>
        /// BaseRateCollection containing rate values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        BaseRateCollection loadByRateTableAndOriginCountryAndDestinationCountry(int rateTable, String originCountry, String destinationCountry);

        /// <summary>
        /// Find the correct base rate for rateTable, origin, destination, Zone, weight, and shipDate
        /// </summary>
        /// <param name="rateTable">
        /// numeric Id used to search the rate tables
        /// </param>
        /// <param name="originCountry">
        /// Three letter code that corresponds to the origin country
        /// </param>
        /// <param name="destCountry">
        /// Three letter code that corresponds to the destination country
        /// </param>
        /// <param name="zoneNum">
        /// zone number
        /// </param>
        /// <param name="uomCode">
        /// Unit of measure code
        /// </param>
        /// <param name="weight">
        /// Package weight
        /// </param>
        /// <param name="shipDate">
        /// Proposed ship date
        /// </param>
        /// <returns>
        /// BaseRate containing cost
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        BaseRate findBaseRate(int rateTable, String originCountry, String destCountry, int zoneNum, char uomCode, long weight, String shipDate);

    }
}
