using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.smartpost.dao
{
    /// <summary>
    /// Interface for managing access to the Hub Detail table
    /// </summary>
    [JavaInterface()]
    public interface HubDetailDataAccessInterface
    {
        /// <summary>
        /// Load all HubDetail elements
        /// </summary>       
        /// <returns>
        /// HubDetailCollection containing values if any found.  Empty collection if none found.
        /// </returns>
        [JavaThrownExceptions("1;java/io/IOException;")]
        HubDetailCollection load();
    }
}
