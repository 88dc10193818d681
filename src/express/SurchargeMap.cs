using System;
using com.priravik.rate.util;

namespace com.priravik.rate.express {
    public class SurchargeMap {
        /// <summary>
        /// Flat pairs: even index holds a surcharge code, the next index its type (0 by weight,
        /// 1 percent, 2 per piece, 3 declared value, 4 percent discount, 5 COD).
        /// </summary>
        public static int[] surchargeMap = {
            // declared value charge (code 2): by declared value
            2, 3,
            // fuel, a percentage of the freight: by weight only when capped
            24, 1,
            // COD (code 28, capped as COD by applyCaps): by weight
            28, 5,
            // charged per package (amount times package count in getSurcharges): by count
            5, 2, 47, 2, 53, 2, 60, 2, 91, 2, 92, 2, 93, 2
        };

        public static int getSurchargeType(int surchargeCode) {
            for (int i = 0; i < surchargeMap.Length; i += 2) {
                if (surchargeCode == surchargeMap[i]) return surchargeMap[i + 1];
            }
            // Zero is returned for any code not in the map.
            return 0;
        }

        public static int getSurchargeType(String surchargeCode) {
            return getSurchargeType(Text.parseInt(surchargeCode));
        }

        public SurchargeMap() {
        }
    }
}
