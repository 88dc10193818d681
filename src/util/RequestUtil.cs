/*
 * Sorts rate requests into express intra-Canada, express international and express domestic. It
 * also reports whether a request carries a shipment summary with packages. Each express test has
 * two forms, one for the public request type and one for the internal one, and both apply the same
 * rules. A service starting with "F" (case-sensitive) is never express. Country codes are compared
 * without regard to case. Any other request falls into exactly one of the three express groups: CA
 * to CA is intra-Canada, US to US is domestic, and everything else, such as US to CA, is
 * international.
 */
using System;

namespace com.priravik.rate.util {
        public class RequestUtil {
        public static bool isShipmentSummary(com.priravik.rate.RateRequest r) {
            // A summary with zero packages counts as no shipment summary.
            if (r.getShipmentSummary() != null && r.getShipmentSummary().getPackageCount() > 0) return true;
            return false;
        }


        public static bool isExpressIntraCA(com.priravik.rate.RateRequest r) {
            if (!r.getService().StartsWith("F", StringComparison.Ordinal) && r.getOrigin().getCountryCode().Equals("CA", StringComparison.OrdinalIgnoreCase) && r.getDestination().getCountryCode().Equals("CA", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }


        public static bool isExpressIntraCA(com.priravik.rate.service.@internal.RateRequest r) {
            if (!r.service.StartsWith("F", StringComparison.Ordinal) && r.origin.countryCode.Equals("CA", StringComparison.OrdinalIgnoreCase) && r.destination.countryCode.Equals("CA", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }


        public static bool isExpressIntl(com.priravik.rate.RateRequest r) {
            // International is checked only after intra-Canada has been ruled out, so a CA to CA
            // request, where neither end is US, does not count as international.
            if (!r.getService().StartsWith("F", StringComparison.Ordinal) && !isExpressIntraCA(r)) if (!r.getOrigin().getCountryCode().Equals("US", StringComparison.OrdinalIgnoreCase) || !r.getDestination().getCountryCode().Equals("US", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }


        public static bool isExpressIntl(com.priravik.rate.service.@internal.RateRequest r) {
            if (!r.service.StartsWith("F", StringComparison.Ordinal) && !isExpressIntraCA(r)) if (!r.origin.countryCode.Equals("US", StringComparison.OrdinalIgnoreCase) || !r.destination.countryCode.Equals("US", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }


        public static bool isExpressDomestic(com.priravik.rate.RateRequest r) {
            if (!r.getService().StartsWith("F", StringComparison.Ordinal) && r.getOrigin().getCountryCode().Equals("US", StringComparison.OrdinalIgnoreCase) && r.getDestination().getCountryCode().Equals("US", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }


        public static bool isExpressDomestic(com.priravik.rate.service.@internal.RateRequest r) {
            if (!r.service.StartsWith("F", StringComparison.Ordinal) && r.origin.countryCode.Equals("US", StringComparison.OrdinalIgnoreCase) && r.destination.countryCode.Equals("US", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
        public RequestUtil() {
        }
        }
}
