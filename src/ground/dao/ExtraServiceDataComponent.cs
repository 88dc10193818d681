/*
 * Thin front for extra-service data: the constructor asks the helper for the implementation
 * registered as ExtraServiceDataAccess, and both methods pass their arguments straight to it and
 * return its result.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.util;

namespace com.priravik.rate.ground.dao {
    public class ExtraServiceDataComponent {
        public ExtraServiceDataAccessInterface data;
        private DataAccessHelper helper;

        /// <summary> Uses the ExtraServiceDataAccess of the helper's data access package (flat files for helper type "ascii").</summary>
        public ExtraServiceDataComponent(DataAccessHelper helper) {
            this.helper = helper;
            // The cast throws if the helper returns an object that does not implement
            // ExtraServiceDataAccessInterface; because data is public, callers may also replace it
            // afterwards.
            data = (ExtraServiceDataAccessInterface) helper.getDataAccess("ExtraServiceDataAccess");
        }

        public ExtraServiceCollection load(string originCountryCode, string destinationCountryCode, string operatingCompany, string extraServiceCode) {
            // The two methods take their arguments in different orders: load puts the country
            // codes first, lookUpExtraServices puts the service code first, and each forwards them
            // in its own order.
            return data.load(originCountryCode, destinationCountryCode, operatingCompany, extraServiceCode);
        }

        public ExtraServiceCollection lookUpExtraServices(string extraServiceCode, string operatingCompany, string originCountryCode, string destinationCountryCode) {
            return data.lookUpExtraServices(extraServiceCode, operatingCompany, originCountryCode, destinationCountryCode);
        }
    }
}
