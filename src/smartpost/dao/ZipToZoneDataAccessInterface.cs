using System;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Zip to Zone data
    /// </summary>
    [JavaInterface()]
    public interface ZipToZoneDataAccessInterface
    {
        /// <summary>
        /// Load entire ZipToZone data collection.  This method takes no parameters since it will be used
        /// for client side processing where nothing is known ahead of time.
        /// </summary>
        /// <returns>
        /// ZipToZoneCollection containing all values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        ZipToZoneCollection load();

        /// <summary>
        /// Find the service zone based on postalType, origin postal, and destination postal.
        /// </summary>
        /// <param name="postalType">
        /// Postal classification
        /// </param>
        /// <param name="originZip">
        /// origin zip or postal code
        /// </param>
        /// <param name="destinationZip">
        /// destination zip or postal code
        /// </param>
        /// <returns>
        /// ZipToZone containing service zone number.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        ZipToZone findZone(String postalType, int originZip, int destinationZip);


    }
}
