/*
 * Resolves surcharge codes to their rating attributes and amounts for ground rating. A fixed table
 * of string rows is scanned by country, operating company and code. The matching row becomes a new
 * SurchargeMapEntry, and the four-argument lookup then fills that entry's two amounts by resolving
 * its extra-service field names against a SurchargeData object. That SurchargeData is filled
 * beforehand by updateSurchargeDataObjectFromGroundExtraService, which merges two collections of
 * ground extra services into its raw map and copies each recognised code's amount into a typed
 * setter. So SurchargeData should be loaded from the collections before the lookup; a lookup made
 * earlier reads whatever SurchargeData already holds.
 */
using com.priravik.rate.ground.Entities;
using com.priravik.rate.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace com.priravik.rate.ground {
    /// <summary>
    /// Has only static members and constants, so an instance carries no state of its own.
    /// </summary>
    public class SurchargeMap {
        /// <summary>
        /// Type codes matched against the fifth table column. Rows carry 0, 1, 2, 4 or 8, and the
        /// three signature rows use 2, 4 and 8, the same values as the signature constants here.
        /// The nonzero values are distinct powers of two, so any of them can be combined with
        /// bitwise OR without overlapping.
        /// </summary>
        public const int TYPE_SURCHARGE = 0;
        public const int TYPE_ACCESSORIAL = 1;
        public const int TYPE_INDIRECT_SIGNATURE = 2;
        public const int TYPE_DIRECT_SIGNATURE = 4;
        public const int TYPE_ADULT_SIGNATURE = 8;
        public const int TYPE_FHD_APPOINTMENT = 128;
        public const int TYPE_FHD_EVENING = 256;
        public const int TYPE_FHD_DATE_CERTAIN = 512;
        /// <summary>
        /// Cap-type strings stored in the table's last column. The COD rows use COD, CASH_COD or
        /// CA_CASH_COD, the electronic COD rows use ECOD, and each signature row uses its own
        /// signature cap type.
        /// </summary>
        public const string CAP_TYPE_NONE = "";
        public const string CAP_TYPE_COD = "COD";
        public const string CAP_TYPE_ECOD = "ECOD";
        public const string CAP_TYPE_CASH_COD = "CASH_COD";
        public const string CAP_TYPE_CA_CASH_COD = "CA_CASH_COD";
        public const string CAP_TYPE_INDIRECT_SIG = "INDIRECT_SIG";
        public const string CAP_TYPE_DIRECT_SIG = "DIRECT_SIG";
        public const string CAP_TYPE_ADULT_SIG = "ADULT_SIG";
        /// <summary>
        /// Shared by both lookup paths. It reports a surcharge code with no table row and a field
        /// name with no matching SurchargeData getter; each failure is logged and then answered
        /// with null or 0.0 rather than an exception.
        /// </summary>
        private static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(SurchargeMap).FullName);
        /// <summary>
        /// One row per surcharge code the rater names: country (or "*"), operating company (or
        /// "*"), code, description, type, modifier, amount1, amount2, FHD premium type, drop-off
        /// flag, the extra-service fields giving amount1 and amount2, and the cap type.
        /// </summary>
        private static readonly string[][] surchargeTable = new string[][] {
            new string[] { "US", "*", "USRS", "RESIDENTIAL DELIVERY", "1", "RESI", "0", "0", "", "Y", "RESIDENTIAL_RATE", "*", "" },
            new string[] { "CA", "*", "CARS", "RESIDENTIAL DELIVERY", "1", "RESI", "0", "0", "", "Y", "RESIDENTIAL_RATE", "*", "" },
            new string[] { "US", "H", "SFHDUSRS", "HOME DELIVERY RESIDENTIAL", "0", "", "0", "0", "", "Y", "RESIDENTIAL_RATE", "*", "" },
            new string[] { "*", "*", "SOS3", "OVERSIZE 3", "0", "", "0", "0", "", "Y", "OVERSIZED_RATE", "*", "" },
            new string[] { "US", "*", "USHAZMAT", "HAZARDOUS MATERIALS", "1", "", "0", "0", "", "Y", "HAZ_MAT_RATE", "*", "" },
            new string[] { "US", "*", "USCOD", "COLLECT ON DELIVERY", "1", "", "0", "0", "", "Y", "COD_RATE", "*", "COD" },
            new string[] { "US", "*", "USCODC", "COLLECT ON DELIVERY TO CANADA", "1", "", "0", "0", "", "Y", "COD_RATE", "*", "COD" },
            new string[] { "CA", "*", "CACODU", "COLLECT ON DELIVERY TO US", "1", "", "0", "0", "", "Y", "COD_RATE", "*", "COD" },
            new string[] { "US", "*", "USCODCASH", "CASH COLLECT ON DELIVERY", "1", "CASHC", "0", "0", "", "Y", "CASH_COD_PCT_MIN", "CASH_COD_PCT_RATE", "CASH_COD" },
            new string[] { "US", "*", "USCODCASHC", "CASH COLLECT ON DELIVERY TO CANADA", "1", "CASHC", "0", "0", "", "Y", "CASH_COD_PCT_MIN", "CASH_COD_PCT_RATE", "CASH_COD" },
            new string[] { "CA", "*", "CACODCASHU", "CASH COLLECT ON DELIVERY TO US", "1", "CASHC", "0", "0", "", "Y", "CASH_COD_PCT_MIN", "CASH_COD_PCT_RATE", "CA_CASH_COD" },
            new string[] { "US", "*", "USDECVAL", "DECLARED VALUE", "1", "AMT", "0", "0", "", "Y", "DEC_VALUE_RATE", "DEC_VALUE_MIN", "" },
            new string[] { "CA", "*", "CADECVAL", "DECLARED VALUE", "1", "AMT", "0", "0", "", "Y", "DEC_VALUE_RATE", "DEC_VALUE_MIN", "" },
            new string[] { "US", "*", "USECOD_24", "ELECTRONIC COD 24 HOURS", "1", "", "0", "0", "", "Y", "ECOD_24_RATE", "*", "ECOD" },
            new string[] { "US", "*", "USECOD_48", "ELECTRONIC COD 48 HOURS", "1", "", "0", "0", "", "Y", "ECOD_48_RATE", "*", "ECOD" },
            new string[] { "US", "*", "USINDIR_SIGN", "INDIRECT SIGNATURE REQUIRED", "2", "", "0", "0", "", "Y", "INDIRECT_SIGNATURE_RATE", "*", "INDIRECT_SIG" },
            new string[] { "US", "*", "USDIR_SIGN", "DIRECT SIGNATURE REQUIRED", "4", "", "0", "0", "", "Y", "DIRECT_SIGNATURE_RATE", "*", "DIRECT_SIG" },
            new string[] { "US", "*", "USADULT_SIGN", "ADULT SIGNATURE REQUIRED", "8", "", "0", "0", "", "Y", "ADULT_SIGNATURE_RATE", "*", "ADULT_SIG" },
            new string[] { "US", "*", "USANAC", "ADDITIONAL HANDLING", "1", "", "0", "0", "", "Y", "SPECIAL_PKG_RATE", "*", "" },
            new string[] { "CA", "*", "CAANAC", "ADDITIONAL HANDLING", "1", "", "0", "0", "", "Y", "SPECIAL_PKG_RATE", "*", "" },
            new string[] { "US", "H", "USFHDANAC", "ADDITIONAL HANDLING", "1", "", "0", "0", "", "Y", "SPECIAL_PKG_RATE", "*", "" },
            new string[] { "US", "*", "USAHSDIM", "ADDITIONAL HANDLING DIMENSIONS", "1", "", "0", "0", "", "Y", "AHS_DIM_AMT", "*", "" },
            new string[] { "CA", "*", "CAAHSDIM", "ADDITIONAL HANDLING DIMENSIONS", "1", "", "0", "0", "", "Y", "AHS_DIM_AMT", "*", "" },
            new string[] { "US", "H", "USFHDAHSDIM", "ADDITIONAL HANDLING DIMENSIONS", "1", "", "0", "0", "", "Y", "AHS_DIM_AMT", "*", "" },
            new string[] { "US", "*", "USAHSWGT", "ADDITIONAL HANDLING WEIGHT", "1", "", "0", "0", "", "Y", "AHS_WEIGHT_AMT", "*", "" },
            new string[] { "CA", "*", "CAAHSWGT", "ADDITIONAL HANDLING WEIGHT", "1", "", "0", "0", "", "Y", "AHS_WEIGHT_AMT", "*", "" },
            new string[] { "US", "H", "USFHDAHSWGT", "ADDITIONAL HANDLING WEIGHT", "1", "", "0", "0", "", "Y", "AHS_WEIGHT_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_SD_CSRV_RESI", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_SMDA_CUS_SVC_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_SD_CSRV_COMM", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_SMDA_CUS_SVC_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_SD_AUTO_RESI", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_SMDA_AUTO_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_SD_AUTO_COMM", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_SMDA_AUTO_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_FD_CSRV_RESI", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_FUT_DAY_CUS_SVC_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_FD_CSRV_COMM", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_FUT_DAY_CUS_SVC_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_FD_AUTO_RESI", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_FUT_DAY_AUTO_AMT", "*", "" },
            new string[] { "*", "*", "SOCPU_FD_AUTO_COMM", "ON CALL PICKUP", "1", "", "0", "0", "", "Y", "OCL_PU_FUT_DAY_AUTO_AMT", "*", "" },
            new string[] { "US", "*", "SUSAK", "ALASKA DELIVERY", "0", "", "0", "0", "", "Y", "ALASKA_UNDER_70_R", "ALASKA_OVER_70", "" },
            new string[] { "US", "*", "SUSHI", "HAWAII DELIVERY", "0", "", "0", "0", "", "Y", "HAWAII_RATE", "HAWAII_RATE", "" },
            new string[] { "US", "*", "SHIHI", "INTRA OAHU DELIVERY", "0", "", "0", "0", "", "Y", "INTRA_OAHU", "*", "" },
            new string[] { "US", "*", "SUSCA", "REMOTE CANADA DELIVERY", "0", "", "0", "0", "", "Y", "LABRADOR_UNDER_70", "LABRADOR_OVER_70", "" },
            new string[] { "US", "*", "SUSDAS", "DELIVERY AREA SURCHARGE", "0", "", "0", "0", "", "Y", "COMML_DAS_RATE", "RESIDENTIAL_RURAL_RATE", "" },
            new string[] { "CA", "*", "SCACAA0K", "REMOTE AREA SURCHARGE", "0", "", "0", "0", "", "Y", "INTRA_CANADA_ZONE6_A", "*", "" },
            new string[] { "CA", "*", "SCACAA0P", "REMOTE AREA SURCHARGE", "0", "", "0", "0", "", "Y", "INTRA_CANADA_ZONE6_B", "*", "" },
            new string[] { "CA", "*", "SCACAA0R", "REMOTE AREA SURCHARGE", "0", "", "0", "0", "", "Y", "INTRA_CANADA_ZONE6_C", "*", "" },
            new string[] { "CA", "*", "SCACAA2V", "REMOTE AREA SURCHARGE", "0", "", "0", "0", "", "Y", "INTRA_CANADA_ZONE6_D", "*", "" },
            new string[] { "*", "*", "SCEF", "CLEARANCE ENTRY FEE", "0", "", "0", "0", "", "Y", "*", "*", "" },
        };

        /// <summary>
        /// Scans the table from top to bottom and returns the first row that passes three tests:
        /// its country equals countryCode or is "*", its company equals companyCode or is "*", and
        /// its code equals surchargeCode exactly. The wildcard works only on the table side, so
        /// passing "*" as an argument matches only rows that also hold "*". For example ("CA", "G",
        /// "SOS3") hits the "*","*" row, while ("CA", "G", "USRS") finds no row, logs a warning and
        /// returns null.
        /// </summary>
        [JavaFlags(25)]
        public static SurchargeMap.SurchargeMapEntry getSurchargeInfo(string countryCode, string companyCode, string surchargeCode) {
            for (int i = 0; i < surchargeTable.Length; i++) {
                // Every code in the table is listed once, so at most one row can pass the code
                // test, and the country and company tests decide whether that row is accepted. For
                // example ("US", "G", "SFHDUSRS") fails because that row requires company "H". Row
                // order would only matter if a code were added twice.
                if (StringImpl.equals(countryCode, surchargeTable[i][0]) || StringImpl.equals(surchargeTable[i][0], "*")) {
                    if (StringImpl.equals(companyCode, surchargeTable[i][1]) || StringImpl.equals(surchargeTable[i][1], "*")) {
                        if (StringImpl.equals(surchargeCode, surchargeTable[i][2])) {
                            // Each hit builds a new entry, so a caller may change its amounts
                            // without touching the table.
                            return new SurchargeMapEntry(surchargeTable[i]);
                        }
                    }
                }
            }
            // Reached only when no row matched. The warning names all three inputs so the missing
            // combination can be traced, and null is returned, which leaves the decision to the
            // caller.
            logger.warn(new StringBuffer().append("Unable to locate SurchargeMapEntry for surchargeCode ").append(surchargeCode).append(", country ").append(countryCode).append(", opco ").append(companyCode).ToString(), 1016);
            return null;
        }

        /// <summary>
        /// Runs the same lookup, but a missing row becomes a RatingException with code 917. The
        /// entry's amount1 and amount2, which the constructor parsed as 0 from every row, are
        /// replaced with amounts resolved from es. For example USCODCASH names CASH_COD_PCT_MIN and
        /// CASH_COD_PCT_RATE, so amount1 becomes es.getCashCodPctMin() and amount2 becomes
        /// es.getCashCodPctRate(). SCEF names "*" twice, so both of its amounts end up 0.0.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        [JavaFlags(25)]
        public static SurchargeMap.SurchargeMapEntry getSurchargeInfo(string countryCode, string companyCode, string surchargeCode, SurchargeData es) {
            SurchargeMapEntry se = getSurchargeInfo(countryCode, companyCode, surchargeCode);
            if (se == null) {
                throw new RatingException(917, "An invalid accessorial was entered.");
            }
            // Both fields are always resolved. A "*" yields 0.0, and an unknown name also yields
            // 0.0 after a warning, so an entry can come back with zero amounts without any
            // exception.
            se.amount1 = getExtraServiceFieldAmount(se.extraServiceField1, es);
            se.amount2 = getExtraServiceFieldAmount(se.extraServiceField2, es);
            return se;
        }

        /// <summary>
        /// Hands out the same array the lookups scan, not a copy, so writing into it changes what
        /// later getSurchargeInfo calls find.
        /// </summary>
        public static string[][] getSurchargeMap() {
            return surchargeTable;
        }

        /// <summary>
        /// Turns one field name from the table's extra-service columns into a number read from es.
        /// Names starting with "*" give 0.0 without touching es. Names containing "+" are split,
        /// and each part is resolved in turn and added to the total. Any other name must equal one
        /// of the listed names exactly, case included, and returns the matching getter's value. A
        /// name that matches none is logged and gives 0.0.
        /// </summary>
        public static double getExtraServiceFieldAmount(string fieldname, SurchargeData es) {
            if (StringImpl.startsWith(fieldname, "*")) {
                return 0.0;
            }
            // Splitting happens before the exact-name checks, so a compound name never reaches
            // them whole. For example "COD_RATE+HAZ_MAT_RATE" returns es.getCodRate() +
            // es.getHazMatRate(), and a part starting with "*" adds nothing.
            if (StringImpl.indexOf(fieldname, "+") >= 0) {
                string[] parts = Text.split(fieldname, '+');
                double total = 0.0;
                for (int i = 0; i < parts.Length; i++) {
                    total += getExtraServiceFieldAmount(parts[i], es);
                }
                return total;
            }
            // From here each name maps to one getter. Every name in the chain is distinct, so the
            // order of the branches does not affect the result. A new field name added to the
            // table needs a matching branch here, or its amount stays at 0.0 with only a warning.
            if (StringImpl.equals(fieldname, "CALL_TAG_RATE")) {
                return es.getCallTagRate();
            }
            if (StringImpl.equals(fieldname, "ELECTRONIC_CALL_TAG_RATE")) {
                return es.getElectronicCallTagRate();
            }
            if (StringImpl.equals(fieldname, "RES_CALL_TAG_RATE")) {
                return es.getResiCallTagRate();
            }
            if (StringImpl.equals(fieldname, "RES_ELEC_CALL_TAG_RATE")) {
                return es.getResiElectronicCallTagRate();
            }
            if (StringImpl.equals(fieldname, "COD_RATE")) {
                return es.getCodRate();
            }
            if (StringImpl.equals(fieldname, "ECOD_24_RATE")) {
                return es.getEcod24Rate();
            }
            if (StringImpl.equals(fieldname, "ECOD_48_RATE")) {
                return es.getEcod48Rate();
            }
            if (StringImpl.equals(fieldname, "WKLY_ECOD_24_RATE")) {
                return es.getWklyEcod24Rate();
            }
            if (StringImpl.equals(fieldname, "WKLY_ECOD_48_RATE")) {
                return es.getWklyEcod48Rate();
            }
            if (StringImpl.equals(fieldname, "AOD_RATE")) {
                return es.getAodRate();
            }
            if (StringImpl.equals(fieldname, "DEC_VALUE_RATE")) {
                return es.getDecValueRate();
            }
            if (StringImpl.equals(fieldname, "ADDR_CORR_RATE")) {
                return es.getAddrCorrRate();
            }
            if (StringImpl.equals(fieldname, "ADDR_CORR_2ND_RATE")) {
                return es.getAddrCorr2ndRate();
            }
            if (StringImpl.equals(fieldname, "ADDR_CORR_MAX_RATE")) {
                return es.getAddrCorrMaxRate();
            }
            if (StringImpl.equals(fieldname, "WKLY_PICKUP_RATE")) {
                return es.getWklyPickupRate();
            }
            if (StringImpl.equals(fieldname, "WPU_MIN_INV_RATE")) {
                return es.getWpuMinInvRate();
            }
            // Named by both residential rows and by the home-delivery residential row, so all
            // three read the same amount.
            if (StringImpl.equals(fieldname, "RESIDENTIAL_RATE")) {
                return es.getResidentialRate();
            }
            if (StringImpl.equals(fieldname, "RESIDENTIAL_RURAL_RATE")) {
                return es.getResidentialRuralRate();
            }
            if (StringImpl.equals(fieldname, "HAZ_MAT_RATE")) {
                return es.getHazMatRate();
            }
            if (StringImpl.equals(fieldname, "OVERWEIGHT_RATE")) {
                return es.getOverweightRate();
            }
            if (StringImpl.equals(fieldname, "OVERSIZED_RATE")) {
                return es.getOversizedRate();
            }
            if (StringImpl.equals(fieldname, "SPECIAL_PKG_RATE")) {
                return es.getSpecialPkgRate();
            }
            // The cash COD rows name the minimum as amount1 and this percentage rate as amount2.
            if (StringImpl.equals(fieldname, "CASH_COD_PCT_RATE")) {
                return es.getCashCodPctRate();
            }
            if (StringImpl.equals(fieldname, "CASH_COD_PCT_MIN")) {
                return es.getCashCodPctMin();
            }
            if (StringImpl.equals(fieldname, "NETR_XMIT_RATE")) {
                return es.getNetrXmitRate();
            }
            if (StringImpl.equals(fieldname, "RTN_MGR_RATE")) {
                return es.getRtnMgrRate();
            }
            if (StringImpl.equals(fieldname, "FHD_SIG_HOM_DEL")) {
                return es.getFhdSigHomDel();
            }
            if (StringImpl.equals(fieldname, "FHD_DATE_CERTAIN")) {
                return es.getFhdDateCertain();
            }
            if (StringImpl.equals(fieldname, "FHD_APPOINTMENT")) {
                return es.getFhdAppointment();
            }
            if (StringImpl.equals(fieldname, "FHD_COD")) {
                return es.getFhdCod();
            }
            if (StringImpl.equals(fieldname, "FHD_HAZ_MAT")) {
                return es.getFhdHazMat();
            }
            if (StringImpl.equals(fieldname, "FHD_PKG_OVER_70_LBS")) {
                return es.getFhdPkgOver70Lbs();
            }
            if (StringImpl.equals(fieldname, "FHD_EVE_HOM_DEL")) {
                return es.getFhdEveHomDel();
            }
            if (StringImpl.equals(fieldname, "APOD_RATE")) {
                return es.getApodRate();
            }
            if (StringImpl.equals(fieldname, "FHD_APOD_RATE")) {
                return es.getFhdApodRate();
            }
            if (StringImpl.equals(fieldname, "DIRECT_SIGNATURE_RATE")) {
                return es.getDirectSignatureRate();
            }
            if (StringImpl.equals(fieldname, "INDIRECT_SIGNATURE_RATE")) {
                return es.getIndirectSignatureRate();
            }
            if (StringImpl.equals(fieldname, "ADULT_SIGNATURE_RATE")) {
                return es.getAdultSignatureRate();
            }
            if (StringImpl.equals(fieldname, "CASH_COD_ZIP_RATE")) {
                return es.getCashCodZipRate();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_PKG_RATE_A")) {
                return es.getConsRtnPkgRateA();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_PKG_RATE_B")) {
                return es.getConsRtnPkgRateB();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_PKG_RATE_C")) {
                return es.getConsRtnPkgRateC();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_PKG_RATE_D")) {
                return es.getConsRtnPkgRateD();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_PKG_RATE_E")) {
                return es.getConsRtnPkgRateE();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_FILL_RATE_A")) {
                return es.getConsRtnFillRateA();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_FILL_RATE_B")) {
                return es.getConsRtnFillRateB();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_FILL_RATE_C")) {
                return es.getConsRtnFillRateC();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_FILL_RATE_D")) {
                return es.getConsRtnFillRateD();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_FILL_RATE_E")) {
                return es.getConsRtnFillRateE();
            }
            if (StringImpl.equals(fieldname, "CONS_RTN_OVSZ_RATE")) {
                return es.getConsRtnOvszRate();
            }
            // SUSDAS pairs this as amount1 with RESIDENTIAL_RURAL_RATE as amount2.
            if (StringImpl.equals(fieldname, "COMML_DAS_RATE")) {
                return es.getCommlDasRate();
            }
            if (StringImpl.equals(fieldname, "LABRADOR_OVER_70")) {
                return es.getLabradorOver70();
            }
            if (StringImpl.equals(fieldname, "LABRADOR_UNDER_70")) {
                return es.getLabradorUnder70();
            }
            // The SUSHI row names this field in both columns, so its entry gets the same value as
            // amount1 and amount2.
            if (StringImpl.equals(fieldname, "HAWAII_RATE")) {
                return es.getHawaiiRate();
            }
            if (StringImpl.equals(fieldname, "ALASKA_OVER_70")) {
                return es.getAlaskaOver70();
            }
            // SUSAK takes this as amount1 and ALASKA_OVER_70 as amount2. Its match requires the
            // exact suffix _R; the _RR name is a separate branch.
            if (StringImpl.equals(fieldname, "ALASKA_UNDER_70_R")) {
                return es.getAlaskaUnder70r();
            }
            if (StringImpl.equals(fieldname, "ALASKA_UNDER_70_RR")) {
                return es.getAlaskaUnder70rr();
            }
            if (StringImpl.equals(fieldname, "INTRA_OAHU")) {
                return es.getIntraOahu();
            }
            if (StringImpl.equals(fieldname, "INTRA_CANADA_ZONE6_A")) {
                return es.getIntraCanadaZone6A();
            }
            if (StringImpl.equals(fieldname, "INTRA_CANADA_ZONE6_B")) {
                return es.getIntraCanadaZone6B();
            }
            if (StringImpl.equals(fieldname, "INTRA_CANADA_ZONE6_C")) {
                return es.getIntraCanadaZone6C();
            }
            if (StringImpl.equals(fieldname, "INTRA_CANADA_ZONE6_D")) {
                return es.getIntraCanadaZone6D();
            }
            if (StringImpl.equals(fieldname, "UNAUTH_OVER_RATE")) {
                return es.getUnauthOverRate();
            }
            // Declared-value rows take DEC_VALUE_RATE as amount1 and this minimum as amount2. That
            // is the reverse of the cash COD rows, which put their minimum first.
            if (StringImpl.equals(fieldname, "DEC_VALUE_MIN")) {
                return es.getDecValueMin();
            }
            if (StringImpl.equals(fieldname, "INVALID_ACCOUNT_RATE")) {
                return es.getInvalidAccountRate();
            }
            // The eight on-call pickup rows share these four amounts. The residential and
            // commercial variants of each same-day or future-day, customer-service or automation
            // pairing resolve to the same getter.
            if (StringImpl.equals(fieldname, "OCL_PU_SMDA_CUS_SVC_AMT")) {
                return es.getOncallPickupSameDayCustSvc();
            }
            if (StringImpl.equals(fieldname, "OCL_PU_SMDA_AUTO_AMT")) {
                return es.getOncallPickupSameDayAutomation();
            }
            if (StringImpl.equals(fieldname, "OCL_PU_FUT_DAY_CUS_SVC_AMT")) {
                return es.getOncallPickupFutureDayCustSvc();
            }
            if (StringImpl.equals(fieldname, "OCL_PU_FUT_DAY_AUTO_AMT")) {
                return es.getOncallPickupFutureDayAutomation();
            }
            if (StringImpl.equals(fieldname, "AHS_WEIGHT_AMT")) {
                return es.getAhsWeight();
            }
            if (StringImpl.equals(fieldname, "AHS_DIM_AMT")) {
                return es.getAhsDim();
            }
            // Any unlisted name, including a mistyped name in a table column, ends here. The
            // warning is logged and 0.0 is returned, so the caller's arithmetic continues.
            logger.warn(new StringBuffer().append("Could not find extra service data for fieldname ").append(fieldname).ToString(), 1015);
            return 0.0;
        }

        /// <summary>
        /// Loads rate fields into sd from ground extra-service records. It first fills sd.rawData,
        /// keyed by extra-service code, from col and then from listCol. It then walks every entry
        /// of rawData and sends each recognised code's amount to the matching setter. col must hold
        /// at least one record with a non-empty operating company, because that first character
        /// decides how the shared codes such as COD are read.
        /// </summary>
        public static void updateSurchargeDataObjectFromGroundExtraService(SurchargeData sd, GroundExtraServiceCollection col, GroundExtraServiceCollection listCol) {
            var great = col.get(0);
            // Only the first record of col sets opco, and it applies to every record, including
            // those taken from listCol. A value other than 'G' or 'H' makes the company-specific
            // codes at the end of the chain set nothing.
            char opco = StringImpl.charAt(great.getOperatingCompany(), 0);
            string esc = null;
            for (int i = 0; i < col.size(); i++) {
                var ges = col.get(i);
                // put replaces an existing key. So col overrides anything already in rawData, and
                // a later col record with a repeated code overrides an earlier one.
                sd.rawData.put(ges.getExtraServiceCode(), ges);
            }
            for (int i = 0; i < listCol.size(); i++) {
                var ges = listCol.get(i);
                // listCol only fills gaps. A code already present, whether from col or from
                // rawData before this call, keeps its record, so for a code in both collections
                // col's amount wins.
                if (!sd.rawData.containsKey(ges.getExtraServiceCode())) {
                    sd.rawData.put(ges.getExtraServiceCode(), ges);
                }
            }
            // The walk covers the whole map, so entries left in rawData by an earlier call are
            // applied again alongside the new ones. Codes not named in the chain stay in rawData
            // but set nothing.
            Iterator entries = sd.rawData.entrySet().iterator();
            while (entries.hasNext()) {
                Map.Entry entry = (Map.Entry)entries.next();
                esc = (string) entry.getKey();
                GroundExtraService ges = (GroundExtraService)entry.getValue();
                // Each code is compared exactly, so ADDRCORR2, ADDRCORRM and ADDRCORR cannot
                // shadow one another despite sharing a prefix.
                if (StringImpl.equals(esc, "ADDRCORR2")) {
                    sd.setAddrCorr2ndRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "ADDRCORRM")) {
                    sd.setAddrCorrMaxRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "ADDRCORR")) {
                    sd.setAddrCorrRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTASIGCAP")) {
                    // The MWT...CAP codes fill the cap setters, while the plain code beside each
                    // fills the rate. For example MWTASIGCAP sets the adult signature cap and
                    // ADULT_SIGN sets its rate.
                    sd.setAdultSignatureCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "ADULT_SIGN")) {
                    sd.setAdultSignatureRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "AHS_DIM")) {
                    sd.setAhsDim(ges.getAmount());
                } else if (StringImpl.equals(esc, "AHS_WGT")) {
                    sd.setAhsWeight(ges.getAmount());
                } else if (StringImpl.equals(esc, "AKAOVR70")) {
                    sd.setAlaskaOver70(ges.getAmount());
                } else if (StringImpl.equals(esc, "AKAUND70R")) {
                    sd.setAlaskaUnder70r(ges.getAmount());
                } else if (StringImpl.equals(esc, "AKAUND70RR")) {
                    sd.setAlaskaUnder70rr(ges.getAmount());
                } else if (StringImpl.equals(esc, "AOD")) {
                    sd.setAodRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "CALL_TAG_M")) {
                    sd.setCallTagRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTCCODCAP")) {
                    sd.setCashCodCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "CCOD_PCTM")) {
                    sd.setCashCodPctMin(ges.getAmount());
                } else if (StringImpl.equals(esc, "CCOD_PCT")) {
                    sd.setCashCodPctRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "CCOD_ZIP")) {
                    sd.setCashCodZipRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTCODCAP")) {
                    sd.setCodCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTCDASCAP")) {
                    // MWTCDASCAP and MWTDASCAP both go to setCommercialDasCap. If both codes are
                    // present, the one met later in the walk decides the value.
                    sd.setCommercialDasCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTDASCAP")) {
                    sd.setCommercialDasCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_F1")) {
                    sd.setConsRtnFillRateA(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_F2")) {
                    sd.setConsRtnFillRateB(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_F3")) {
                    sd.setConsRtnFillRateC(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_F4")) {
                    sd.setConsRtnFillRateD(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_F5")) {
                    sd.setConsRtnFillRateE(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_OVS")) {
                    sd.setConsRtnOvszRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_P1")) {
                    sd.setConsRtnPkgRateA(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_P2")) {
                    sd.setConsRtnPkgRateB(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_P3")) {
                    sd.setConsRtnPkgRateC(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_P4")) {
                    sd.setConsRtnPkgRateD(ges.getAmount());
                } else if (StringImpl.equals(esc, "CONRTN_P5")) {
                    sd.setConsRtnPkgRateE(ges.getAmount());
                } else if (StringImpl.equals(esc, "DECVALMIN")) {
                    sd.setDecValueMin(ges.getAmount());
                } else if (StringImpl.equals(esc, "DECVAL")) {
                    sd.setDecValueRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTDSIGCAP")) {
                    sd.setDirectSignatureCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "DIR_SIGN")) {
                    sd.setDirectSignatureRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "CALL_TAG_E")) {
                    sd.setElectronicCallTagRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTECODCAP")) {
                    sd.setElectronicCodCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "HAWAII_RTE")) {
                    sd.setHawaiiRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "HAZMAT")) {
                    sd.setHazMatRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTISIGCAP")) {
                    sd.setIndirectSignatureCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "INDIR_SIGN")) {
                    sd.setIndirectSignatureRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "INTRACAN6A")) {
                    sd.setIntraCanadaZone6A(ges.getAmount());
                } else if (StringImpl.equals(esc, "INTRACAN6B")) {
                    sd.setIntraCanadaZone6B(ges.getAmount());
                } else if (StringImpl.equals(esc, "INTRACAN6C")) {
                    sd.setIntraCanadaZone6C(ges.getAmount());
                } else if (StringImpl.equals(esc, "INTRACAN6D")) {
                    sd.setIntraCanadaZone6D(ges.getAmount());
                } else if (StringImpl.equals(esc, "INTRAOAHU")) {
                    sd.setIntraOahu(ges.getAmount());
                } else if (StringImpl.equals(esc, "INVACCTR")) {
                    sd.setInvalidAccountRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "LAB_OVR70")) {
                    sd.setLabradorOver70(ges.getAmount());
                } else if (StringImpl.equals(esc, "LAB_UND70")) {
                    sd.setLabradorUnder70(ges.getAmount());
                } else if (StringImpl.equals(esc, "NETR_XMIT")) {
                    sd.setNetrXmitRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "OVERSIZED")) {
                    sd.setOversizedRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "150_PLUS")) {
                    // The code 150_PLUS feeds the amount that getExtraServiceFieldAmount reads
                    // under the name OVERWEIGHT_RATE.
                    sd.setOverweightRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "MWTRESCAP")) {
                    sd.setResidentialCap(ges.getAmount());
                } else if (StringImpl.equals(esc, "RESIDENT")) {
                    sd.setResidentialRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "RES_RURAL")) {
                    sd.setResidentialRuralRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "RTN_MGR")) {
                    sd.setRtnMgrRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "SPEC_PKG")) {
                    sd.setSpecialPkgRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "WKLYPICK")) {
                    sd.setWklyPickupRate(ges.getAmount());
                } else if (StringImpl.equals(esc, "WKLYPICKM")) {
                    sd.setWpuMinInvRate(ges.getAmount());
                } else if (opco == 'G' && StringImpl.equals(esc, "COD")) {
                    sd.setCodRate(ges.getAmount());
                } else if (opco == 'G' && StringImpl.equals(esc, "COM_DAS")) {
                    sd.setCommlDasRate(ges.getAmount());
                } else if (opco == 'G' && StringImpl.equals(esc, "ECOD_24")) {
                    sd.setEcod24Rate(ges.getAmount());
                } else if (opco == 'G' && StringImpl.equals(esc, "WK_ECOD_24")) {
                    sd.setWklyEcod24Rate(ges.getAmount());
                } else if (opco == 'G' && StringImpl.equals(esc, "ECOD_48")) {
                    sd.setEcod48Rate(ges.getAmount());
                } else if (opco == 'G' && StringImpl.equals(esc, "WK_ECOD_48")) {
                    sd.setWklyEcod48Rate(ges.getAmount());
                } else if (opco == 'H' && StringImpl.equals(esc, "SPEC_TIME")) {
                    sd.setFhdAppointment(ges.getAmount());
                } else if (opco == 'H' && StringImpl.equals(esc, "COD")) {
                    sd.setFhdCod(ges.getAmount());
                } else if (opco == 'H' && StringImpl.equals(esc, "SPEC_DATE")) {
                    sd.setFhdDateCertain(ges.getAmount());
                } else if (opco == 'H' && StringImpl.equals(esc, "EVENING")) {
                    sd.setFhdEveHomDel(ges.getAmount());
                } else if (opco == 'H' && StringImpl.equals(esc, "SIGNATURE")) {
                    sd.setFhdSigHomDel(ges.getAmount());
                }
            }
        }

        /// <summary>
        /// SurchargeMap has only static members, so the shallow copy returned by
        /// base.MemberwiseClone carries no state.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// One table row in typed form, created new by each successful lookup. Its fields are
        /// public and can be changed; the four-argument getSurchargeInfo writes amount1 and amount2
        /// after construction, and nothing ties the entry back to its row.
        /// </summary>
        [JavaFlags(40)]
        public class SurchargeMapEntry {
            /// <summary>
            /// Copied from the row as it stands, so it may be "*" rather than the country passed to
            /// the lookup. The same holds for companyCode.
            /// </summary>
            [JavaFlags(0)]
            public string countryCode;

            [JavaFlags(0)]
            public string companyCode;

            [JavaFlags(0)]
            public string surchargeCode;

            [JavaFlags(0)]
            public string description;

            /// <summary>
            /// Parsed from the fifth column; compare it with the TYPE_ constants, for example 2 for
            /// the indirect signature row.
            /// </summary>
            [JavaFlags(0)]
            public int type;

            /// <summary>
            /// Empty in most rows; otherwise RESI, CASHC or AMT, as the table gives.
            /// </summary>
            [JavaFlags(0)]
            public string modifier;

            /// <summary>
            /// The table gives 0 in every row, so this holds a real amount only after the
            /// four-argument lookup resolves extraServiceField1.
            /// </summary>
            [JavaFlags(0)]
            public double amount1;

            /// <summary>
            /// Likewise 0 until it is resolved from extraServiceField2.
            /// </summary>
            [JavaFlags(0)]
            public double amount2;

            /// <summary>
            /// Empty in every row of the table.
            /// </summary>
            [JavaFlags(0)]
            public string fhdPremType;

            /// <summary>
            /// Kept as text rather than a flag; every row holds "Y".
            /// </summary>
            [JavaFlags(0)]
            public string dropOffAllowed;

            /// <summary>
            /// Either a SurchargeData field name, "*" for none, or names joined by "+".
            /// getExtraServiceFieldAmount resolves it, and extraServiceField2 follows the same
            /// rule.
            /// </summary>
            [JavaFlags(0)]
            public string extraServiceField1;

            [JavaFlags(0)]
            public string extraServiceField2;

            /// <summary>
            /// Holds one of the CAP_TYPE_ strings, or empty for rows without a cap.
            /// </summary>
            [JavaFlags(0)]
            public string capType;

            /// <summary>
            /// Reads indices 0 through 12 by position, so each row must keep the table's column
            /// order and have at least 13 elements. Only type, amount1 and amount2 are parsed; the
            /// other fields refer to the row's strings.
            /// </summary>
            public SurchargeMapEntry(string[] args) {
                countryCode = args[0];
                companyCode = args[1];
                surchargeCode = args[2];
                description = args[3];
                // The fifth column must hold an integer string; every row gives 0, 1, 2, 4 or 8.
                type = Text.parseInt(args[4]);
                modifier = args[5];
                amount1 = Text.parseDouble(args[6]);
                amount2 = Text.parseDouble(args[7]);
                fhdPremType = args[8];
                dropOffAllowed = args[9];
                extraServiceField1 = args[10];
                extraServiceField2 = args[11];
                capType = args[12];
            }

            /// <summary>
            /// The copy has its own int and double fields, so changing a copy's amount1 or amount2
            /// leaves the original unchanged. Its string fields refer to the same strings.
            /// </summary>
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
