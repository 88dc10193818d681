using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the delivery area zip data
    /// </summary>
    [JavaInterface()]
    public interface DeliveryAreaZipDataAccessInterface
    {
        /// <summary>
        /// Load entire DeliveryAreaZip data collection.  This method takes no parameters since it will be used
        /// for client side processing where nothing is known ahead of time.
        /// </summary>
        /// <returns>
        /// DeliveryAreaZipCollection containing all values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        DeliveryAreaZipCollection load();

        /// <summary>
        /// Find delivery area by postalCode and countryCode
        /// </summary>
        /// <param name="postalCode">
        /// numeric postal code
        /// </param>
        /// <param name="countryCode">
        /// Three letter code that corresponds to zip code's country
        /// </param>
        /// <returns>
        /// DeliveryAreaZip found for the postal code and country
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        DeliveryAreaZip findByPostalAndCountry(int postalCode, String countryCode);

    }
}
