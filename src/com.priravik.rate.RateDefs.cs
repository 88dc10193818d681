/*
 * Holds the rating module's shared vocabulary as named values: unit and currency codes, carrier
 * and service codes, rate-type labels, transaction and area codes, discount and weight methods,
 * special-service and surcharge type numbers, request defaults, user-facing error texts, status
 * codes and cache keys. Nearly every member is a compile-time constant that other code compares
 * against or switches on. Only three static fields are not constants: two bundle-level strings
 * that nothing here assigns, and two lookup tables that the static constructor fills once. Several
 * groups reuse the same numbers or strings as other groups, so a bare value is only meaningful
 * next to the field it came from.
 */
using System;

namespace com.priravik.rate
{
    /// <summary>
    /// Every member is static, so there is no instance state; constants are copied into each
    /// calling assembly when it is compiled, so changing one of their values has no effect on
    /// callers until those callers are rebuilt.
    /// </summary>
    public class RateDefs
    {
        /// <summary>
        /// Weight and dimension unit codes; the kilogram code's value is "KGS", not the field's
        /// name, so any string compared against it must carry that exact spelling.
        /// </summary>
        public const string LBS = "LBS";

        public const string KG = "KGS";

        public const string IN = "IN";

        public const string CM = "CM";

        /// <summary>
        /// Sentinel code kept apart from every real code here by its four repeated letters.
        /// </summary>
        public const string ERROR_DEBUG_CODE = "ZZZZ";

        /// <summary>
        /// Single-letter tags for where a dimensional divisor came from, or that it was waived;
        /// each letter is distinct within this group, so a switch can hold all four.
        /// </summary>
        public const string DIM_DIVISOR_PRODUCT = "B";

        public const string DIM_DIVISOR_CUSTOMER = "O";

        public const string DIM_DIVISOR_COUNTRY = "T";

        public const string DIM_DIVISOR_WAIVED = "W";

        /// <summary>
        /// Currency codes stored as three-letter strings; comparisons with string equality are
        /// case-sensitive, so "usd" does not match.
        /// </summary>
        public const string USD = "USD";

        public const string CAD = "CAD";

        /// <summary>
        /// Ground carrier service codes; each return code is its base code plus the letter R, for
        /// example "FXG" plus "R" gives "FXGR", so a prefix test on the base code also matches its
        /// return code.
        /// </summary>
        public const string DALSAVEL_GROUND = "FXG";

        public const string DALSAVEL_GROUND_INTERNATIONAL = "FXI";

        public const string DALSAVEL_HOME_DELIVERY = "FXH";

        public const string DALSAVEL_GROUND_RETURN = "FXGR";

        public const string DALSAVEL_HOME_DELIVERY_RETURN = "FXHR";

        /// <summary>
        /// Rate-type labels are plain words joined by single spaces; the list, retail and account
        /// labels here are prefixes of the bundle labels below, so "PAYOR LIST
        /// PACKAGE".StartsWith(LIST_RATE) is true and only exact equality separates them.
        /// </summary>
        public const string LIST_RATE = "PAYOR LIST";

        public const string RETAIL_RATE = "PAYOR RETAIL";

        public const string COUNTER_RATE = "PAYOR COUNTER";

        public const string DISCOUNT_RATE = "PAYOR ACCOUNT";

        /// <summary>
        /// The RATED labels mirror the PAYOR ones with the first word swapped; there is no RATED
        /// counterpart of the counter label in this group.
        /// </summary>
        public const string RATED_LIST_RATE = "RATED LIST";

        public const string RATED_RETAIL_RATE = "RATED RETAIL";

        public const string RATED_DISCOUNT_RATE = "RATED ACCOUNT";

        public const string MW_RATE = "MULTIWEIGHT";

        /// <summary>
        /// Bundle labels pair a PAYOR rate kind with a PACKAGE or SHIPMENT level, giving six
        /// combinations here and six RATED ones below.
        /// </summary>
        public const string BUNDLE_LIST_PER_PKG_LVL = "PAYOR LIST PACKAGE";

        public const string BUNDLE_RETAIL_PER_PKG_LVL = "PAYOR RETAIL PACKAGE";

        public const string BUNDLE_ACCT_PER_PKG_LVL = "PAYOR ACCOUNT PACKAGE";

        public const string BUNDLE_LIST_SHIPMENT_LVL = "PAYOR LIST SHIPMENT";

        public const string BUNDLE_RETAIL_SHIPMENT_LVL = "PAYOR RETAIL SHIPMENT";

        public const string BUNDLE_ACCT_SHIPMENT_LVL = "PAYOR ACCOUNT SHIPMENT";

        /// <summary>
        /// This value is the last word of every shipment-level bundle label, so an EndsWith test on
        /// it matches all six of them as well as this exact label.
        /// </summary>
        public const string BUNDLE_RATED_AS_SINGLE_PIECE = "SHIPMENT";

        public const string RATED_BUNDLE_LIST_PER_PKG_LVL = "RATED LIST PACKAGE";

        public const string RATED_BUNDLE_RETAIL_PER_PKG_LVL = "RATED RETAIL PACKAGE";

        public const string RATED_BUNDLE_ACCT_PER_PKG_LVL = "RATED ACCOUNT PACKAGE";

        public const string RATED_BUNDLE_LIST_SHIPMENT_LVL = "RATED LIST SHIPMENT";

        public const string RATED_BUNDLE_RETAIL_SHIPMENT_LVL = "RATED RETAIL SHIPMENT";

        public const string RATED_BUNDLE_ACCT_SHIPMENT_LVL = "RATED ACCOUNT SHIPMENT";

        public const string bundleAK_HI_FAKE = "FAKE";

        /// <summary>
        /// Ground discount kinds; the third value has embedded spaces, so it must be matched as a
        /// whole string, not split on whitespace.
        /// </summary>
        public const string GROUND_BASE_DISCOUNT = "BASE";

        public const string GROUND_MATRIX_DISCOUNT = "MATRIX";

        public const string GROUND_BASERATE_DISCOUNT = "CUSTOM BASE RATE";

        /// <summary>
        /// COD ceilings held as float; both values are whole numbers small enough to be stored
        /// exactly, so comparing an amount against them adds no rounding of the limit itself.
        /// </summary>
        public const float GROUND_MAX_COD = 25000;

        public const float GROUND_MAX_COD_CASH = 750;

        /// <summary>
        /// Keys for ground data loading and fuel-surcharge updates; the first two equal their own
        /// field names, the third does not, so code must use the value, not the name.
        /// </summary>
        public const string GROUND_DATA_IMPORT = "GROUND_STATIC_DATA";

        public const string GROUND_UPDATE_FUEL_SURCHARGE = "GROUND_UPDATE_FUEL_SURCHARGE";

        public const string LOAD_GROUND_DATA = "GROUND_DB";

        /// <summary>
        /// One-character transaction kinds; 'P' here is the same char as PURPLE below, so a char
        /// alone does not say which group it belongs to.
        /// </summary>
        public const char DOMESTIC_TRAN = 'D';

        public const char INTERNATIONAL_TRAN = 'I';

        public const char PUERTO_RICO_TRAN = 'P';

        public const char INTRA_CANADA_TRAN = 'C';

        public const char INTRA_EUROPE_TRAN = 'E';

        /// <summary>
        /// Three-digit component codes kept as strings so the leading zero survives; each future
        /// code is its current code plus one, for example "050" and "051", "154" and "155".
        /// </summary>
        public const string COMP_DOMESTIC = "050";

        public const string COMP_INTERNATIONAL = "150";

        public const string COMP_INTRACANADA = "160";

        public const string COMP_INTRAEUROPE = "154";

        public const string COMP_DOMESTIC_FUT = "051";

        public const string COMP_INTERNATIONAL_FUT = "151";

        public const string COMP_INTRACANADA_FUT = "161";

        public const string COMP_INTRAEUROPE_FUT = "155";

        /// <summary>
        /// Sits apart from the current and future pairs above and has no future partner in this
        /// group.
        /// </summary>
        public const string COMP_LIST_RATE = "030";

        /// <summary>
        /// Mutable shared strings that nothing in this class assigns, so they start as null and
        /// hold whatever another part of the program last wrote; every thread sees the same value.
        /// </summary>
        public static string bundleAtShipmentLevel;

        public static string bundleAtPerPackageLevel;

        /// <summary>
        /// Two-letter state or territory codes compared as exact uppercase strings.
        /// </summary>
        public const string PUERTO_RICO = "PR";

        public const string HAWAI = "HI";

        public const string ALASKA = "AK";

        /// <summary>
        /// Single-char codes in a separate group from the transaction kinds above; 'P' appears in
        /// both groups.
        /// </summary>
        public const char REPO = 'R';

        public const char EXPRESS_SAVER = 'Y';

        public const char PURPLE = 'P';

        public const char NOT_ZONED = 'N';

        /// <summary>
        /// These are the digit characters '0', '1' and '2', not the integers 0, 1 and 2; comparing
        /// an int against them compares against their character codes, 48, 49 and 50.
        /// </summary>
        public const char PUERTO_RICO_RATINGSCHEME_TMP = '0';

        public const char ALASKA_RATINGSCHEME_TMP = '1';

        public const char HAWAI_RATINGSCHEME_TMP = '2';

        /// <summary>
        /// Discount and rebate types are two-digit strings "01" to "04"; the methods that follow
        /// are single digit chars '0' to '3', so the two groups cannot be compared directly.
        /// </summary>
        public const string CPE_DISC_REB_TYPE = "02";

        public const string PRIMARY_DISC_REB_TYPE = "01";

        public const string HAL_DISC_REB_TYPE = "04";

        public const string HUB_DISC_TYPE = "03";

        public const char NO_DISC_REB_METHOD = '0';

        public const char DOLLAR_DISC_REB_METHOD = '1';

        public const char PERCENT_DISC_REB_METHOD = '2';

        public const char HWT_PERCENT_DISC_REB_METHOD = '3';

        /// <summary>
        /// A short constant, so arithmetic with it in an int expression promotes to int.
        /// </summary>
        public const short DEFAULT_SCALE_OFFSET = 2;

        /// <summary>
        /// Negative area codes in city and general pairs, where each general code is its city code
        /// minus one: -2 and -3, -4 and -5, -6 and -7.
        /// </summary>
        public const short HAWAII_CITY_AREA = -2;

        public const short HAWAII_GENERAL_AREA = -3;

        public const short ALASKA_CITY_AREA = -4;

        public const short ALASKA_GENERAL_AREA = -5;

        public const short PUERTO_RICO_CITY_AREA = -6;

        public const short PUERTO_RICO_GENERAL_AREA = -7;

        /// <summary>
        /// Payment type codes as digit strings; "1" is also the first drop-off type below, so a
        /// value only makes sense alongside its field.
        /// </summary>
        public const string PAYMENT_TYPE_ACCOUNT = "1";

        public const string PAYMENT_TYPE_CREDIT_CARD = "4";

        public const string PAYMENT_TYPE_CASH = "5";

        public const string PAYMENT_TYPE_NON_ACCOUNT_CREDIT_CARD = "6";

        /// <summary>
        /// Drop-off types run from "1" to "5" with no gaps.
        /// </summary>
        public const string DROPOFF_TYPE_REGULAR_PICKUP = "1";

        public const string DROPOFF_TYPE_REQUEST_COURIER = "2";

        public const string DROPOFF_TYPE_DROP_BOX = "3";

        public const string DROPOFF_TYPE_BUSINESS = "4";

        public const string DROPOFF_TYPE_STATION = "5";

        /// <summary>
        /// Service numbers: each FIRST code is its STANDARD code plus 10 (61 and 51, 62 and 52, 66
        /// and 56), and each STANDARD code is a base code plus 50 (IP 1, CPK 2, OL 6).
        /// </summary>
        public const int FIRST_IP = 61;

        public const int FIRST_CPK = 62;

        public const int FIRST_OL = 66;

        public const int STANDARD_IP = 51;

        public const int STANDARD_CPK = 52;

        public const int STANDARD_OL = 56;

        /// <summary>
        /// Base service numbers; IPF and IEF do not follow the offset pattern of the FIRST and
        /// STANDARD codes above.
        /// </summary>
        public const int IP = 1;

        public const int IE = 5;

        public const int IPF = 7;

        public const int IEF = 86;

        public const int CPK = 2;

        public const int OL = 6;

        /// <summary>
        /// The Europe FIRST codes 57 to 59 do not follow the plus-10 rule above: OL is 58 and CPK
        /// is 59 here, against 66 and 62 for FIRST.
        /// </summary>
        public const int EUROPE_FIRST_IP = 57;

        public const int EUROPE_FIRST_OL = 58;

        public const int EUROPE_FIRST_CPK = 59;

        /// <summary>
        /// Discount method numbers; HUB at 24 falls inside the 21 to 25 range used by the weight
        /// methods below, so one switch over both groups would need to be written so that 24 still
        /// means only hub discount.
        /// </summary>
        public const int FLAT_DISCOUNT_METHOD = 1;

        public const int IPERCENT_DISCOUNT_METHOD = 2;

        public const int UNIT_DISCOUNT_METHOD = 3;

        public const int HUB_DISCOUNT_METHOD = 24;

        public const int MIN_CHARGE_DISCOUNT = 4;

        /// <summary>
        /// The only string in this run of integer codes, a readable label rather than a code.
        /// </summary>
        public const string VOLUME_DISCOUNT = "Volume Discount";

        /// <summary>
        /// Weight methods are 21, 22, 23 and 25, listed out of numeric order; 24 belongs to
        /// HUB_DISCOUNT_METHOD above.
        /// </summary>
        public const int HW_BASE_WEIGHT_METHOD = 22;

        public const int BRACKET_WEIGHT_METHOD = 21;

        public const int HW_NEXTSTEP_WEIGHT_METHOD = 23;

        public const int UNIT_WEIGHT_METHOD = 25;

        /// <summary>
        /// Pound-to-kilogram multiplier: 10 lb times 0.4536 gives 4.536 kg.
        /// </summary>
        public const double LBTOKG_FACTOR = 0.4536;

        /// <summary>
        /// Kilogram-to-pound multiplier: 10 kg times 2.2046 gives 22.046 lb. The two factors are
        /// not exact inverses, as 0.4536 times 2.2046 is about 1.0000066, so converting there and
        /// back drifts slightly.
        /// </summary>
        public const double KGTOLB_FACTOR = 2.2046;

        /// <summary>
        /// Equals KGTOLB_FACTOR times 10,000, for integer work: 10 kg times 22046 gives 220460, and
        /// dividing by 10,000 gives 22 lb with integer division, dropping the 0.046.
        /// </summary>
        public const long L_KGTOLB_FACTOR = 22046L;

        /// <summary>
        /// Alignment flags 1 and 2 for padding text to a width.
        /// </summary>
        public const int LEFTJUSTIFY = 1;

        public const int RIGHTJUSTIFY = 2;

        /// <summary>
        /// Special-service type numbers; several reuse numbers used by the SUR surcharge codes and
        /// the service numbers above, for example 23 and 28, so the code number alone does not tell
        /// which list it came from.
        /// </summary>
        public const int SS_HAL = 1;

        public const int SS_SATURDAY_DELIVERY = 3;

        public const int SS_IDG_CHARGE = 4;

        public const int SS_ELECT_SIGN_SERVICE = 5;

        public const int SS_DRYICE_SHIPMENT = 6;

        public const int SS_SATURDAY_PICKUP = 9;

        public const int SS_SIGNATURE_DIRECT = 10;

        public const int SS_EMERGE = 12;

        public const int SS_ADG_CHARGE = 14;

        public const int SS_PRIORITY_ALERT = 15;

        public const int SS_ADDITIONAL_HNDLING = 16;

        public const int SS_PCV = 18;

        public const int SS_3RD_PARTY_CONSIGNEE = 19;

        public const int SS_COD = 23;

        public const int SS_RES_DELIVERY = 28;

        public const int SS_FINANCIAL_DOC_OPTION = 29;

        public const int SS_SUNDAY_DELIVERY = 33;

        public const int SS_SIGNATURE_INDIRECT = 34;

        public const int SS_SIGNATURE_ADULT = 35;

        public const int SS_CUT_FLOWERS = 39;

        public const int SS_BSO_CHARGE = 40;

        public const int SS_PRINTED_LABEL_RETURNS = 71;

        public const int SS_EMAIL_LABEL_RETURNS = 72;

        public const int SS_RETURNS_ONCALL_PICKUP = 73;

        public const int SS_EXPRESS_TAG = 74;

        /// <summary>
        /// Both names carry 113, so a switch can list only one of them as a case label.
        /// </summary>
        public const int SS_CRNT = 113;

        public const int SS_CRNT_113 = 113;

        /// <summary>
        /// The four-digit SS codes from 1000 up form their own range; the H pickup and delivery
        /// codes here equal their SUR_H counterparts plus 1000, for example 1016 and 16, 1030 and
        /// 30.
        /// </summary>
        public const int SS_ODA_CHARGE = 1000;

        public const int SS_OPA_CHARGE = 1006;

        public const int SS_INSIDE_DELIVERY = 1001;

        public const int SS_INSIDE_PICKUP = 1002;

        public const int SS_H0_PICKUP = 1016;

        public const int SS_H0_DELIVERY = 1017;

        public const int SS_H4_PICKUP = 1018;

        public const int SS_H4_DELIVERY = 1019;

        public const int SS_H5_PICKUP = 1020;

        public const int SS_H5_DELIVERY = 1021;

        public const int SS_H6_PICKUP = 1025;

        public const int SS_H6_DELIVERY = 1026;

        public const int SS_H7_PICKUP = 1027;

        public const int SS_H7_DELIVERY = 1030;

        /// <summary>
        /// Surcharges include only   surcharges sent in Response
        ///  See also  SS_SATURDAY_DELIVERY , SS_ODA_CHARGE ,  SS_DAS_TIER_BASE , SS_SIG_FHD
        /// </summary>
        public const int SUR_H0_PICKUP = 16;

        /// <summary>
        /// Follows the H0 pickup code above: each delivery code is its pickup code plus one except
        /// H7, where pickup is 27 and delivery 30.
        /// </summary>
        public const int SUR_H0_DELIVERY = 17;

        public const int SUR_H4_PICKUP = 18;

        public const int SUR_H4_DELIVERY = 19;

        public const int SUR_H5_PICKUP = 20;

        public const int SUR_H5_DELIVERY = 21;

        public const int SUR_H6_PICKUP = 25;

        public const int SUR_H6_DELIVERY = 26;

        public const int SUR_H7_PICKUP = 27;

        public const int SUR_H7_DELIVERY = 30;

        /// <summary>
        /// Shares 28 with SUR_RES_DELIVERY and SS_RES_DELIVERY; the two DAS codes below are 86 for
        /// residential and 85 for commercial, in that reverse order.
        /// </summary>
        public const int SUR_RESIDENTIAL = 28;

        public const int SUR_DAS_RESIDENTIAL = 86;

        public const int SUR_DAS_COMMERCIAL = 85;

        public const int SUR_HOLD_AT_LOCATION = 354;

        public const int SUR_WAYBILL = 407;

        /// <summary>
        /// Largest SS code in this class, well above the 5000-range codes below.
        /// </summary>
        public const int SS_DAS_TIER_BASE = 6000;

        public const int SS_FREIGHT_RES_PICKUP = 1005;

        /// <summary>
        /// Codes 101 to 115 are grouped by family name in the field names, and SS_CRNT above takes
        /// 113 in the middle of that run.
        /// </summary>
        public const int SS_DEA_107 = 107;

        public const int SS_DEA_108 = 108;

        public const int SS_DEA_109 = 109;

        public const int SS_DSP_101 = 101;

        public const int SS_DSP_102 = 102;

        public const int SS_DSP_103 = 103;

        public const int SS_DSP_104 = 104;

        public const int SS_DSP_105 = 105;

        public const int SS_DSP_106 = 106;

        public const int SS_XPT_110 = 110;

        public const int SS_XPT_111 = 111;

        public const int SS_XPT_112 = 112;

        public const int SS_NBD_114 = 114;

        public const int SS_NBD_115 = 115;

        /// <summary>
        /// The 2000-range codes run 2000 to 2007 with 2006 not used in this class.
        /// </summary>
        public const int SS_SIG_FHD = 2000;

        public const int SS_FHD_DATE_CERTAIN = 2001;

        public const int SS_FHD_EVENING = 2002;

        public const int SS_FHD_APPOINTMENT = 2003;

        public const int SS_AUTOPOD = 2004;

        public const int SS_AOD = 2005;

        public const int SS_HAZMAT = 2007;

        /// <summary>
        /// SS_NATB and SS_COD_CASH sit in the 5000 range, away from SS_COD at 23.
        /// </summary>
        public const int SS_NATB = 5000;

        public const int SS_COD_CASH = 5002;

        /// <summary>
        /// Surcharge type numbers; this list mostly does not mirror the SS numbering, for example
        /// SS_SATURDAY_DELIVERY is 3 while SUR_SATURDAY_DELIVERY is 4, so no fixed offset turns one
        /// into the other.
        /// </summary>
        public const int SUR_DECLAREDVALUE = 2;

        public const int SUR_SATURDAY_DELIVERY = 4;

        public const int SUR_SATURDAY_PICKUP = 5;

        public const int SUR_OFFSHORE_SURCHARGE = 7;

        public const int SUR_IDG_CHARGE = 10;

        public const int SUR_COD_SURCHARGE = 23;

        public const int SUR_FUELSURCHARGE = 24;

        /// <summary>
        /// Same value as SUR_RESIDENTIAL above, so those two names are interchangeable in
        /// comparisons and cannot both be case labels.
        /// </summary>
        public const int SUR_RES_DELIVERY = 28;

        /// <summary>
        /// Listed before Hawaii but numbered higher: Alaska is 36 and Hawaii 31.
        /// </summary>
        public const int SUR_ALASKA_SURCHARGE = 36;

        public const int SUR_HAWAII_SURCHARGE = 31;

        public const int SUR_OPA_CHARGE = 32;

        public const int SUR_ODA_CHARGE = 33;

        public const int SUR_INSIDE_PICKUP = 34;

        public const int SUR_INSIDE_DELIVERY = 35;

        public const int SUR_RETURNS = 41;

        public const int SUR_EXPRESS_TAG = 42;

        public const int SUR_ADG_CHARGE = 43;

        public const int SUR_SUNDAY_DELIVERY = 44;

        public const int SUR_PRIORITY_ALERT = 47;

        public const int SUR_REMOTE_DELIVERY = 49;

        public const int SUR_DRY_ICE = 50;

        public const int SUR_EXTRA_HOURS = 52;

        public const int SUR_OVERSIZE = 53;

        public const int SUR_ADDITIONAL_HANDLING = 60;

        /// <summary>
        /// SS and SUR names share 61 and 62 here, so for these two the special-service code and
        /// surcharge code are the same number.
        /// </summary>
        public const int SS_AHS_DIM = 61;

        public const int SUR_AHS_DIM = 61;

        public const int SS_AHS_WEIGHT = 62;

        public const int SUR_AHS_WEIGHT = 62;

        public const int SUR_SIGNATURE_DIRECT = 91;

        public const int SUR_SIGNATURE_INDIRECT = 92;

        public const int SUR_SIGNATURE_ADULT = 93;

        public const int SUR_COUNTRY_TAX = 100;

        public const int SUR_PROVINCE_TAX = 101;

        public const int SUR_BSO_CHARGE = 103;

        public const int SUR_NON_DOC_CHARGE = 104;

        public const int SUR_HARMONIZED_SALES_TAX = 107;

        public const int SUR_DSP = 337;

        public const int SUR_DEA = 339;

        public const int SUR_XPT = 340;

        public const int SUR_CRNT = 341;

        public const int SUR_NBD = 342;

        public const int SUR_PCV = 343;

        public const int SUR_EARLYBIRD = 346;

        public const int SUR_3RD_PARTY_CONSIGNEE = 348;

        /// <summary>
        /// surcharge type caps for individual surcharges
        /// </summary>
        public const int SUR_RESIDENTIAL_CAP = 31;

        /// <summary>
        /// Cap type numbers overlap the surcharge codes above, for example 31 is also
        /// SUR_HAWAII_SURCHARGE and 44 is also SUR_SUNDAY_DELIVERY, so a cap code must not be
        /// passed where a surcharge code is expected.
        /// </summary>
        public const int SUR_DAS_RESIDENTIAL_CAP = 40;

        public const int SUR_DAS_COMMERCIAL_CAP = 41;

        public const int SUR_SATURDAY_PICKUP_CAP = 42;

        public const int SUR_COD_CAP = 44;

        public const int SUR_SIGNATURE_INDIRECT_CAP = 45;

        public const int SUR_SIGNATURE_DIRECT_CAP = 46;

        public const int SUR_SIGNATURE_ADULT_CAP = 48;

        /// <summary>
        /// RateServices Request Constants
        /// </summary>
        public const string REQUEST_RATE_TYPE_LIST = "01";

        /// <summary>
        /// Request rate types are two-digit strings "01" and "02", matching the list and
        /// multiweight kinds.
        /// </summary>
        public const string REQUEST_RATE_TYPE_MW = "02";

        /// <summary>
        /// Fixed account and meter strings; accounts here are nine characters and meters seven, all
        /// digits, kept as strings so any leading zeros are preserved.
        /// </summary>
        public const string RETAIL_RATE_ACCOUNT = "322235003";

        public const string RETAIL_RATE_ACCOUNT_EXPRESS = "999999999";

        public const string RETAIL_RATE_METER_EXPRESS = "9999998";

        /// <summary>
        /// The express list and retail accounts are the same string, so only their meter strings,
        /// which differ in the last digit, tell list from retail.
        /// </summary>
        public const string LIST_RATE_ACCOUNT_EXPRESS = "999999999";

        public const string LIST_RATE_METER_EXPRESS = "9999999";

        /// <summary>
        /// Both suffixes are the same text, so appending either one gives the same key.
        /// </summary>
        public const string LIST_RATE_INTL_SUFFIX = "_list";

        public const string LIST_RATE_CA_SUFFIX = "_list";

        /// <summary>
        /// An all-zero account string; kept as text so every digit is kept.
        /// </summary>
        public const string LIST_RATE_ACCOUNT_SMARTPOST = "000000000";

        /// <summary>
        /// Validation messages in uppercase, numbered with gaps; the number is only in the field
        /// name, so the text shown does not carry its own code.
        /// </summary>
        public const string ERROR_001 = "DOCUMENT TYPE NOT NUMERIC";

        public const string ERROR_002 = "INVALID DOCUMENT TYPE";

        public const string ERROR_003 = "FORM ID NOT NUMERIC";

        public const string ERROR_004 = "INVALID FORM ID";

        public const string ERROR_005 = "SHIP DATE NOT NUMERIC";

        public const string ERROR_006 = "INVALID SHIP DATE";

        public const string ERROR_007 = "SERVICE TYPE NOT NUMERIC";

        public const string ERROR_008 = "INVALID SERVICE TYPE";

        public const string ERROR_009 = "SERVICE TYPE REQUIRED";

        public const string ERROR_010 = "PAYOR CD NOT NUMERIC";

        public const string ERROR_011 = "INVALID PAYOR CD - MUST  =  1, 2 OR 3";

        public const string ERROR_012 = "PAYMENT METHOD CD NOT NUMERIC";

        public const string ERROR_013 = "INVALID PAYMENT METHOD CD";

        public const string ERROR_014 = "TOTAL PIECES NOT NUMERIC";

        public const string ERROR_015 = "TOTAL PIECES MUST BE > 0";

        public const string ERROR_016 = "TOTAL WEIGHT NOT NUMERIC";

        public const string ERROR_017 = "TOTAL WEIGHT MUST BE > 0";

        public const string ERROR_018 = "TOTAL DCV AMOUNT NOT NUMERIC";

        public const string ERROR_019 = "PACKAGE PIECES NOT NUMERIC";

        public const string ERROR_020 = "PACKAGE WEIGHT NOT NUMERIC";

        public const string ERROR_021 = "PACKAGE DCV AMOUNT NOT NUMERIC";

        public const string ERROR_022 = "PACKAGE LENGTH NOT NUMERIC";

        public const string ERROR_023 = "LENGTH  =  0 INVALID WHEN L+W+H > 0";

        public const string ERROR_024 = "PACKAGE WIDTH NOT NUMERIC";

        public const string ERROR_025 = "WIDTH  = 0 INVALID WHEN L+W+H > 0";

        public const string ERROR_026 = "PACKAGE HEIGHT NOT NUMERIC";

        public const string ERROR_027 = "HEIGHT  =  0 INVALID WHEN L+W+H > 0";

        public const string ERROR_028 = "PAYOR ACCT NUMBER NOT NUMERIC";

        public const string ERROR_029 = "PAYOR ZIP NOT NUMERIC";

        public const string ERROR_030 = "PAYOR ZIP REQUIRED";

        public const string ERROR_031 = "PAYOR STATE CD REQUIRED";

        public const string ERROR_032 = "SHIPPER ACCT NBR NOT NUMERIC";

        public const string ERROR_033 = "SHIPPER STATE REQUIRED";

        public const string ERROR_034 = "ORIG ZIP NOT NUMERIC";

        public const string ERROR_035 = "ORIG ZIP REQUIRED";

        public const string ERROR_036 = "ORIG STATE REQUIRED";

        public const string ERROR_038 = "DEST ZIP NOT NUMERIC";

        public const string ERROR_039 = "DEST ZIP REQUIED";

        public const string ERROR_040 = "DEST STATE IS REQUIRED";

        /// <summary>
        /// The next four texts name the systems the lookup failed against, the same as the LSSI
        /// messages further down.
        /// </summary>
        public const string ERROR_042 = "PAYOR ACCT# NOT FOUND ON CHEERS";

        public const string ERROR_043 = "SHIPPER ACCT# NOT FOUND ON CHEERS";

        public const string ERROR_044 = "ORIG LOC OR POSTAL/COUNTRY REQUIRED";

        public const string ERROR_045 = "DEST LOC OR POSTAL/COUNTRY REQUIRED";

        public const string ERROR_046 = "ORIG POSTAL & COUNTRY REQUIRED";

        public const string ERROR_047 = "DEST POSTAL & COUNTRY REQUIRED";

        public const string ERROR_048 = "ORIG LOC ID NOT ALPHA";

        public const string ERROR_049 = "ORIG COUNTRY CD NOT ALPHA";

        public const string ERROR_050 = "DEST LOC ID NOT ALPHA";

        public const string ERROR_051 = "DEST COUNTRY CD NOT ALPHA";

        public const string ERROR_052 = "PAYOR ACCT# REQ BILL RECIP/3RD PARTY";

        public const string ERROR_053 = "HANDLING CD NOT NUMERIC";

        public const string ERROR_054 = "ORIG LOCATION NOT FOUND ON LSSI";

        public const string ERROR_055 = "DEST LOCATION NOT FOUND ON LSSI";

        public const string ERROR_056 = "ORIG POSTAL/CNTRY NOT FOUND ON LSSI";

        public const string ERROR_057 = "DEST POSTAL/CNTRY NOT FOUND ON LSSI";

        public const string ERROR_058 = "LSSI DATA UNAVAILABLE - TRY AGAIN";

        public const string ERROR_059 = "LSSI INPUT DATA ERROR";

        public const string ERROR_060 = "SVC BASE CD NOT NUMERIC";

        public const string ERROR_061 = "PACKAGING TYPE CD NOT NUMERIC";

        public const string ERROR_062 = "IDG N/A WITH ADG";

        public const string ERROR_063 = "SAT PKUP N/A WITH SAT DEL";

        public const string ERROR_064 = "ORIG STATE CD NOT ALPHA";

        public const string ERROR_065 = "DEST STATE CD NOT ALPHA";

        public const string ERROR_066 = "SHIPPER STATE CD NOT ALPHA";

        public const string ERROR_067 = "PAYOR STATE CD NOT ALPHA";

        public const string ERROR_068 = "INVALID HANDLING CD > LAST DEF CD";

        public const string ERROR_069 = "WGT TYPE CD REQUIRED";

        public const string ERROR_070 = "INVALID WGT TYPE CD - MUST  = P OR K";

        public const string ERROR_071 = "PKG PCS/WGT NOT  =  TOTAL PCS/WGT";

        /// <summary>
        /// These two texts start with their own inner codes, so the text carries both that code and
        /// the field's number.
        /// </summary>
        public const string ERROR_111 = "RAR017 CHEERS UNAVAILABLE-TRY AGAIN";

        public const string ERROR_162 = "RER232 BAD DB RETURN FROM LSSI";

        /// <summary>
        /// From here the messages switch to sentence case and end with a full stop, unlike the
        /// uppercase block above.
        /// </summary>
        public const string ERROR_200 = "Invalid service.";

        public const string ERROR_201 = "Account Number is missing or invalid.";

        public const string ERROR_202 = "No matching hubIDs were found.";

        public const string ERROR_203 = "Unable to determine transaction type ( DOM/INTL/INTRACANADA/PR ) based on origin dest pair.";

        public const string ERROR_204 = "Invalid Package Count.";

        public const string ERROR_208 = "Database Not Available";

        public const string ERROR_212 = "Unable to load rating Properties file";

        public const string ERROR_213 = "Unknown Error";

        public const string ERROR_215 = "getRate request timed out";

        public const string ERROR_220 = "Could not determine Operating Company for request";

        /// <summary>
        /// These texts end with a colon, some followed by a space, so detail appended with string
        /// concatenation follows right after it.
        /// </summary>
        public const string ERROR_221 = "Unknown transaction: ";

        public const string ERROR_222 = "Could not load sasv properties file";

        public const string ERROR_223 = "Could not create local instance of RateBean";

        public const string ERROR_224 = "Could not load Das table";

        public const string ERROR_228 = "Could not find WeightBreak line in ratescale:";

        public const string ERROR_229 = "Unknown discount method:";

        public const string ERROR_230 = "Both primary/Alternate Rate are blank for meterNbr:";

        public const string ERROR_231 = "Could not load the BandPostal Object for MeterNbr:";

        public const string ERROR_232 = "Could not load EB table:";

        public const string ERROR_233 = "Unable to read DasTable.txt";

        public const string ERROR_234 = "Error: Invalid import Type:";

        /// <summary>
        /// The MIIG texts share a common prefix, so a StartsWith on "MIIG" matches all five.
        /// </summary>
        public const string ERROR_235 = "MIIG_TIMEOUT:";

        public const string ERROR_236 = "MIIG_INVALID_PARAM: ";

        public const string ERROR_237 = "MIIG_INVALID_DEST: ";

        public const string ERROR_238 = "MIIG_CST_ERROR: ";

        public const string ERROR_239 = "MIIG ErrorCode:";

        public const string ERROR_266 = "There are no valid services available.";

        public const string ERROR_267 = "There are no valid PriraVik Express services available.";

        public const string ERROR_268 = "There are no valid PriraVik Ground services available.";

        public const string ERROR_269 = "An invalid or null CarrierCodeType was entered.";

        public const string ERROR_270 = "Common rating error - all services.";

        public const string ERROR_271 = "Request for PriraVik Express rates returned error.";

        public const string ERROR_272 = "Request for PriraVik Ground rates returned error.";

        public const string ERROR_275 = "RateRequest object cannot be null.";

        /// <summary>
        /// Named placeholders in braces are meant to be replaced by text; String.Format would throw
        /// FormatException on items such as {PACKAGING_TYPE} because they are not numbered format
        /// items.
        /// </summary>
        public const string ERROR_400 = "Packaging type {PACKAGING_TYPE} is not valid for carrier {OPERATING_COMPANY_1}; {OPERATING_COMPANY_2}; changed to your packaging.";

        public const string ERROR_401 = "Service type takes precedence over carrier codes; service type used to rate.";

        public const string ERROR_402 = "Service availability could not be obtained for PriraVik Express services, because Broker Select Option requires broker address.";

        /// <summary>
        /// Holds eleven service placeholders in one sentence; ERROR_417 below has the identical
        /// text.
        /// </summary>
        public const string ERROR_403 = "Rating is temporarily unavailable for one or more services: {SERVICE_TYPE_1}; {SERVICE_TYPE_2}; {SERVICE_TYPE_3}; {SERVICE_TYPE_4}; {SERVICE_TYPE_5}; {SERVICE_TYPE_6}; {SERVICE_TYPE_7}; {SERVICE_TYPE_8}; {SERVICE_TYPE_9}; {SERVICE_TYPE_10}; {SERVICE_TYPE_11}. Please try again later.";

        public const string ERROR_404 = "All specified account numbers must match.";

        public const string ERROR_405 = "The liability coverage type specified was not one of the expected values.";

        public const string ERROR_406 = "Invalid FOS COD account number and paymentType combinations.";

        public const string ERROR_407 = "Credit card numbers must contain numeric values only.";

        /// <summary>
        /// Same text as ERROR_013, so the message alone cannot tell the two apart.
        /// </summary>
        public const string ERROR_408 = "INVALID PAYMENT METHOD CD";

        public const string ERROR_409 = "Package detail is required.  Please resubmit your request with either PACKAGE_SUMMARY or INDIVIDUAL_PACKAGES.";

        public const string ERROR_410 = "Package detail indicated {REQUESTED_PACKAGE_DETAIL_TYPE}, but no package line item objects were sent in the request.  Please re-submit your request with at least one package line item object.";

        public const string ERROR_411 = "IDF master type is invalid.";

        public const string ERROR_412 = "Variable handling not allowed at the package level for PriraVik Express multi-piece shipments;  only shipment level calculations will be performed.";

        public const string ERROR_413 = "Rating for carrier {OPERATING_COMPANY} is not supported for serviceLevel internal edits.";

        public const string ERROR_414 = "Commitment cannot be obtained for service {SERVICE_TYPE}. {CODE}";

        public const string ERROR_415 = "Domestic rating returned an invalid or missing service code.";

        public const string ERROR_416 = "This shipment qualifies for PriraVik Home Delivery.  Please resubmit your request with serviceType Ground Home Delivery.";

        public const string ERROR_417 = "Rating is temporarily unavailable for one or more services: {SERVICE_TYPE_1}; {SERVICE_TYPE_2}; {SERVICE_TYPE_3}; {SERVICE_TYPE_4}; {SERVICE_TYPE_5}; {SERVICE_TYPE_6}; {SERVICE_TYPE_7}; {SERVICE_TYPE_8}; {SERVICE_TYPE_9}; {SERVICE_TYPE_10}; {SERVICE_TYPE_11}. Please try again later.";

        public const string ERROR_418 = "Special Service {SPECIAL_SERVICE_TYPE} not allowed at {SHIPMENT_OR_PACKAGE} level for service.";

        public const string ERROR_419 = "Packaging type {PACKAGING_TYPE} is not valid for carriers: {OPERATING_COMPANY_1}; {OPERATING_COMPANY_2}.  Available rates were checked for the following carriers only: {OPERATING_COMPANY_3}.";

        public const string ERROR_420 = "Service option type {SERVICE_OPTION_TYPE} is invalid.";

        public const string ERROR_421 = "The service option type {SERVICE_OPTION_TYPE} was ignored because it was incompatible with the original request.";

        public const string ERROR_422 = "Service type Ground Home Delivery must be designated as residential delivery.";

        public const string ERROR_423 = "Flatbed trailer option invalid or missing.";

        public const string ERROR_424 = "Pickup request type is invalid.";

        public const string ERROR_425 = "Pickup request source is invalid.";

        public const string ERROR_426 = "Pending shipment type is invalid or missing.";

        public const string ERROR_427 = "Freight guarantee type invalid or missing.";

        public const string ERROR_428 = "Freight shipment role type invalid or missing.";

        public const string ERROR_429 = "Freight class type invalid or missing.";

        public const string ERROR_430 = "Freight packaging type was not one of the expected values.";

        public const string ERROR_431 = "Volume unit of measure missing or invalid.";

        public const string ERROR_432 = "Freight account payment type invalid or missing.";

        public const string ERROR_433 = "Origin postal code missing or invalid.";

        public const string ERROR_434 = "Origin country code missing or invalid.";

        public const string ERROR_435 = "Destination postal code missing or invalid.";

        public const string ERROR_436 = "Destination country code missing or invalid.";

        public const string ERROR_437 = "Freight line item weight is missing or invalid.";

        public const string ERROR_438 = "Rate request type {RATE_REQUEST_TYPE_1}; {RATE_REQUEST_TYPE_2} was ignored because it is incompatible with the request.";

        public const string ERROR_439 = "Service option type {SERVICE_OPTION_TYPE} was ignored because it is incompatible with the request.";

        public const string ERROR_440 = "The combination of carrier codes is invalid; {OPERATING_COMPANY) is not allowed with the other requested types.";

        /// <summary>
        /// Message texts are shown as written here, with their own wording and spacing.
        /// </summary>
        public const string ERROR_443 = "A rate request requires freightShipmentDetails or a packageSummary or at least on requested package line item object.";

        public const string ERROR_444 = "Invalid credit card number.";

        public const string ERROR_445 = "Requested package line items and freightShipmentDetails cannot be mixed in the same request.  Please resubmit your request using one or the other.";

        public const string ERROR_446 = "Package detail indicated {REQUESTED_PACKAGE_DETAIL_TYPE}, but freightShipmentDetails were sent in the request.  Please resubmit your request using one or the other.";

        public const string ERROR_447 = "Package detail indicated {REQUESTED_PACKAGE_DETAIL_TYPE}, but both requested package line items and freightShipmentDetails were sent in the request.  Please resubmit your request using one or the other.";

        public const string ERROR_448 = "Package detail indicated package summary, but requested packages and freightShipmentDetails were sent in the request.  Please resubmit your request using freightShipmentDetails or a packageSummary or at least one requestedPackage.";

        public const string ERROR_450 = "Variable handling cannot be calculated for PriraVik Freight or PriraVik National Freight shipment.";

        public const string ERROR_451 = "COD transportation charges cannot be calculated for PriraVik Freight or PriraVik National Freight shipment.";

        public const string ERROR_452 = "Unable to communicate with FXFR.";

        public const string ERROR_453 = "Either a PriraVik Freight or PriraVik National Freight account number and billing address is required.";

        public const string ERROR_454 = "A {ACCOUNT_NUMBER_TYPE} account number and billing address are required for service type {SERVICE_TYPE}.";

        public const string ERROR_455 = "Rating for PriraVik Freight and PriraVik National Freight is not supported at this time.";

        public const string ERROR_456 = "GSP rates not allowed to be exposed.";

        public const string ERROR_457 = "Hub ID cannot be null or empty.";

        public const string ERROR_458 = "SmartPost ancillary endorsement type was not one of the expected values.";

        public const string ERROR_459 = "SmartPost indicia type is invalid or missing.";

        public const string ERROR_461 = "There are no valid SmartPost services available.";

        public const string ERROR_462 = "Request for SmartPost rates returned an error.";

        public const string ERROR_463 = "Physical packaging type was not one of the expected values.";

        public const string ERROR_464 = "Requested package detail type is missing or invalid.";

        public const string ERROR_465 = "Add COD transportation charges cannot be calculated for packageDetail PACKAGE_GROUPS.";

        public const string ERROR_466 = "Variable handling cannot be calculated for packageDetail PACKAGE_GROUPS.";

        public const string ERROR_467 = "Special equipment type was not one of the expected values.";

        public const string ERROR_468 = "Weighing scale type was not one of the expected values.";

        public const string ERROR_469 = "Package {PACKAGE_INDEX}  Group Package Count is required and cannot be a negative value.";

        public const string ERROR_470 = "Requested shipment package count did not match the summed total of group package count values; the summed total of group package count values was used to rate.";

        public const string ERROR_471 = "Extra Labor duration is missing or invalid.";

        public const string ERROR_472 = "Extra Labor is not allowed for the destination.";

        public const string ERROR_473 = "Extra Labor is only allowed for Freight Services.";

        public const string ERROR_474 = "Requested shipment package count did not match the number of requested package line item objects; package count was changed to the number of requested package line item objects.";

        public const string ERROR_475 = "Quote number is required, and cannot be null or empty.";

        public const string ERROR_476 = "Rate quote number {RATE_QUOTE_NUMBER} could not be found.";

        public const string ERROR_477 = "Estimated duties and taxes are only valid for international requests.";

        public const string ERROR_478 = "Estimated duties and taxes are not yet supported for PriraVik Ground multiple piece shipments.";

        public const string ERROR_479 = "EdtRequestType is invalid; estimated duties and taxes were not returned.";

        public const string ERROR_482 = "Unknown TRDT Error.";

        public const string ERROR_483 = "Estimated duties and taxes were not returned because the commodities object was null or empty.";

        public const string ERROR_484 = "RetrieveRateQuoteRequest object cannot be null.";

        public const string ERROR_486 = "Hazardous commodity option type was not one of the expected values.";

        public const string ERROR_487 = "Invalid LoadResourceIdType requested.";

        public const string ERROR_488 = "No LoadResourceParameter entries were requested.";

        public const string ERROR_489 = "Duplicate LoadResourceParameterId values were specified: {LOAD_RESOURCE_PARAMETER_ID}.";

        public const string ERROR_490 = "Missing LoadResourceParameterValue for ID {LOAD_RESOURCE_PARAMETER_ID}.";

        public const string ERROR_491 = "The sum of internationalDetail commodities customs value amounts do not the equal the internationalDetail customs value amount; the greater customs value amount was used to rate.";

        public const string ERROR_493 = "Only US domestic requests are allowed for service level OVERRIDDEN_EDITS.";

        public const string ERROR_494 = "User Detail userID is required for service level OVERRIDDEN_EDITS.";

        public const string ERROR_495 = "Rate quote condition type is missing or invalid.";

        public const string ERROR_496 = "The custom delivery window type specified was not one of the expected values.";

        public const string ERROR_497 = "The special service type {SPECIAL_SERVICE_TYPE} requested for Freight special service payment was not one of the expected values.";

        public const string ERROR_498 = "The freight account payment type {FREIGHT_PAYMENT_TYPE} specified in Freight special service payments was not one of the expected values.";

        public const string ERROR_499 = "Request field {FIELD_NAME} contained an invalid character or format and was ignored.";

        /// <summary>
        /// Short labels tied to rating outcomes such as expired, early or missing tables, which
        /// also appear as numeric RATE_ codes below.
        /// </summary>
        public const string ERROR_500 = "Bad Weight";

        public const string ERROR_502 = "Missing Rating Table";

        public const string ERROR_503 = "Rate Expired Date in Rate Table";

        public const string ERROR_504 = "Early rate in rate table";

        public const string ERROR_505 = "Unknown pricing type";

        public const string ERROR_506 = "Currency Mismatch";

        public const string ERROR_507 = "No Heavy weight in bundle";

        public const string ERROR_508 = "NATB not Allowed";

        public const string ERROR_535 = "Not a Valid EMEA EB Destination";

        public const string ERROR_536 = "Invalid EB Service Type";

        /// <summary>
        /// The express limit of 999 here matches ERROR_7014's domestic limit; ERROR_7015 allows up
        /// to 9999 internationally.
        /// </summary>
        public const string ERROR_545 = "Number of Package cannot exceed 999 for Express.";

        public const string ERROR_546 = "Package objects cannot exceed 1 for PriraVik Envelope";

        public const string ERROR_568 = "Bad Input Data.";

        public const string ERROR_573 = "Invalid Account Number.";

        public const string ERROR_579 = "Error";

        public const string ERROR_583 = "Third Party Consignee is not valid for this service";

        public const string ERROR_584 = "Payment type Shipper not valid for Third Party Consignee";

        public const string ERROR_600 = "Variable handling charge missing or invalid.";

        public const string ERROR_601 = "Variable handling charge value (percent or amount) was invalid for the handling charge type requested.";

        public const string ERROR_602 = "Variable handling charge value (percent or amount) was negative.";

        public const string ERROR_603 = "Variable handling currency {CURRENCY_TYPE_1} does not match the rate currency {CURRENCY_TYPE_2}; variable handling could not be calculated.";

        public const string ERROR_604 = "Variable handling amount required to add total customer charge to COD.";

        public const string ERROR_605 = "Package detail indicated package summary, but more than one package line item object was sent in the request.  Please re-submit your request using only one package line item object, or change your packageDetail selection.";

        public const string ERROR_606 = "Add freight to COD request type was not one of the expected values";

        public const string ERROR_609 = "Multiweight rate automatically requested to support the selected COD transportation changes.";

        public const string ERROR_610 = "Multiweight rate not available, account rate value added to COD instead.";

        public const string ERROR_701 = "Packaging type missing or invalid.";

        public const string ERROR_720 = "Weight Unit Of Measure missing or invalid.";

        public const string ERROR_725 = "Dimension unit of measure invalid or missing.";

        public const string ERROR_768 = "Home Delivery Premium Type invalid or missing.";

        public const string ERROR_771 = "Dangerous goods accessibility type is invalid or missing.";

        public const string ERROR_786 = "COD collection amount is invalid or missing.";

        public const string ERROR_787 = "COD collection currency type is invalid or missing.";

        public const string ERROR_788 = "COD collection  type is invalid or missing.";

        public const string ERROR_790 = "Signature option type is invalid or missing.";

        public const string ERROR_795 = "Return type is invalid or missing.";

        public const string ERROR_796 = "Drop off type is invalid or missing.";

        public const string ERROR_798 = "Additional rate type(s) not returned because the requested type(s) were invalid.";

        public const string ERROR_799 = "CRS cannot return rates for payment type {PAYMENT_TYPE}.";

        public const string ERROR_802 = "Add freight to COD request for Ground is only allowed for US domestic shipments.";

        public const string ERROR_814 = "InternationalControlledExportType is invalid.";

        public const string ERROR_815 = "InternationalDocumentContentType is invalid.";

        public const string ERROR_816 = "RateRequestServiceLevel is invalid, default used.";

        public const string ERROR_818 = "COD collection amount must be in destination {CURRENCY_TYPE} currency.";

        public const string ERROR_836 = "Unknown PMIS Error.";

        public const string ERROR_902 = "An invalid destination zip/postal code was entered.";

        public const string ERROR_905 = "Cannot ship from this origin zip/postal code to this destination zip/postal code.";

        public const string ERROR_911 = "Number of packages must be greater than 1.";

        public const string ERROR_912 = "An invalid weight was entered.";

        public const string ERROR_916 = "Invalid dimensions have been entered.";

        public const string ERROR_917 = "An invalid accessorial was entered.";

        public const string ERROR_918 = "Declared value is invalid for collection type.";

        public const string ERROR_919 = "An invalid destination zip code was entered for Home Delivery.";

        public const string ERROR_924 = "Customer Infomation Database Error.";

        public const string ERROR_927 = "Could not import data.";

        public const string ERROR_932 = "Customs/Declared value currency for International PriraVik Ground may only be USD or CAD";

        public const string ERROR_999 = "An unexpected error occurred.";

        /// <summary>
        /// These texts are padded with trailing spaces to exactly 30 characters, so trimming them
        /// or comparing with trimmed input changes equality.
        /// </summary>
        public const string ERROR_1108 = "INVALID PRERATE ODA CHARGE    ";

        public const string ERROR_1111 = "ENTER  Y  OR  N  FOR DROPOFF  ";

        public const string ERROR_1112 = "ERROR DETECTED DURING RATING  ";

        public const string ERROR_1113 = "PLEASE ENTER NUMBER OF PKGS   ";

        public const string ERROR_1114 = "PLEASE CORRECT NBR PKGS (1)   ";

        public const string ERROR_1115 = "PLEASE ENTER WEIGHT OF PKGS   ";

        public const string ERROR_1116 = "PLEASE CORRECT WEIGHT (1)     ";

        public const string ERROR_1117 = "PLEASE CORRECT CUS VALUE (1)  ";

        public const string ERROR_7000 = "Account number is missing or invalid.";

        /// <summary>
        /// Under String.Format the doubled braces become literal single braces, and {1} and {2}
        /// need at least two arguments after the format string; the same doubling appears in
        /// ERROR_7003.
        /// </summary>
        public const string ERROR_7002 = "Package {{PACKAGE_INDEX}} - Insured value currency {1} does not match the customs value currency {2}.";

        public const string ERROR_7003 = "Return Shipment Type {{SPECIAL_SERVICE_TYPE}} not allowed for non-validated clients.";

        public const string ERROR_7012 = "No meter number.";

        public const string ERROR_7014 = "Invalid domestic piece count > 999.";

        public const string ERROR_7015 = "Invalid international piece count > 9999.";

        /// <summary>
        /// The name uses letters rather than a number, unlike the other error fields.
        /// </summary>
        public const string ERROR_FFFF = "Client access denied.";

        /// <summary>
        /// DRS messages 243 to 250 sit out of numeric order after the 7000-range codes; only their
        /// field names carry the numbers.
        /// </summary>
        public const string ERROR_243 = "DRS request failed validation";

        public const string ERROR_244 = "Error mapping DRS Request";

        public const string ERROR_245 = "DRS reply schema failed validation";

        public const string ERROR_246 = "Error mapping DRS reply";

        public const string ERROR_247 = "Connection to DRS was refused";

        public const string ERROR_248 = "Connection to DRS timed out";

        public const string ERROR_249 = "DRS request timed out";

        public const string ERROR_250 = "DRS communications error";

        /// <summary>
        /// Same text as ERROR_253 further down.
        /// </summary>
        public const string ERROR_251 = "RSddServer instance limit exceeded";

        public const string ERROR_252 = "Could not connect to RSddServer ";

        public const string ERROR_253 = "RSddServer instance limit exceeded";

        public const string ERROR_254 = "Could not connect to RSdiServer ";

        public const string ERROR_255 = "Unexpected exception while rating domestic request";

        public const string ERROR_256 = "Unexpected exception while rating international request";

        public const string ERROR_5174 = "Unknown Ambassador Error";

        public const string ERROR_6019 = "Declared value was invalid (less than 0 or over limit)";

        public const string ERROR_6021 = "Weight exceeds maximum amount";

        /// <summary>
        /// Most of these strings equal their own field names; SCACA_ARRAY below is a readonly
        /// array, not a constant, so its entries cannot be case labels.
        /// </summary>
        public const string SUSAK = "SUSAK";

        public const string SUSCA = "SUSCA";

        public const string SUSHI = "SUSHI";

        public const string SHIHI = "SHIHI";

        public const string SOS3 = "SOS3";

        public const string SUSDAS = "SUSDAS";

        /// <summary>
        /// The readonly reference cannot be replaced after the static constructor runs, but its
        /// elements can still be overwritten by any caller.
        /// </summary>
        public static readonly string[] SCACA_ARRAY;

        public const string SFHDUSRS = "SFHDUSRS";

        public const string SCEF = "SCEF";

        /// <summary>
        /// Implementation message codes come in NEW, FUT and TBL triplets of consecutive numbers:
        /// domestic 1 to 3, international 5 to 7, Canada 27 to 29, Europe 30 to 32.
        /// </summary>
        public const int RATE_VALMSG_IMPLEMENT_DOM_NEW = 1;

        public const int RATE_VALMSG_IMPLEMENT_DOM_FUT = 2;

        public const int RATE_VALMSG_IMPLEMENT_DOM_TBL = 3;

        public const int RATE_VALMSG_IMPLEMENT_INTL_NEW = 5;

        public const int RATE_VALMSG_IMPLEMENT_INTL_FUT = 6;

        public const int RATE_VALMSG_IMPLEMENT_INTL_TBL = 7;

        public const int RATE_VALMSG_NO_FILE_BAND_POST = 25;

        public const int RATE_VALMSG_NO_FILE_COUNTRY_POST = 26;

        public const int RATE_VALMSG_IMPLEMENT_CANA_NEW = 27;

        public const int RATE_VALMSG_IMPLEMENT_CANA_FUT = 28;

        public const int RATE_VALMSG_IMPLEMENT_CANA_TBL = 29;

        public const int RATE_VALMSG_IMPLEMENT_EURO_NEW = 30;

        public const int RATE_VALMSG_IMPLEMENT_EURO_FUT = 31;

        public const int RATE_VALMSG_IMPLEMENT_EURO_TBL = 32;

        /// <summary>
        /// Rating return codes: zero is success and the failures shown are negative, so a test for
        /// less than zero catches all of them except the positive 999 below.
        /// </summary>
        public const int RATE_RETURN_INVLD_REQ = -3;

        public const int RATE_RETURN_SUCCESSFUL = 0;

        public const int RATE_EARLY_DATE_IN_RATE_TABLE = -43;

        public const int RATE_EXPRD_DATE_IN_RATE_TABLE = -41;

        public const int RATE_BAD_ACCT_IN_RATE_TABLE = -40;

        /// <summary>
        /// missing valid rate table
        /// </summary>
        public const int RATE_MISSING_RATE_TABLE = -39;

        /// <summary>
        /// The only positive code among these validation results, so a sign test treats it as a
        /// non-error.
        /// </summary>
        public const int RATE_VALMSG_NO_ED_TABLES = 999;

        /// <summary>
        /// The INVALID codes follow the MISSING ones in the same service, country and postal order,
        /// each three lower: -45 and -48, -46 and -49, -47 and -50.
        /// </summary>
        public const int RATE_VALMSG_MISSING_OPAODA_SERVICE = -45;

        public const int RATE_VALMSG_MISSING_OPAODA_COUNTRY = -46;

        public const int RATE_VALMSG_MISSING_OPAODA_POSTAL = -47;

        public const int RATE_VALMSG_INVALID_OPAODA_SERVICE = -48;

        public const int RATE_VALMSG_INVALID_OPAODA_COUNTRY = -49;

        public const int RATE_VALMSG_INVALID_OPAODA_POSTAL = -50;

        /// <summary>
        /// DAS postal follows the same pattern as a missing and invalid pair, -51 and -52.
        /// </summary>
        public const int RATE_VALMSG_MISSING_DAS_POSTAL = -51;

        public const int RATE_VALMSG_INVALID_DAS_POSTAL = -52;

        /// <summary>
        /// Cache keys line up with the OPAODA and DAS validation codes above: service, country,
        /// postal, and DAS postal.
        /// </summary>
        public const string CACHE_OPAODA_SERVICE = "OASERVICE";

        public const string CACHE_OPAODA_COUNTRY = "OACOUNTRY";

        public const string CACHE_OPAODA_POSTAL = "OAPOSTAL";

        public const string CACHE_DAS_POSTAL = "DASPOSTAL";

        /// <summary>
        /// Engine and run-mode names compared as exact uppercase strings.
        /// </summary>
        public const string GROUND_ENGINE = "GROUNDENGINE";

        public const string MODE_POJO = "POJO";

        public const string MODE_EJB = "EJB";

        public const string MODE_OFFLINE = "OFFLINE";

        /// <summary>
        /// Tax sub-type codes 0 and 1; zero is also the default value of an int field, so an unset
        /// sub-type reads as the net charge type.
        /// </summary>
        public const int TAX_SUB_TYPE_NET_CHRG = 0;

        public const int TAX_SUB_TYPE_NET_CHRG_INCLUDING_TAXES = 1;

        /// <summary>
        /// Ground tax sub-type codes as GroundSurcharger switches on them: a percentage of net
        /// freight, or of net freight plus surcharges and the taxes already applied.
        /// </summary>
        public const int GROUND_TAX_TYPE_PERCENTAGE_ON_NET = TAX_SUB_TYPE_NET_CHRG;

        /// <summary>
        /// A const alias of TAX_SUB_TYPE_NET_CHRG_INCLUDING_TAXES, so a switch cannot list both
        /// names as separate case labels.
        /// </summary>
        public const int GROUND_TAX_TYPE_PERCENTAGE_ON_NET_PLUS_SURCHARGES = TAX_SUB_TYPE_NET_CHRG_INCLUDING_TAXES;

        /// <summary>
        /// A raw java.util.HashMap, so keys and values come back typed as object and must be cast;
        /// the field is neither readonly nor wrapped, so any code can replace the map or put and
        /// remove entries.
        /// </summary>
        public static java.util.HashMap GROUND_TAX_DESCRIPTION_MAP;

        /// <summary>
        /// Static tables: the intra-Canada remote-area surcharge codes (the ground engine's own
        /// list) by the zone's surcharge code 1-4, and the tax descriptions by tax type code as the
        /// ground engine names them.
        /// </summary>
        static RateDefs()
        {
            // Runs once, before the first use of any static field here; reading a const does not
            // trigger it, because constants are compiled into the caller. Index 0 holds an empty
            // string so that the four codes can be read directly at indexes 1 to 4.
            SCACA_ARRAY = new string[] { "", "SCACAA0K", "SCACAA0P", "SCACAA0R", "SCACAA2V" };
            // A new map is built here each time the class is initialised, and nothing else in this
            // class writes to it.
            GROUND_TAX_DESCRIPTION_MAP = new java.util.HashMap();
            // Keys are three tax codes; a lookup for any other key returns null from HashMap.get,
            // so callers need a fallback description.
            GROUND_TAX_DESCRIPTION_MAP.put("SCAHST", "Harmonized Sales Tax");
            GROUND_TAX_DESCRIPTION_MAP.put("SCAQST", "Quebec Provincial Sales Tax");
            GROUND_TAX_DESCRIPTION_MAP.put("SCAGST", "Goods And Services Tax");
        }
    }
}
