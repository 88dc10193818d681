using System;
using com.priravik.rate.util;

namespace com.priravik.rate.express {
    public class SurchargeMap {
        /// <summary>
        /// Flat pairs: even index holds a surcharge code, the next index its type. Must be set
        /// before lookup or the loop throws.
        /// </summary>
        public static int[] surchargeMap;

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
