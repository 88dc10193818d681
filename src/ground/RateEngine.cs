/*
 * Prices ground shipments for one rating request. getRate resolves the zone, service level, state
 * codes and effective country codes into a GroundRateWork, then runs getDiscountRate for discount,
 * retail, pickup and list rates and getMultiWeightRate for multiweight, and picks one as the
 * actual rate. Each pass loads the account profile, expands packages through validatePackages and
 * getWeightedPackage into billing weights, and prices freight and discounts. Per package it runs
 * processSurcharges and assessAutomaticSurcharges, then adds shipment surcharges, fuel, totals and
 * taxes in that order. Static tables, tax and fuel percents and the list rate code are shared by
 * all engines; they reload once per day under a class lock, or on demand after imports through
 * implementRates. Money is rounded to cents with the implied-decimal helpers impMult, impDiv and
 * impAdd.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground;
using com.priravik.rate;
using com.priravik.rate.logging;
using com.priravik.rate.util;
namespace com.priravik.rate.ground {
    public partial class RateEngine: com.priravik.rate.service.Rater {
        private static com.priravik.rate.logging.Logger logger= com.priravik.rate.logging.Logger.getLogger(typeof(RateEngine).FullName);
        /// <summary>
        /// Overwritten by every getRate call and used only to tag log lines.
        /// </summary>
        private System.String transId= "";
        /// <summary>
        /// Source of every table lookup in this class, and of the cache and data directory used by
        /// getExtraService, updateStaticFuelPct and the rate import methods.
        /// </summary>
        private DataAccessHelper helper= null;
        /// <summary>
        /// Shared by all engines. The constructor seeds it with "0000" for an "ascii" helper when
        /// it is still unset. updateListRateCode then replaces it with the 000000000 US profile's
        /// rating table code or, failing that, the current four-digit year. It is the fallback rate
        /// table and extra-service code whenever an account's own values are missing or a lookup
        /// comes back empty.
        /// </summary>
        public static System.String listRateTableCode;
        /// <summary>
        /// Package surcharge codes that also bear fuel: applyFuelSurcharge applies the fuel percent
        /// to net freight and to surcharges whose code is in this list, so any other code adds no
        /// fuel.
        /// </summary>
        private static System.String[] fuelSurchargeIncludeList= {
            "CARS",
            "USRS",
            "SUSAK",
            "SUSCA",
            "SUSDAS",
            "SUSHI",
            "SCACAA0K",
            "SCACAA0P",
            "SCACAA0R",
            "SCACAA2V",
            "SHIHI"
        }
        ;
        /// <summary>
        /// Codes whose amounts applyCaTaxes subtracts from the surcharge total before working out
        /// Canadian taxes, so on that path these charges are not taxed.
        /// </summary>
        private static System.String[] CA_TAX_EXCLUDE_LIST= {
            "USRS",
            "CARS",
            "SFHDUSRS"
        }
        ;
        /// <summary>
        /// Accessorials that copyAccessorialsToAllPackages spreads to every package when any one
        /// package in the request carries them.
        /// </summary>
        private static java.util.ArrayList ALL_PKG_ACCESSORIAL_LIST= new java.util.ArrayList(java.util.Arrays.asList(new System.String[] {
            com.priravik.rate.service.ANEL.__CODE,
            com.priravik.rate.service.ANER.__CODE
        }
        ));
        /// <summary>
        /// Static fuel percent shared by all engines, 7.0 until updateStaticFuelPct reads the fuel
        /// file. applyFuelSurcharge starts from it and keeps it whenever the discounted-fuel lookup
        /// is off or fails; a local variable of the same name there shadows this field.
        /// </summary>
        public static double fuelPct= 7.0;
        private const System.String FUEL_PCT_FILENAME= "GroundFuel.txt";
        /// <summary>
        /// Percents, where 5.0 means 5 percent, loaded from the "**" province rows by
        /// updateStaticData. They stay 0.0 until loaded, and a zero rate yields no tax surcharge in
        /// applyCaTaxes.
        /// </summary>
        private static double QST_PCT= 0.0;
        private static double GST_PCT= 0.0;
        private static double HST_PCT= 0.0;
        /// <summary>
        /// yyyyMMdd stamp of the last static reload. It is null until the first
        /// checkForDataRefresh, so the first engine built always loads the static data.
        /// </summary>
        private static System.String lastDataRefresh= null;
        private const int RATE_TYPE_DISCOUNT= 0;
        private const int RATE_TYPE_LIST= 1;
        private const int RATE_TYPE_RETAIL= 2;
        private const int RATE_TYPE_MULTIWEIGHT= 4;
        /// <summary>
        /// Type values come from SurchargeMap entries. processSurcharges leaves type 0 surcharges
        /// unpriced and combines the other values as bit flags in its switch cases; for example,
        /// TYPE_ADULT_SIGNATURE | TYPE_FHD_EVENING is 0x108.
        /// </summary>
        public const int TYPE_SURCHARGE= 0x00;
        /// <summary>
        /// <BR>Type = 0x01
        /// </summary>	
        public const int TYPE_ACCESSORIAL= 0x01;
        /// <summary>
        /// <BR>Type = 0x02
        /// </summary>	
        public const int TYPE_INDIRECT_SIGNATURE= 0x02;
        /// <summary>
        /// <BR>Type = 0x04
        /// </summary>	
        public const int TYPE_DIRECT_SIGNATURE= 0x04;
        /// <summary>
        /// <BR>Type = 0x08
        /// </summary>	
        public const int TYPE_ADULT_SIGNATURE= 0x08;
        /// <summary>
        /// <BR>Type = 0x80
        /// </summary>	
        public const int TYPE_FHD_APPOINTMENT= 0x80;
        /// <summary>
        /// <BR>Type = 0x100
        /// </summary>	
        public const int TYPE_FHD_EVENING= 0x100;
        /// <summary>
        /// <BR>Type = 0x200
        /// </summary>	
        public const int TYPE_FHD_DATE_CERTAIN= 0x200;
        /// <summary>
        /// Fallbacks used by getRateAndExtraServiceCodes when no customer profile row can be
        /// loaded. The thresholds are compared with package volume in cubic inches in
        /// getWeightedPackage.
        /// </summary>
        private const int DEFAULT_DOM_DIM_DIVISOR= 194;
        private const int DEFAULT_INTL_DIM_DIVISOR= 166;
        private const System.String DEFAULT_OS_DIM_FLAG_US= "D";
        private const System.String DEFAULT_OS_DIM_FLAG_CA= "D";
        private const int DEFAULT_DOM_DIM_THRESHOLD= 5184;
        private const int DEFAULT_INTL_DIM_THRESHOLD= 5184;
        /// <summary>
        /// Kept from the constructor; the rating.eigDisabled entry is read from it there.
        /// </summary>
        private java.util.Properties ratingProperties= null;
        /// <summary>
        /// When true, checkCef returns false for every request, so no SCEF clearance fee is added.
        /// </summary>
        private bool eigDisabled= false;
        /// <summary>
        /// Static lookup tables replaced by updateStaticData on each refresh and read by every
        /// engine. If their load fails, the service level and country/state/zip collections stay
        /// null, and lookUpServiceLevel and getEffectiveCountryCodes then force a reload.
        /// </summary>
        private static com.priravik.rate.ground.Entities.CanadianTaxCollection canaTaxCollection= null;
        private static com.priravik.rate.ground.Entities.ServiceLevelInfoCollection sliCollection= null;
        private static com.priravik.rate.ground.Entities.CountryStateZipCollection cszCollection= null;
        private static com.priravik.rate.ground.Entities.GroundTaxCollection groundTaxCollection= null;
        /// <summary>
        /// Computes taxes through GroundSurcharger.applyTaxes when the ground.new.tax flag is on
        /// and tax rows were loaded.
        /// </summary>
        private GroundSurcharger surcharger= null;
        /// <summary>
        /// Action codes of an account's fuel surcharge record, matched after trimming and
        /// upper-casing in applyFuelSurcharge; any other code raises error 924 there.
        /// </summary>
        private static System.String FS_WAIVED= "WAIVED";
        private static System.String FS_FIXED= "FIXED";
        private static System.String FS_WAIVER= "WAIVER";
        private static System.String FS_CAP= "CAP";
        private static System.String FS_SUB= "SUBSTITUTE";
        /// <summary>
        /// Powers of ten indexed by exponent, 10^0 through 10^10. impMult reads pt[p - 1] and
        /// impDiv reads pt[p + 1], so the precision p must lie between 1 and 9; every caller here
        /// passes 2.
        /// </summary>
        private static readonly long[] pt= {
            1L,
            10L,
            100L,
            1000L,
            10000L,
            100000L,
            1000000L,
            10000000L,
            100000000L,
            1000000000L,
            10000000000L
        }
        ;
        /// <summary>
        /// Order matters: helper must be stored before checkForDataRefresh, which reads tables and
        /// files through it. The "0000" seed is set before the refresh, so a successful profile
        /// load can still overwrite it. The refresh only reloads if no engine has refreshed on the
        /// current date.
        /// </summary>
        public RateEngine(DataAccessHelper dah, java.util.Properties props) {
            this.helper = dah;
            this.ratingProperties = props;
            logger.debug("Initializing Ground Rating");
            if (dah.getHelperType().Equals("ascii") && listRateTableCode == null) listRateTableCode = "0000";
            this.checkForDataRefresh(false);
            // Case-insensitive match on "true"; any other value, or a missing property, leaves CEF
            // enabled.
            eigDisabled = System.String.Equals(props.getProperty("rating.eigDisabled", "false"), "true", System.StringComparison.OrdinalIgnoreCase);
            surcharger = new GroundSurcharger(helper);
            logger.debug("Ground Rating Initialized");
        }
        /// <summary>
        /// Per-request working state handed to every pricing step. getRate fills the lane, zone,
        /// service level, request and flag fields once. getDiscountRate and getMultiWeightRate then
        /// overwrite the profile-driven dim settings and reset the earned-discount cache, and
        /// getWeightedPackage writes dimDivisorUsed for each package. The same object serves the
        /// discount, list and multiweight passes of one request, so any field a pass does not reset
        /// carries over from the pass before it.
        /// </summary>
        public class GroundRateWork {
            public System.String originCC= null;
            public System.String destCC= null;
            public System.String originSC= null;
            public System.String destSC= null;
            public System.String originZip3= null;
            public System.String destZip3= null;
            public com.priravik.rate.ground.Entities.GroundPostalInfo originGpi= null;
            public com.priravik.rate.ground.Entities.GroundPostalInfo destGpi= null;
            public java.util.Map surchargeMap= null;
            /// <summary>
            /// Index into RateDefs.SCACA_ARRAY taken from the international zone row. It is
            /// non-zero only for CA-to-CA requests, where assessAutomaticSurcharges adds the
            /// matching code.
            /// </summary>
            public int caSurchargeCode= 0;
            public com.priravik.rate.ground.Entities.ServiceLevelInfo sli= null;
            /// <summary>
            /// Raw zone number; calcRealZone shifts it by service before the rate, discount,
            /// minimum and multiweight lookups.
            /// </summary>
            public int zone= 0;
            public System.String accountNumber= null;
            public RateRequest request= null;
            public bool isReturn= false;
            public bool callTagSet= false;
            /// <summary>
            /// Divisors and thresholds copied from the account profile. dimDivisorUsed is what
            /// getWeightedPackage picked for the latest package, 0 when no dim weight won, and
            /// validatePackages copies it onto the Rate.
            /// </summary>
            public int domDimDivisor= 0;
            public int intlDimDivisor= 0;
            public System.String osDimFlag= null;
            public int dimDivisorUsed= 0;
            public int domDimThreshold= 0;
            public int intlDimThreshold= 0;
            /// <summary>
            /// Earned-discount record cached on first lookup. skipEd is set when that lookup finds
            /// nothing or fails, so later packages skip the query.
            /// </summary>
            public com.priravik.rate.ground.Entities.EarnedDiscount ed= null;
            public bool skipEd= false;
            public bool calcCef= true;
            /// <summary>
            /// Matrix rows filtered to this request's zone and loaded once by
            /// getMatrixDiscountPercentage; skipMatrixDiscounts stops retries after a failed load.
            /// </summary>
            public com.priravik.rate.ground.Entities.MatrixDiscountCollection matrixDiscounts= null;
            public bool skipMatrixDiscounts= false;
            /// <summary>
            /// Set by getRate when any package lists USHAZMAT; processSurcharges then zeroes
            /// direct-signature charges on every package.
            /// </summary>
            public bool mpsHasHazMat= false;
            /// <summary>
            /// Set by getDiscountRate before surcharges are priced when any package bills over 70
            /// lb; tier-3 DAS scaling in assessAutomaticSurcharges reads it.
            /// </summary>
            public bool over70LbPackageExists= false;
            private RateEngine container;
            public GroundRateWork(RateEngine container) {
                this.container = container;
            }
            /// <summary>
            /// Returns the request's ship date. When the request is missing or its date is null or
            /// empty, it returns today's date as yyyyMMdd from the local calendar.
            /// </summary>
            public virtual System.String getShipDate() {
                System.String shipDate= null;
                if (this.request != null) shipDate=this.request.getShipDate();
                if (shipDate == null || shipDate.Equals("")) {
                    shipDate = (new java.text.SimpleDateFormat("yyyyMMdd")).format(java.util.Calendar.getInstance().getTime());
                }
                return shipDate;
            }
        }
        /// <summary>
        /// Turns a Canadian postal prefix into a number. Letters map to their alphabet position
        /// (char minus 64, so A is 1) and digits to their value (char minus 48); each letter after
        /// the first is padded to two digits. Example: "K1A" gives 11, 1 and "01", concatenated to
        /// 11101. Input must be upper case and either 3 characters or at least 6; 4 or 5 characters
        /// index past the end.
        /// </summary>
        public static int convertCaZip(System.String zip) {
            int first= zip[0] - 64;
            int second= zip[1] - 48;
            int third= zip[2] - 64;
            if (zip.Length == 3) return Text.parseInt("" + first + second + padCaZipChar(third));
            int fourth= zip[3] - 48;
            int fifth= zip[4] - 64;
            int sixth= zip[5] - 48;
            return Text.parseInt("" + first + second + padCaZipChar(third) + fourth + padCaZipChar(fifth) + sixth);
        }
        /// <summary>
        /// Left-pads the number to two digits: 1 becomes "01" and 26 stays "26".
        /// </summary>
        private static System.String padCaZipChar(int c) {
            System.String padded= c.ToString().Trim();
            while (padded.Length < 2) padded = "0" + padded;
            return padded;
        }
        /// <summary>
        /// Adds the surcharges that follow from lane, location and weight to those already priced
        /// on the package, then totals them. Amounts come from SurchargeMap entries built on es. Of
        /// ANAC, AHSDIM, AHSWGT and SOS3, only one is kept, moved to the end of the list. The final
        /// list is written back to pr, and the returned sum is added by callers to the package net
        /// charge. pkgCount and lastPkg let multiweight caps be split across packages.
        /// </summary>
        private double assessAutomaticSurcharges(GroundRateWork grw, InternalPackageRate pr, System.String rateType, com.priravik.rate.ground.Entities.SurchargeData es, int pkgCount, bool lastPkg) {
            SurchargeMap.SurchargeMapEntry sme= null;
            java.util.ArrayList assessedSurcharges= new java.util.ArrayList(java.util.Arrays.asList(pr.getSurcharges()));
            // Billing weight in whole pounds, truncated; the 70 and 100 lb break points below
            // compare against it.
            int weight= (int)Conversions.toLbs(pr.getBillingWeight()).getAmount();
            // isResi comes from operating company H, and isResidential from a USRS or CARS code
            // the caller requested. isResiRequest is true when either is, and it picks the
            // residential DAS fields.
            bool isResi= grw.sli.getOperatingCompany().Equals("H");
            bool isResidential= false;
            for (int i= 0; i < assessedSurcharges.size(); ++i) {
                System.String code= ((Surcharge)assessedSurcharges.get(i)).getCode();
                if (code.Equals("USRS") || code.Equals("CARS")) isResidential = true;
            }
            bool isResiRequest= isResi |isResidential;
            // Operating company H always adds SFHDUSRS. In a multiweight rate, when amount1 times
            // the package count exceeds the residential cap, each package gets its cent share of
            // the cap instead. For example, 4.00 on 5 packages is 20.00, over a 15.00 cap, so each
            // package gets 3.00.
            if (isResi) {
                sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SFHDUSRS", es);
                if (rateType.Equals("MULTIWEIGHT") && sme.amount1 * pkgCount > es.getResidentialCap()) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, this.calculateMwtPkgChargeUnderCap(pkgCount, lastPkg, es.getResidentialCap()))); else assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1));
            }
            // OS3 oversize, and DIM3 (length plus girth over the OS3 limit under dim rating), both
            // add SOS3.
            if (pr.getWeightMethod().Equals("OS3") || pr.getWeightMethod().Equals("DIM3")) {
                sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SOS3", es);
                assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1));
            }
            // CA-to-CA with a rural code: amount1 up to 100 lb, and amount1 plus amount2 above it.
            if (grw.originCC.Equals("CA")&& grw.destCC.Equals("CA")&& grw.caSurchargeCode > 0) {
                sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), RateDefs.SCACA_ARRAY[grw.caSurchargeCode], es);
                if (weight <= 100) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1)); else assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1 + sme.amount2));
            }
            // US to CA only: YT or NT destinations and the four listed destination prefixes add
            // SUSCA.
            if (grw.originCC.Equals("US")&& grw.destCC.Equals("CA")) if (grw.destSC.Equals("YT") || grw.destSC.Equals("NT") || grw.destZip3.Equals("A0K") || grw.destZip3.Equals("A0P") || grw.destZip3.Equals("A0R") || grw.destZip3.Equals("A2V")) {
                sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SUSCA", es);
                assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1));
            }
            // With the dastiers.plc2010 flag, DAS comes from a tier table and the legacy AK, HI
            // and rural checks in the else branch are skipped. getRate loads originGpi and destGpi
            // only when this flag is off, which the else branch relies on.
            if (com.priravik.rate.service.VersionController.isEnabled("dastiers.plc2010")) {
                com.priravik.rate.service.DasTierTable tierTable= com.priravik.rate.service.RateBean.getDasTierTable(false, "ground getRate()");
                int dasTier= 0;
                // A missing tier table leaves tier 0, so no DAS is added.
                if (tierTable == null) logger.debug("(ground getRate()) dasTable is null"); else dasTier = tierTable.lookupDasTier(grw.request.getOrigin(), grw.request.getDestination(), grw.request.getService());
                if (dasTier > 0) {
                    // Field names for the amount and the cap are built from the first letter of
                    // the operating company, the residential flag and the tier, then read from es.
                    System.String dasField= com.priravik.rate.ground.Entities.SurchargeData.dasAmountCode(grw.sli.getOperatingCompany()[0], isResiRequest, dasTier);
                    System.String capField= com.priravik.rate.ground.Entities.SurchargeData.dasCapCode(grw.sli.getOperatingCompany()[0], isResiRequest, dasTier);
                    double dasAmount= es.getGroundExtraServiceAmount(dasField);
                    double dasCapAmount= es.getGroundExtraServiceAmount(capField);
                    // At tier 3, when any package in the shipment is over 70 lb, the cap is
                    // multiplied by the over-70 factor, and so is the amount when this package
                    // itself is over 70 lb. A factor of -1 or below leaves both unchanged.
                    if (dasTier == 3 && grw.over70LbPackageExists) {
                        double over70factor= es.getAkOver70Factor();
                        if (over70factor > -1) {
                            dasCapAmount *= over70factor;
                            if (weight > 70) dasAmount *= over70factor;
                        }
                    }
                    // The tiered surcharge always carries code SUSDAS, along with its tier and the
                    // residential flag.
                    DasSurcharge dasSurcharge= new DasSurcharge();
                    dasSurcharge.setCode("SUSDAS");
                    dasSurcharge.setResidential(isResiRequest ? true : false);
                    // Same multiweight split as above: when the amount times the package count
                    // exceeds the cap, this package gets its cent share of the cap.
                    if (rateType.Equals("MULTIWEIGHT") && dasAmount * pkgCount > dasCapAmount) dasAmount = this.calculateMwtPkgChargeUnderCap(pkgCount, lastPkg, dasCapAmount);
                    dasSurcharge.setTier(dasTier);
                    dasSurcharge.setAmount(dasAmount);
                    assessedSurcharges.add(dasSurcharge);
                }
            } else {
                bool isAkOver70Surcharge= false;
                // Non-urban AK origin: amount1 up to 70 lb, amount2 above. The flag records the
                // amount2 case, so the destination check below does not add amount2 a second time;
                // at 70 lb or less, both checks can add amount1.
                if (grw.originSC.Equals("AK") && !grw.originGpi.getAkUrban()) {
                    sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SUSAK", es);
                    if (weight <= 70) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1)); else {
                        assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount2));
                        isAkOver70Surcharge = true;
                    }
                }
                if (grw.originCC.Equals("US") && grw.destSC.Equals("AK") && !grw.destGpi.getAkUrban()) {
                    sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SUSAK", es);
                    if (weight <= 70) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1)); else if (isAkOver70Surcharge == false) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount2));
                }
                // US to a non-urban HI destination: amount1 up to 70 lb, amount2 above.
                if (grw.originCC.Equals("US")&& grw.destSC.Equals("HI")&& !grw.destGpi.getHiUrban()) {
                    sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SUSHI", es);
                    if (weight <= 70) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1)); else assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount2));
                }
                // HI to HI adds SHIHI when the destination postal info reports getIntraOahu as
                // true.
                if (grw.originSC.Equals("HI") && grw.destSC.Equals("HI") && grw.destGpi.getIntraOahu()) {
                    sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SHIHI", es);
                    assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1));
                }
                // Rural destination. Without a requested residential code, amount1 applies; for
                // multiweight it is capped by the residential DAS cap when the operating company
                // is H and by the commercial DAS cap otherwise. With such a code, amount2 applies,
                // capped by the residential DAS cap.
                if (grw.destGpi.getRural()) {
                    sme = SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SUSDAS", es);
                    if (isResidential == false) {
                        double commercialDasCap= 0;
                        if (isResi) commercialDasCap = es.getResidentialDasCap(); else commercialDasCap = es.getCommercialDasCap();
                        if (rateType.Equals("MULTIWEIGHT") && sme.amount1 * pkgCount > commercialDasCap) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, this.calculateMwtPkgChargeUnderCap(pkgCount, lastPkg, commercialDasCap))); else assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount1));
                    } else if (rateType.Equals("MULTIWEIGHT") && sme.amount2 * pkgCount > es.getResidentialDasCap()) assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, this.calculateMwtPkgChargeUnderCap(pkgCount, lastPkg, es.getResidentialDasCap()))); else assessedSurcharges.add(new Surcharge(sme.surchargeCode, sme.description, sme.amount2));
                }
            }
            // Non-AHS amounts are summed at once, and the AHS-style ones are pulled into a side
            // list. One of them is then chosen, the first by default. For CA origin with
            // ground.newahs off, a later SOS3 replaces it. Otherwise a higher amount wins, and a
            // tie goes to the higher calculateAhsSurchargePriority: AHSWGT 10.00 and AHSDIM 10.00
            // tie, and AHSDIM (2) beats AHSWGT (1).
            double sum= 0.0;
            if (assessedSurcharges.size() > 0) {
                java.util.ArrayList ahsSurcharges= new java.util.ArrayList();
                java.util.Iterator surchargeIt= assessedSurcharges.iterator();
                while (surchargeIt.hasNext()) {
                    Surcharge sur= (Surcharge)surchargeIt.next();
                    // ANAC, AHSDIM and AHSWGT match by suffix, so US, CA and FHD variants such as
                    // USFHDAHSDIM all count; SOS3 must match exactly.
                    if (sur.getCode().EndsWith("ANAC")||sur.getCode().EndsWith("AHSDIM")||sur.getCode().EndsWith("AHSWGT")||sur.getCode().Equals("SOS3")) {
                        ahsSurcharges.add(sur);
                        surchargeIt.remove();
                    } else sum += sur.getAmount();
                }
                surchargeIt = ahsSurcharges.iterator();
                Surcharge selectedAhsSurcharge= null;
                while (surchargeIt.hasNext()) {
                    Surcharge sur= (Surcharge)surchargeIt.next();
                    if (selectedAhsSurcharge == null) selectedAhsSurcharge = sur; else if (grw.sli.getOriginCountry().Equals("CA") && !com.priravik.rate.service.VersionController.isEnabled("ground.newahs")) {
                        if (sur.getCode().Equals("SOS3")) selectedAhsSurcharge = sur;
                    } else if (selectedAhsSurcharge.getAmount() < sur.getAmount()) selectedAhsSurcharge = sur; else if (selectedAhsSurcharge.getAmount() == sur.getAmount() && this.calculateAhsSurchargePriority(selectedAhsSurcharge.getCode()) < this.calculateAhsSurchargePriority(sur.getCode())) selectedAhsSurcharge = sur;
                }
                if (selectedAhsSurcharge != null) {
                    assessedSurcharges.add(selectedAhsSurcharge);
                    sum += selectedAhsSurcharge.getAmount();
                }
            }
            // The removed AHS entries are gone from the list; only the chosen one was added back,
            // at the end.
            pr.setSurcharges((Surcharge[])assessedSurcharges.toArray(new Surcharge[0]));
            // DIM3 only served to trigger SOS3. It becomes DIM when a dim weight above zero was
            // recorded, and blank otherwise.
            if (pr.getWeightMethod().Equals("DIM3")) if (pr.getDimWeight().getAmount() > 0.0) pr.setWeightMethod("DIM"); else pr.setWeightMethod("");
            return sum;
        }
        /// <summary>
        /// Index of the first listed suffix the code ends with, or -1 if none. SOS3 matches "OS3"
        /// and gets 3, the highest; "CAAHSWGT" gives 1.
        /// </summary>
        private int calculateAhsSurchargePriority(System.String code) {
            System.String[] priority= {
                "ANAC",
                "AHSWGT",
                "AHSDIM",
                "OS3"
            }
            ;
            for (int i= 0; i < priority.Length; ++i) if (code.EndsWith(priority[i])) return i;
            return -1;
        }
        /// <summary>
        /// Adds the shipment-level SCEF clearance fee, only for cross-border requests with calcCef
        /// set. A declared-value currency other than USD or CAD is rejected with error 932 when the
        /// customs value is above zero; a null currency fails both checks and is rejected too.
        /// </summary>
        private void assessAutomaticShipmentSurcharges(java.util.ArrayList shipmentSurcharges, com.priravik.rate.ground.Entities.SurchargeData sd, GroundRateWork grw) {
            if (grw.calcCef && !grw.request.getOrigin().getCountryCode().Equals(grw.request.getDestination().getCountryCode())) {
                if (!"USD".Equals(grw.request.getDeclaredValueCurrencyCode()) && !"CAD".Equals(grw.request.getDeclaredValueCurrencyCode()) && grw.request.getIntlCustomsValue() > (0D)) throw new RatingException(932, "Customs/Declared value currency for International PriraVik Ground may only be USD or CAD");
                Surcharge cefSurcharge= this.calculateCefSurcharge(sd, grw);
                if (cefSurcharge != null) shipmentSurcharges.add(cefSurcharge);
            }
        }
        /// <summary>
        /// Clearance fee from the first fee row: the flat charge plus, when an increment is set,
        /// one additional charge per started increment above the minimum less a cent. Example:
        /// charge 5.00, minimum 100, increment 50, additional 1.00 and customs value 260 give (260
        /// - 99.99) / 50 = 3.2002, rounded up to 4, adding 4.00 for 9.00. It returns null when the
        /// amount is not above zero, so no SCEF is added.
        /// </summary>
        private Surcharge calculateCefSurcharge(com.priravik.rate.ground.Entities.SurchargeData sd, GroundRateWork grw) {
            double cefAmount= 0;
            // Looked up without es, unlike the package surcharges; only its code and description
            // are used.
            SurchargeMap.SurchargeMapEntry sme= SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), "SCEF");
            if ((sd.getClearanceEntryFeeCollection() != null) && (sd.getClearanceEntryFeeCollection().size() > 0)) {
                com.priravik.rate.ground.Entities.ClearanceEntryFee cef=(com.priravik.rate.ground.Entities.ClearanceEntryFee) sd.getClearanceEntryFeeCollection().get(0);
                cefAmount = cef.getChargeAmt();
                if (cef.getIncrement() > 0) cefAmount += java.lang.Math.round(java.lang.Math.ceil((grw.request.getIntlCustomsValue()-(cef.getMinimum()-0.01))/cef.getIncrement()) * cef.getAdditionalChargeAmt()*100)/100D;
                // Among waivers whose effective and expiration dates include the ship date, the
                // one with the latest effective date wins, a later row taking a tie. The fee
                // becomes waiverPct percent of itself, rounded to cents: 9.00 with 25 gives 2.25.
                // With no active waiver the fee is unchanged.
                if (cefAmount > 0 && sd.getClearanceEntryFeeWaiverCollection() != null && sd.getClearanceEntryFeeWaiverCollection().size() > 0) {
                    long latestDate= 0;
                    // Dates compare as eight-digit yyyyMMdd numbers, which sort in the same order
                    // as the dates.
                    long shipDate=Text.parseLong(grw.request.getShipDate());
                    double waiverPct= 0;
                    java.util.Iterator waivers= sd.getClearanceEntryFeeWaiverCollection().iterator();
                    while (waivers.hasNext()) {
                        com.priravik.rate.ground.Entities.ClearanceEntryFeeWaiver cefw=(com.priravik.rate.ground.Entities.ClearanceEntryFeeWaiver) waivers.next();
                        if ((cefw.getEffectiveDate() <= shipDate) && (cefw.getExpirationDate() >= shipDate) && (cefw.getEffectiveDate() >= latestDate)) {
                            latestDate = cefw.getEffectiveDate();
                            waiverPct = cefw.getWaiverPct();
                        }
                    }
                    if (waiverPct > 0) cefAmount = java.lang.Math.round(cefAmount * waiverPct)/100D;
                }
            }
            Surcharge sur= null;
            if (cefAmount > 0) sur = new Surcharge(sme.surchargeCode, sme.description, cefAmount);
            return sur;
        }
        /// <summary>
        /// Splits a cap into equal whole-cent shares and gives the leftover cents to the last
        /// package, so the shares add up to the cap. Example: a 10.00 cap over 3 packages is 1000
        /// cents, or 333 each, so 3.33, and the last package gets 3.34. pkgCount must be above
        /// zero.
        /// </summary>
        private double calculateMwtPkgChargeUnderCap(int pkgCount, bool lastPkg, double capAmount) {
            double capAmountCents= java.lang.Math.floor(capAmount*100);
            double capAmountDividedInEqualParts= java.lang.Math.floor(capAmountCents/pkgCount);
            double surchargeAmount= capAmountDividedInEqualParts/100;
            if (lastPkg) surchargeAmount += (capAmountCents-(capAmountDividedInEqualParts*pkgCount))/100;
            return surchargeAmount;
        }
        /// <summary>
        /// Prices the special-service surcharges that validatePackage put on the package as bare
        /// codes, then hands over to assessAutomaticSurcharges and returns its sum. Each code needs
        /// a SurchargeMap entry, or error 917 is raised; the entry's modifier picks the formula.
        /// DUAL and SHP codes also add one shipment-level entry to shipmentSurcharges. The list is
        /// compacted before the automatic surcharges are added.
        /// </summary>
        private double processSurcharges(com.priravik.rate.ground.Entities.SurchargeData es, GroundRateWork grw, InternalPackageRate pr, System.String rateType, java.util.ArrayList shipmentSurcharges, int pkgCount, bool lastPkg) {
            // hasHazMat covers only this package, while grw.mpsHasHazMat covers the whole request;
            // both feed the signature rules below.
            bool hasHazMat= false;
            Surcharge[] surcharges= pr.getSurcharges();
            if ((surcharges != null) && (surcharges.Length > 0)) {
                for (int i= 0; i < surcharges.Length; i++) {
                    System.String sCode= surcharges[i].getCode();
                    if (sCode.EndsWith("HAZMAT")) {
                        hasHazMat = true;
                        break;
                    }
                }
            }
            if ((surcharges != null) && (surcharges.Length > 0)) {
                int t= 0;
                System.String modifier, description, fhdPremType;
                int type;
                for (; t < surcharges.Length; ++t) {
                    System.String sCode= surcharges[t].getCode();
                    com.priravik.rate.ground.SurchargeMap.SurchargeMapEntry sme=SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), sCode, es);
                    if (sme == null) throw new com.priravik.rate.RatingException(917, "Invalid Surcharge Code"+sCode);
                    modifier = sme.modifier;
                    type = sme.type;
                    fhdPremType = sme.fhdPremType;
                    description = sme.description;
                    surcharges[t].setDescription(description);
                    // Type 0 entries get only the description; their amount is left as the package
                    // carried it.
                    if (type == TYPE_SURCHARGE) continue;
                    // IGNORE drops the code. The entry still passes through the pricing below but
                    // is removed in the compaction step.
                    if (modifier.Equals("IGNORE")) surcharges[t].setCode(null);
                    // RESI: flat amount1, or in a multiweight rate the cent share of the
                    // residential cap when amount1 times the package count exceeds it.
                    if (modifier.Equals("RESI")) if (rateType.Equals("MULTIWEIGHT") && sme.amount1 * pkgCount > es.getResidentialCap()) surcharges[t].setAmount(this.calculateMwtPkgChargeUnderCap(pkgCount, lastPkg, es.getResidentialCap())); else surcharges[t].setAmount(sme.amount1); else if (modifier.Equals("CASHC")) {
                        // Cash COD: a matrix fee plus the larger of the flat minimum and a percent
                        // of the COD amount. The matrix is USCOD unless the code and destination
                        // pick USCODC or CACODU. Example: COD 1000.00 at rate 2 gives round(1000 ×
                        // 2 × 100) / 10000 = 20.00, above a 10.00 flat, so the charge is the
                        // matrix amount plus 20.00.
                        System.String matrix= "USCOD";
                        if (sCode.Equals("USCODCASH") && grw.destCC.Equals("CA")) matrix = "USCODC"; else if (sCode.Equals("USCODCASHC") && grw.destCC.Equals("CA")) matrix = "USCODC"; else if (sCode.Equals("CACODCASHU") && grw.destCC.Equals("US")) matrix = "CACODU";
                        SurchargeMap.SurchargeMapEntry usCod= SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), matrix, es);
                        double cashC= usCod.amount1;
                        double flat= sme.amount1;
                        double rate= sme.amount2;
                        double decVal= pr.getCodAmount();
                        double cashRateCalc= (java.lang.Math.round(decVal * rate * 100) / 10000D);
                        if (cashRateCalc < flat) cashRateCalc = flat;
                        surcharges[t].setAmount(cashC + cashRateCalc);
                    } else if (modifier.Equals("AMT")) {
                        // Declared value costs nothing up to 100, and error 918 is raised above
                        // the service maximum. Otherwise amount1 is charged per started 100, with
                        // the first 100 free for non-US origins, and amount2 is the minimum. With
                        // amount1 0.90, 250 from the US is 3 × 0.90 = 2.70, and from elsewhere 150
                        // is 2 × 0.90 = 1.80, before the minimum.
                        double ttlDecValAmt= pr.getDecValAmount();
                        double floor= 0D;
                        if (ttlDecValAmt > (100D)) if (ttlDecValAmt <= grw.sli.getMaxDecValAmount()) {
                            double min= sme.amount2;
                            double decValInc= ttlDecValAmt;
                            if (!"US".Equals(grw.request.getOrigin().getCountryCode())) decValInc -= (100D);
                            decValInc = java.lang.Math.ceil(decValInc/100D) * sme.amount1;
                            floor = (java.lang.Math.round(decValInc*100) / 100D);
                            if (floor < min) floor = min;
                        } else throw new RatingException(918, "Exceeded Max Dec Value");
                        surcharges[t].setAmount(floor);
                    } else {
                        // SHP codes get no package amount. Every other code starts from amount1,
                        // or, for codes starting SOCPU, from the extra-service field named by the
                        // map entry. The currency is the request's declared-value currency if
                        // given, else CAD for CA origin and USD otherwise.
                        if (!modifier.Equals("SHP")) {
                            double amount= sme.amount1;
                            if (sCode.StartsWith("SOCPU")) amount = es.getGroundExtraServiceAmount(sme.extraServiceField1);
                            System.String carReqCurrencyCode= grw.request.getDeclaredValueCurrencyCode();
                            System.String currencyCode= "USD";
                            if (grw.originCC.Equals("CA")) currencyCode = "CAD";
                            System.String carCurrencyCode= currencyCode;
                            if ((carReqCurrencyCode != null) && (carReqCurrencyCode.Length > 0)) carCurrencyCode = carReqCurrencyCode;
                            bool usToUs= System.String.Equals(grw.originCC, "US", System.StringComparison.OrdinalIgnoreCase)&&System.String.Equals(grw.destCC, "US", System.StringComparison.OrdinalIgnoreCase);
                            bool usdCurrency= System.String.Equals(carCurrencyCode, "USD", System.StringComparison.OrdinalIgnoreCase);
                            // Each switch matches the plain type and its combinations with one FHD
                            // flag; any other combination leaves the amount alone. Adult signature
                            // is charged only from US to US.
                            switch (type) {
                                case TYPE_ADULT_SIGNATURE :
                                case TYPE_ADULT_SIGNATURE | TYPE_FHD_APPOINTMENT :
                                case TYPE_ADULT_SIGNATURE | TYPE_FHD_EVENING :
                                case TYPE_ADULT_SIGNATURE | TYPE_FHD_DATE_CERTAIN :
                            {
                                if (!usToUs) amount = 0;
                                break;

                            }
                            default:
                                {
                                    break;

                                }
                            }
                            // Indirect signature is charged only from US to US, with no hazmat in
                            // this package, and not when a USD declared value reaches 500.
                            switch (type) {
                                case TYPE_INDIRECT_SIGNATURE :
                                case TYPE_INDIRECT_SIGNATURE | TYPE_FHD_APPOINTMENT :
                                case TYPE_INDIRECT_SIGNATURE | TYPE_FHD_EVENING :
                                case TYPE_INDIRECT_SIGNATURE | TYPE_FHD_DATE_CERTAIN :
                            {
                                if (usToUs) {
                                    if (hasHazMat || (usdCurrency && pr.getDecValAmount() >= (500D))) amount = 0;
                                } else amount = 0;
                                break;

                            }
                            default:
                                {
                                    break;

                                }
                            }
                            // Direct signature is zero whenever any package in the request has
                            // hazmat. From US to US it is charged only with USD currency, a
                            // declared value under 500 and no hazmat in this package. On other
                            // lanes it is zeroed by hazmat in this package or by a declared value
                            // of 500 or more.
                            switch (type) {
                                case TYPE_DIRECT_SIGNATURE :
                                case TYPE_DIRECT_SIGNATURE | TYPE_FHD_APPOINTMENT :
                                case TYPE_DIRECT_SIGNATURE | TYPE_FHD_EVENING :
                                case TYPE_DIRECT_SIGNATURE | TYPE_FHD_DATE_CERTAIN :
                            {
                                if (grw.mpsHasHazMat) amount = 0; else if (usToUs) {
                                    if (!(usdCurrency && pr.getDecValAmount() < (500D) && !hasHazMat)) amount = 0;
                                } else if (hasHazMat || pr.getDecValAmount() >= (500D)) amount = 0;
                                break;

                            }
                            default:
                                {
                                    break;

                                }
                            }
                            surcharges[t].setAmount(amount);
                        }
                        // DUAL and SHP add one shipment surcharge at amount2 unless the shipment
                        // list already holds the same code. For codes with an FHD premium type, it
                        // is also skipped when any listed code's map entry has that premium type.
                        // found stays true only when neither match exists, so a second package
                        // with the same code adds nothing.
                        if (modifier.Equals("DUAL")||modifier.Equals("SHP")) {
                            bool found= true;
                            for (int cnt= 0; cnt < shipmentSurcharges.size(); cnt++) {
                                Surcharge tempSur= (Surcharge) shipmentSurcharges.get(cnt);
                                if (tempSur.getCode().Equals(sCode)) {
                                    found = false;
                                    break;
                                } else if (fhdPremType != null && fhdPremType.Length > 0) {
                                    com.priravik.rate.ground.SurchargeMap.SurchargeMapEntry tempSme=SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), tempSur.getCode());
                                    if (tempSme.fhdPremType.Equals(fhdPremType)) {
                                        found = false;
                                        break;
                                    }
                                }
                            }
                            if (found) {
                                Surcharge sur= new Surcharge();
                                sur.setCode(surcharges[t].getCode());
                                sur.setDescription(surcharges[t].getDescription());
                                sur.setAmount(sme.amount2);
                                shipmentSurcharges.add(sur);
                            }
                        }
                    }
                }
                // Compaction: entries whose code was nulled are dropped, every SOCPU_ variant is
                // renamed SOCPU after pricing, and SOCPU entries that priced to zero or less are
                // dropped.
                java.util.ArrayList shuffledSurcharges= new java.util.ArrayList();
                for (int j= 0; j < surcharges.Length; ++j) if (surcharges[j].getCode() != null) {
                    if (surcharges[j].getCode().StartsWith("SOCPU_")) surcharges[j].setCode("SOCPU");
                    if (System.String.Equals(surcharges[j].getCode(), "SOCPU", System.StringComparison.OrdinalIgnoreCase)&& surcharges[j].getAmount() <= (0D)) logger.debug("Not adding to the list since code = "+ surcharges[j].getCode()+ "has Amount = " + surcharges[j].getAmount());
                    else shuffledSurcharges.add(surcharges[j]);
                }
                if (shuffledSurcharges.size() > 0) pr.setSurcharges((Surcharge[])shuffledSurcharges.toArray(new Surcharge[0])); else pr.setSurcharges(new Surcharge[0]);
            }
            // Runs even when the package had no special services, so automatic surcharges always
            // apply.
            return this.assessAutomaticSurcharges(grw, pr, rateType, es, pkgCount, lastPkg);
        }
        /// <summary>
        /// Canadian taxes on the legacy tax path for CA-to-CA shipments. The taxable base is net
        /// freight plus surcharges, less excluded codes: the first match per code in the shipment
        /// list and every match in the package lists. Rates are percents applied with rounding to
        /// cents, so GST 5 on 40.00 gives round(200) / 100 = 2.00. The totals must already be set
        /// on r, which applyTotalShipmentRate does first.
        /// </summary>
        private void applyCaTaxes(Rate r, GroundRateWork grw) {
            System.String origin= grw.originSC;
            System.String destination= grw.destSC;
            double hst= 0.0;
            double qst= 0.0;
            double gst= 0.0;
            double totalFreight= r.getTotalNetFreight();
            double totalSur= r.getTotalSurcharges();
            for (int i= 0; i < CA_TAX_EXCLUDE_LIST.Length; i++) {
                if (r.getShipmentSurcharges() != null) for (int m= 0; m < r.getShipmentSurcharges().Length; m++) if (r.getShipmentSurcharges()[m].getCode().Equals(CA_TAX_EXCLUDE_LIST[i])) {
                    totalSur -= r.getShipmentSurcharges()[m].getAmount();
                    break;
                }
                if (r.getPackageRates() != null) for (int n= 0; n < r.getPackageRates().Length; n++) if (r.getPackageRates()[n].getSurcharges() != null) for (int o= 0; o < r.getPackageRates()[n].getSurcharges().Length; o++) if (r.getPackageRates()[n].getSurcharges()[o].getCode().Equals(CA_TAX_EXCLUDE_LIST[i])) totalSur -= r.getPackageRates()[n].getSurcharges()[o].getAmount();
            }
            // PQ to PQ: GST, then QST on the base plus GST. PQ to NF, NB or NS: HST, with QST on
            // the base plus HST only when freight is under 5.00. PQ to anywhere else: GST, with
            // QST only when freight is under 5.00. Any other origin: HST for NF, NB or NS
            // destinations, and GST elsewhere.
            if ("PQ".Equals(origin)) if ("PQ".Equals(destination)) {
                gst = (java.lang.Math.round(GST_PCT * (totalFreight + totalSur))/100D);
                qst = (java.lang.Math.round(QST_PCT * (totalFreight + totalSur + gst))/100D);
            } else if ("NF".Equals(destination) || "NB".Equals(destination) || "NS".Equals(destination)) {
                hst = (java.lang.Math.round(HST_PCT * (totalFreight + totalSur))/100D);
                if (totalFreight < (5D)) qst = (java.lang.Math.round(QST_PCT * (totalFreight + totalSur + hst))/100D);
            } else {
                gst = (java.lang.Math.round(GST_PCT * (totalFreight + totalSur))/100D);
                if (totalFreight < (5D)) qst = (java.lang.Math.round(QST_PCT * (totalFreight + totalSur + gst))/100D);
            } else if ("NF".Equals(destination) || "NB".Equals(destination) || "NS".Equals(destination)) hst = (java.lang.Math.round(HST_PCT * (totalFreight + totalSur))/100D); else gst = (java.lang.Math.round(GST_PCT * (totalFreight + totalSur))/100D);
            // Nothing changes when every tax is zero, as when rates were not loaded. Otherwise
            // each non-zero tax is appended as a shipment surcharge and the total surcharges value
            // is rewritten.
            if (hst != 0 || gst != 0 || qst != 0) {
                java.util.ArrayList sur= new java.util.ArrayList(java.util.Arrays.asList(r.getShipmentSurcharges()));
                if (hst != 0) sur.add(new Surcharge("SCAHST", "Harmonized Sales Tax", hst));
                if (qst != 0) sur.add(new Surcharge("SCAQST", "Quebec Provincial Sales Tax", qst));
                if (gst != 0) sur.add(new Surcharge("SCAGST", "Goods And Services Tax", gst));
                totalSur += hst + qst + gst;
                r.setTotalSurcharges(totalSur);
                r.setShipmentSurcharges((Surcharge[])sur.toArray(new Surcharge[0]));
            }
        }
        /// <summary>
        /// Rolls package and shipment figures up to the rate, adds taxes, and sets the total net
        /// charge to net freight plus all surcharges, taxes included. Both callers add fuel first,
        /// so SFUEL is among the package surcharges summed here. Shipment surcharges must already
        /// be set on r.
        /// </summary>
        private void applyTotalShipmentRate(Rate r, GroundRateWork grw) {
            double totalNetCharge= 0.0;
            double totalNetFreight= 0.0;
            double totalFreightDiscounts= 0.0;
            double totalSurcharges= 0.0;
            PackageRate[] pkgRates= r.getPackageRates();
            for (int i= 0; i < pkgRates.Length; ++i) {
                totalNetCharge += pkgRates[i].getNetCharge();
                totalNetFreight += pkgRates[i].getNetFreight();
                totalFreightDiscounts += pkgRates[i].getTotalFreightDiscount();
                Surcharge[] pkgSurcharges= pkgRates[i].getSurcharges();
                if (pkgSurcharges != null) {
                    for (int j= 0; j < pkgSurcharges.Length; ++j) totalSurcharges += pkgSurcharges[j].getAmount();
                }
            }
            Surcharge[] shipSurcharges= r.getShipmentSurcharges();
            for (int j= 0; j < shipSurcharges.Length; ++j) totalSurcharges += shipSurcharges[j].getAmount();
            r.setTotalFreightDiscount(totalFreightDiscounts);
            r.setTotalNetFreight(totalNetFreight);
            r.setTotalSurcharges(totalSurcharges);
            // The new tax path runs when its flag is on and the tax table loaded; otherwise only
            // CA-to-CA shipments get taxes, through applyCaTaxes. In both cases the surcharge
            // total is read again because taxes change it.
            if (com.priravik.rate.service.VersionController.isEnabled("ground.new.tax") && groundTaxCollection != null && groundTaxCollection.size() > 0) {
                surcharger.applyTaxes(r, grw, groundTaxCollection);
                totalSurcharges = r.getTotalSurcharges();
            } else if (grw.originCC.Equals("CA") && grw.destCC.Equals("CA")) {
                this.applyCaTaxes(r, grw);
                totalSurcharges = r.getTotalSurcharges();
            }
            totalNetCharge = totalNetFreight + totalSurcharges;
            r.setTotalNetCharge(totalNetCharge);
        }
        /// <summary>
        /// Applies fuel to each package, defaulting a missing or blank ship date to today. Returns
        /// the percent used for the last package, or 0.0 for an empty array.
        /// </summary>
        private double applyFuelSurcharge(System.String accountNumber, System.String shipDate, System.String opco, PackageRate[] prl) {
            double fuelPct= 0.0;
            if (shipDate == null || shipDate.Trim().Equals("")) shipDate = (new java.text.SimpleDateFormat("yyyyMMdd")).format(java.util.Calendar.getInstance().getTime());
            for (int i= 0; i < prl.Length; ++i) fuelPct = this.applyFuelSurcharge(accountNumber, shipDate, opco, prl[i]);
            return fuelPct;
        }
        /// <summary>
        /// Adds one SFUEL surcharge to the package and raises its net charge by that amount. The
        /// percent is the static one unless ground.discounted.fuel is on. Then exactly one list
        /// fuel row for the operating company and date gives percentSet in hundredths of a percent,
        /// and the account's own record, if any, adjusts it. Any RatingException, including those
        /// thrown here, is logged and leaves the static percent, since each throw comes before the
        /// local is assigned.
        /// </summary>
        private double applyFuelSurcharge(System.String accountNumber, System.String shipDate, System.String opco, PackageRate pr) {
            double fuelPct= RateEngine.fuelPct;
            if (com.priravik.rate.service.VersionController.isEnabled("ground.discounted.fuel")) {
                com.priravik.rate.ground.dao.GroundListFuelDataComponent glfdc= new com.priravik.rate.ground.dao.GroundListFuelDataComponent(helper);
                try {
                    com.priravik.rate.ground.Entities.GroundListFuelCollection glfc= glfdc.lookUpGroundListFuel(opco, shipDate);
                    if (glfc.size() == 1) {
                        int percentSet= ((com.priravik.rate.ground.Entities.GroundListFuel)glfc.get(0)).getFuelPercent();
                        // Blank or 000000000 accounts use the list percent unchanged; impDiv(850,
                        // 100, 2) turns 850 into 8.50.
                        if ((accountNumber != null) && !accountNumber.Equals("") && !accountNumber.Equals("000000000")) {
                            com.priravik.rate.ground.dao.GroundFuelSurchargeDataComponent gfsdc= new com.priravik.rate.ground.dao.GroundFuelSurchargeDataComponent(helper);
                            com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection gfsc= gfsdc.lookUpGroundFuelSurcharge(accountNumber, opco, shipDate);
                            if (gfsc.size() == 0) fuelPct = RateEngine.impDiv(percentSet, 100, 2); else if (gfsc.size() == 1) {
                                System.String code= ((com.priravik.rate.ground.Entities.GroundFuelSurcharge)gfsc.get(0)).getActionCode().Trim().ToUpper();
                                int cap= ((com.priravik.rate.ground.Entities.GroundFuelSurcharge)gfsc.get(0)).getCapAmount();
                                int fixedPct= ((com.priravik.rate.ground.Entities.GroundFuelSurcharge)gfsc.get(0)).getFuelPercent();
                                int discount= 0;
                                // Integer math in hundredths: WAIVED gives 0, FIXED the record's
                                // percent, CAP the list percent, WAIVER the list percent scaled by
                                // (10000 - fixed) / 10000, and SUBSTITUTE list minus fixed, not
                                // below 0. Example WAIVER: fixed 2000 on list 850 is (10000 -
                                // 2000) × 850 / 10000 = 680, or 6.80 percent. A non-zero cap then
                                // limits the result.
                                if (code.Equals(FS_WAIVED)) discount = 0; else if (code.Equals(FS_FIXED)) discount = fixedPct; else if (code.Equals(FS_CAP)) discount = percentSet; else if (code.Equals(FS_WAIVER)) discount = (10000 - fixedPct) * percentSet / 10000; else if (code.Equals(FS_SUB)) discount = java.lang.Math.max(0, percentSet - fixedPct); else throw new RatingException(924, "Bad fuel surcharge action code: '"+code+ "', falling back.");
                                if (cap != 0 && discount > cap) discount = cap;
                                // A zero result sets the fuel percent to 0 without calling impDiv.
                                if (discount == 0) fuelPct = 0; else fuelPct = RateEngine.impDiv(discount, 100, 2);
                            } else throw new RatingException(924, "Multiple records returned for ground fuel surcharge lookup.");
                        } else fuelPct = RateEngine.impDiv(percentSet, 100, 2);
                    } else throw new RatingException(924, "Multiple or no records returned for ground list fuel lookup.");
                } catch (RatingException e) {
                    logger.debug("Couldn't get discounted ground fuel pct.  Falling back.", e);
                }
            }
            double fuelPctAmount= 0.0;
            int surchargeLength= 0;
            Surcharge[] surcharges= pr.getSurcharges();
            surchargeLength = surcharges.Length;
            double fsAmount= 0.0;
            double fsAmountAK= 0.0;
            double fsAmountRural= 0.0;
            double fsAmountSpClrPckup= 0.0;
            // Each listed surcharge gets its own fuel amount, rounded to cents: 4.10 at 6.8 is 410
            // × 6.8 = 2788, which /100 rounds to 28, so 0.28. The four running totals only group
            // amounts for the log lines; all of them are added together below.
            if (surchargeLength > 0) {
                for (int i= 0; i < surchargeLength; i++) {
                    System.String code= surcharges[i].getCode();
                    for (int u= 0; u < fuelSurchargeIncludeList.Length; u++) if (code.Equals(fuelSurchargeIncludeList[u])) {
                        fuelPctAmount = java.lang.Math.round(surcharges[i].getAmount() * 100) * fuelPct;
                        if (code.Equals("SFHDUSRS")||code.Equals("CARS")||code.Equals("USRS")) {
                            fsAmountSpClrPckup += java.lang.Math.round(fuelPctAmount/100D)/100D;
                            logger.debug("Fuel Surcharge Details: Fuel Percentage=" + fuelPct+ " Surcharge Code=" + code+ " Surcharge Amount=" + surcharges[i].getAmount()+ " Fuel Surcharge=" + fsAmountSpClrPckup+ "");
                        } else if (code.Equals("SUSDAS")) {
                            fsAmountRural += java.lang.Math.round(fuelPctAmount/100D)/100D;
                            logger.debug("Fuel Surcharge Details: Fuel Percentage=" + fuelPct+ " Surcharge Code=" + code+ " Surcharge Amount=" + surcharges[i].getAmount()+ " Fuel Surcharge=" + fsAmountRural+ "");
                        } else if (code.Equals("SUSAK")||code.Equals("SUSCA")||code.Equals("SUSHI")||code.Equals("SCACAA0K")||code.Equals("SCACAA0P")||code.Equals("SCACAA0R")||code.Equals("SCACAA2V")||code.Equals("SHIHI")) {
                            fsAmountAK += java.lang.Math.round(fuelPctAmount/100D)/100D;
                            logger.debug("Fuel Surcharge Details: Fuel Percentage=" + fuelPct+ " Surcharge Code=" + code+ " Surcharge Amount=" + surcharges[i].getAmount()+ " Fuel Surcharge=" + fsAmountAK);
                        } else {
                            fsAmount += java.lang.Math.round(fuelPctAmount/100D)/100D;
                            logger.debug("Fuel Surcharge Details: Fuel Percentage=" + fuelPct+ " Surcharge Code=" + code+ " Surcharge Amount=" + surcharges[i].getAmount()+ " Fuel Surcharge=" + fsAmount+ "");
                        }
                    }
                }
            }
            // Freight fuel uses the package's net freight, after discounts and minimums, and is
            // rounded the same way; the total is then rounded to cents once more.
            fuelPctAmount = java.lang.Math.round(pr.getNetFreight() * 100) * fuelPct;
            double fsAmountTotalFreight= java.lang.Math.round(fuelPctAmount/100D)/100D;
            logger.debug("Fuel Surcharge Details: Fuel Percentage=" + fuelPct+ " Freight Amount=" + pr.getNetFreight()+ " Fuel Surcharge=" + fsAmountTotalFreight+ "");
            double tmpFuelSurcharge= java.lang.Math.round((fsAmountSpClrPckup + fsAmountRural + fsAmountAK + fsAmount + fsAmountTotalFreight) * 100) / 100D;
            logger.debug("Fuel Surcharge Details: Fuel Percentage=" + fuelPct+ " Total Fuel Surcharge=" + tmpFuelSurcharge+ "");
            // The description carries the percent, e.g. "FUEL SURCHARGE 6.8%".
            Surcharge fuelSurcharge= new Surcharge("SFUEL", "FUEL SURCHARGE " + java.lang.Double.toString(fuelPct)+ "%", tmpFuelSurcharge);
            // The fuel entry is appended after any existing surcharges; the net charge grows but
            // net freight does not.
            Surcharge[] newSurcharges= new Surcharge[surcharges.Length + 1];
            if (surchargeLength > 0) System.Array.Copy(surcharges, 0, newSurcharges, 0, surchargeLength);
            newSurcharges[surchargeLength] = fuelSurcharge;
            pr.setSurcharges(newSurcharges);
            pr.setNetCharge(pr.getNetCharge() + tmpFuelSurcharge);
            return fuelPct;
        }
        /// <summary>
        /// Entry point for one request. It overwrites transId, may replace the shipper account on
        /// the request for pickup rating, refreshes static data if the date changed, and fills a
        /// GroundRateWork with zone, service level, state codes and flags. It then prices a
        /// discount or retail rate, the list rate and the multiweight rate as the account and rate
        /// type allow, and picks one as the actual rate. Every computed rate is returned in the
        /// rate list.
        /// </summary>
        public override RateResponse getRate(RateRequest request) {
            if (request == null) {
                logger.error("Ground getRate() received a null RateRequest!");
                return null;
            }
            transId = request.getTransactionId();
            RateResponse response= new RateResponse();
            // A valid account is a non-blank number above zero; 000000000 is not valid.
            bool devAcct= this.isValidAccountNumber(request.getShipperAccountNumber());
            bool isPickup= false;
            // With retail.rates.plc2010 on, every request without a valid account is rated as a
            // counter pickup on retail account 322235003; without the flag, only drop-off types 4
            // and 5 are. The account is written into the request, so later lookups see it.
            if (com.priravik.rate.service.VersionController.isEnabled("retail.rates.plc2010")) {
                if (!devAcct) {
                    isPickup = true;
                    request.setShipperAccountNumber("322235003");
                }
            } else if (!devAcct &&request.getDropOffType() != null) {
                if (request.getDropOffType().Equals("4")|| request.getDropOffType().Equals("5")) {
                    isPickup = true;
                    request.setShipperAccountNumber("322235003");
                }
            }
            this.checkForDataRefresh(false);
            java.util.ArrayList calculatedRates= new java.util.ArrayList();
            System.String origCountry= request.getOrigin().getCountryCode();
            System.String destCountry= request.getDestination().getCountryCode();
            System.String origZipOrig= request.getOrigin().getPostalCode();
            System.String destZipOrig= request.getDestination().getPostalCode();
            int zone= 0;
            int caSurchargeCode= 0;
            // CA-to-CA zones come from the international table, which also supplies the CA rural
            // surcharge code; every other lane goes through getZone.
            if (origCountry.Equals("CA")&& destCountry.Equals("CA")) {
                com.priravik.rate.ground.Entities.InternationalZipToZone intlZone= this.getInternationalZone(request);
                zone = intlZone.getZone();
                caSurchargeCode = intlZone.getSurchargeCode();
            } else zone = Text.parseInt(this.getZone(request));
            // Effective country codes, found from the postal ranges, choose the service level. The
            // TD service variation is used when any package carries special service 5000.
            System.String[] effectiveCCs= this.getEffectiveCountryCodes(origCountry, destCountry, origZipOrig, destZipOrig);
            com.priravik.rate.ground.Entities.ServiceLevelInfo sli= null;
            if (this.requestIsTDCA(request)) sli = this.lookUpServiceLevel(effectiveCCs[0], effectiveCCs[1], request.getService(), "TD"); else sli = this.lookUpServiceLevel(effectiveCCs[0], effectiveCCs[1], request.getService());
            GroundRateWork grw= new GroundRateWork(this);
            grw.originCC = origCountry;
            grw.destCC = destCountry;
            // The zip3 fields are plain string prefixes, so a postal code shorter than three
            // characters throws here.
            grw.originZip3 = origZipOrig.Substring(0, 3);
            grw.destZip3 = destZipOrig.Substring(0, 3);
            grw.zone = zone;
            grw.caSurchargeCode = caSurchargeCode;
            grw.sli = sli;
            grw.request = request;
            // Postal info feeds only the legacy AK, HI and rural surcharges, which the DAS tier
            // path replaces.
            if (!com.priravik.rate.service.VersionController.isEnabled("dastiers.plc2010")) {
                grw.originGpi = this.getGroundPostalInfo(request.getOrigin());
                grw.destGpi = this.getGroundPostalInfo(request.getDestination());
            }
            grw.originSC = this.getStateCode(request.getOrigin().getCountryCode(), request.getOrigin().getPostalCode());
            grw.destSC = this.getStateCode(request.getDestination().getCountryCode(), request.getDestination().getPostalCode());
            grw.callTagSet = this.checkCallTag(request.getUserPackages());
            // Service codes ending in R are returns; isReturn selects retail rating and a raised
            // minimum charge in getDiscountRate.
            grw.isReturn = request.getService().EndsWith("R");
            grw.calcCef = this.checkCef(request);
            // Stops at the first package listing USHAZMAT, compared without regard to case.
            for (int i= 0; i < request.getUserPackages().Length&&!grw.mpsHasHazMat; ++i) {
                UserPackage up= request.getUserPackages()[i];
                System.String[] specialServices= up.getSpecialServices();
                if ((specialServices != null) && (specialServices.Length > 0)) {
                    for (int j= 0; j < specialServices.Length; ++j) if (System.String.Equals(specialServices[j], "USHAZMAT", System.StringComparison.OrdinalIgnoreCase)) {
                        grw.mpsHasHazMat = true;
                        break;
                    }
                }
            }
            bool calculateDiscountRates= false;
            bool calculateRetailRates= false;
            // A valid account gets retail rates for returns or call tags, and discount rates
            // otherwise. When a discount, retail or pickup rate is computed, the list rate is
            // skipped unless the rate type contains "01"; when none is computed, the list rate is
            // always priced. Multiweight needs discount rating and "02" in the rate type.
            if (devAcct) if (grw.isReturn||grw.callTagSet) calculateRetailRates = true; else calculateDiscountRates = true;
            bool calculateListRates= true;
            if (calculateDiscountRates || calculateRetailRates || isPickup) if (request.getRateType() == null ||request.getRateType().IndexOf("01", System.StringComparison.Ordinal)< 0) calculateListRates = false;
            bool calculateMultiWeightRates= calculateDiscountRates&&request.getRateType() != null &&request.getRateType().IndexOf("02", System.StringComparison.Ordinal)>= 0;
            Rate discRate= null;
            // Pickups use the account set above and are labelled PAYOR COUNTER. Retail rates are
            // priced on the 000000000 profile but are still labelled PAYOR ACCOUNT.
            if (calculateDiscountRates || isPickup) {
                discRate = this.getDiscountRate(grw, request.getShipperAccountNumber());
                if (isPickup) discRate.setRateType("PAYOR COUNTER"); else discRate.setRateType("PAYOR ACCOUNT");
                discRate.setRateZone(""+ zone);
                calculatedRates.add(discRate);
            } else if (calculateRetailRates) {
                discRate = this.getDiscountRate(grw, "000000000");
                discRate.setRateType("PAYOR ACCOUNT");
                discRate.setRateZone(""+ zone);
                calculatedRates.add(discRate);
            }
            Rate listRate= null;
            if (calculateListRates) {
                listRate = this.getDiscountRate(grw, "000000000");
                listRate.setRateType("PAYOR LIST");
                listRate.setRateZone(""+ zone);
                calculatedRates.add(listRate);
            }
            Rate multiRate= null;
            if (calculateMultiWeightRates) {
                // getMultiWeightRate returns null when no tier applies, and then nothing is added.
                multiRate = this.getMultiWeightRate(helper, grw, request.getShipperAccountNumber());
                if (multiRate != null) {
                    multiRate.setRateType("MULTIWEIGHT");
                    multiRate.setRateZone(""+ zone);
                    calculatedRates.add(multiRate);
                }
            }
            // Multiweight wins only when strictly cheaper. discRate is never null there, because
            // multiweight requires discount rating. Otherwise the discount or retail rate, then
            // the list rate, becomes the actual rate, and error 924 is raised when none was
            // computed.
            if (multiRate != null && multiRate.getTotalNetCharge() < discRate.getTotalNetCharge()) {
                response.setActualRate(multiRate);
                response.setActualRateIndicator(multiRate.getRateType());
            } else if (discRate != null) {
                response.setActualRate(discRate);
                response.setActualRateIndicator(discRate.getRateType());
            } else if (listRate != null) {
                response.setActualRate(listRate);
                response.setActualRateIndicator(listRate.getRateType());
            } else {
                throw new RatingException(924, "No applicable rates could be calculated.");
            }
            response.setRateList((Rate[])calculatedRates.toArray(new Rate[0]));
            // Currency types on all returned rates are set from the origin country.
            Recalculator.fixAllRateCurrencyTypes(response, request.getOrigin().getCountryCode());
            return response;
        }
        /// <summary>
        /// Builds an unpriced package rate holding billing weight, weight method, dim weight, COD
        /// and declared value. It also appends additional-handling and on-call pickup special
        /// services to up, which validatePackage later turns into surcharges. Weight in pounds is
        /// rounded up, so 10.2 LBS is 11. Any unit other than LBS is taken as kilograms, rounded
        /// up, then converted.
        /// </summary>
        private InternalPackageRate getWeightedPackage(GroundRateWork grw, System.String accountNumber, UserPackage up) {
            int weightLbs;
            if (up.getWeight().getUnitOfMeasure().Equals("LBS")) weightLbs = (int)(java.lang.Math.ceil(up.getWeight().getAmount()));
            else weightLbs = Conversions.kgToLbs((int)(java.lang.Math.ceil(up.getWeight().getAmount())));
            int dimInches= 0;
            // Volume in cubic inches from the raw dimensions, converted when given in CM. Without
            // dimensions it stays 0, which never reaches a positive threshold.
            if (up.getDimension() != null) {
                dimInches = up.getDimension().getHeight() * up.getDimension().getLength() * up.getDimension().getWidth();
                if (up.getDimension().getUnitOfMeasure() != null &&up.getDimension().getUnitOfMeasure().Equals("CM"))dimInches = Conversions.toCubicInches(dimInches);
            }
            // Sorted so d3 is the longest side and d2 the second; length plus girth below is d3 +
            // 2 × (d1 + d2).
            int[] dims= new int[3];
            Dimension dim= up.getDimension() != null ? Conversions.toIn(up.getDimension()) : new Dimension();
            dims[0] = dim.getHeight();
            dims[1] = dim.getWidth();
            dims[2] = dim.getLength();
            java.util.Arrays.sort(dims);
            int d1= dims[0];
            int d2= dims[1];
            int d3= dims[2];
            java.util.ArrayList addlHandlingSpecialServices= new java.util.ArrayList();
            // The new AHS rules can add both AHSDIM (longest side over the size limit, or second
            // side over the second-dimension limit) and AHSWGT (weight over the limit). The old
            // rule adds one ANAC for either, unless the package already lists it. The prefix is CA
            // for CA-origin service levels and US otherwise, plus FHD for operating company H, as
            // in "CAFHDAHSWGT". A limit of 0 turns its check off.
            if (com.priravik.rate.service.VersionController.isEnabled("ground.newahs")) {
                if (grw.sli.getAddlHandlingSize() > 0 && d3 > grw.sli.getAddlHandlingSize()|| grw.sli.getAddlHandlingSecondDim() > 0 && d2 > grw.sli.getAddlHandlingSecondDim()) addlHandlingSpecialServices.add((!System.String.Equals(grw.sli.getOriginCountry(), "CA", System.StringComparison.OrdinalIgnoreCase)?"US":"CA")+ (!System.String.Equals(grw.sli.getOperatingCompany(), "H", System.StringComparison.OrdinalIgnoreCase)?"":"FHD")+ "AHSDIM");
                if (grw.sli.getAddlHandlingWeight() > 0 && weightLbs > grw.sli.getAddlHandlingWeight()) addlHandlingSpecialServices.add((!System.String.Equals(grw.sli.getOriginCountry(), "CA", System.StringComparison.OrdinalIgnoreCase)?"US":"CA")+ (!System.String.Equals(grw.sli.getOperatingCompany(), "H", System.StringComparison.OrdinalIgnoreCase)?"":"FHD")+ "AHSWGT");
            } else if (grw.sli.getAddlHandlingSize() > 0 && d3 > grw.sli.getAddlHandlingSize() || grw.sli.getAddlHandlingWeight() > 0 && weightLbs > grw.sli.getAddlHandlingWeight()) {
                System.String ahsSpclSrvc= (!System.String.Equals(grw.sli.getOriginCountry(), "CA", System.StringComparison.OrdinalIgnoreCase)?"US":"CA")+ (!System.String.Equals(grw.sli.getOperatingCompany(), "H", System.StringComparison.OrdinalIgnoreCase)?"":"FHD")+ "ANAC";
                bool doNotAdd= false;
                for (int i= 0; up.getSpecialServices() != null && i < up.getSpecialServices().Length; ++i) if (up.getSpecialServices()[i].Equals(ahsSpclSrvc)) {
                    doNotAdd = true;
                    break;
                }
                if (doNotAdd == false) addlHandlingSpecialServices.add(ahsSpclSrvc);
            }
            if (addlHandlingSpecialServices.size() > 0) {
                java.util.ArrayList tempSplSrvcs= up.getSpecialServices() != null ? new java.util.ArrayList(java.util.Arrays.asList(up.getSpecialServices())) : new java.util.ArrayList();
                tempSplSrvcs.addAll(addlHandlingSpecialServices);
                up.setSpecialServices((System.String[])tempSplSrvcs.toArray(new System.String[0]));
            }
            // Drop-off type 2, when not a return or call tag, adds an on-call pickup code built
            // from the OCPU options. With none set it is SOCPU_FD_AUTO_COMM; OCPU_SD with
            // OCPU_RESI gives SOCPU_SD_AUTO_RESI. processSurcharges prices it and then renames it
            // SOCPU.
            if (System.String.Equals(grw.request.getDropOffType(), "2", System.StringComparison.OrdinalIgnoreCase)&& grw.isReturn == false&& grw.callTagSet == false) {
                java.util.ArrayList tempSplSrvcs= null;
                if (up.getSpecialServices() != null) tempSplSrvcs = new java.util.ArrayList(java.util.Arrays.asList(up.getSpecialServices())); else tempSplSrvcs = new java.util.ArrayList();
                System.String ocpu= "SOCPU_";
                if (tempSplSrvcs.contains("OCPU_SD")) ocpu = ocpu + "SD_"; else ocpu = ocpu + "FD_";
                if (tempSplSrvcs.contains("OCPU_CSRV")) ocpu = ocpu + "CSRV_"; else ocpu = ocpu + "AUTO_";
                if (tempSplSrvcs.contains("OCPU_RESI")) ocpu = ocpu + "RESI"; else ocpu = ocpu + "COMM";
                tempSplSrvcs.add(ocpu);
                up.setSpecialServices((System.String[])tempSplSrvcs.toArray(new System.String[0]));
            }
            int actualWeight= weightLbs;
            // Error 912 for a weight of zero or below; any positive weight rounds up to at least
            // 1.
            if (actualWeight < 1) throw new RatingException(912, "An invalid weight was entered.");
            // Example: a 10 × 12 × 30 package has girth 2 × 10 + 2 × 12 = 44, so length plus girth
            // is 74.
            int lnGirth= 2 * d1 + 2 * d2;
            int os1= grw.sli.getOs1();
            int os2= grw.sli.getOs2();
            int os3= grw.sli.getOs3();
            int os1Wt= grw.sli.getOs1Wt();
            int os2Wt= grw.sli.getOs2Wt();
            int os3Wt= grw.sli.getOs3Wt();
            int dimWeight= 0;
            System.String weightMethod= "";
            // Flag O bills oversize packages at the oversize minimum weights instead of by dim
            // weight. The account's exception rows replace os1Wt to os3Wt, using the kilogram
            // value converted, or the pound value when that conversion is 0. A lookup failure
            // becomes error 924. A valid OS1 to OS3 value on the package is used as given.
            if ("O".Equals(grw.osDimFlag)) {
                try {
                    com.priravik.rate.ground.dao.OversizeExceptionsDataComponent oedc= new com.priravik.rate.ground.dao.OversizeExceptionsDataComponent(helper);
                    com.priravik.rate.ground.Entities.OversizeExceptionsCollection oec= oedc.lookUpOverSizeExceptions(accountNumber);
                    com.priravik.rate.ground.Entities.OversizeExceptions oe= null;
                    java.util.Iterator oeIt= oec.iterator();
                    while (oeIt.hasNext()) {
                        oe = (com.priravik.rate.ground.Entities.OversizeExceptions)oeIt.next();
                        int oeWeight= Conversions.kgToLbs(oe.getOversizeKg());
                        if (oeWeight == 0) oeWeight = oe.getOversizeLbs();
                        if (System.String.Equals(oe.getOversizeType(), "OV1", System.StringComparison.OrdinalIgnoreCase))os1Wt = oeWeight;
                        if (System.String.Equals(oe.getOversizeType(), "OV2", System.StringComparison.OrdinalIgnoreCase))os2Wt = oeWeight;
                        if (System.String.Equals(oe.getOversizeType(), "OV3", System.StringComparison.OrdinalIgnoreCase))os3Wt = oeWeight;
                    }
                }
                catch (RatingException te) {
                    throw new RatingException(924, te.getMessage(), te);
                }
                weightMethod = up.getOverSize();
                if (weightMethod == null || !(weightMethod.Equals("OS1")||weightMethod.Equals("OS2")||weightMethod.Equals("OS3"))) {
                    weightMethod = "";
                    // Checked in order, so the later class wins. With os1 84 and os2 108, a
                    // package at 120 that weighs under both os1Wt and os2Wt becomes OS2. OS3
                    // ignores weight, and a limit or weight of 0 disables that class.
                    if (os1 > 0 &&os1Wt > 0 &&d3 + lnGirth>os1 &&actualWeight<os1Wt) weightMethod = "OS1";
                    if (os2 > 0 &&os2Wt > 0 &&d3 + lnGirth>os2 &&actualWeight<os2Wt) weightMethod = "OS2";
                    if (os3 > 0 &&os3Wt > 0 &&d3 + lnGirth>os3) weightMethod = "OS3";
                }
            } else {
                // DIM3 (length plus girth over os3) is kept only to trigger SOS3 later. Domestic
                // lanes use the domestic threshold and divisor: US, AK or HI origins to US, AK, HI
                // or PR destinations, or the same country at both ends. All other lanes use the
                // international ones.
                if (os3 > 0 &&d3 + lnGirth>os3) weightMethod = "DIM3"; else weightMethod = "DIM";
                grw.dimDivisorUsed = 0;
                if ((grw.sli.getOriginCountry().Equals("US") ||grw.sli.getOriginCountry().Equals("AK") ||grw.sli.getOriginCountry().Equals("HI"))&&(grw.sli.getDestCountry().Equals("US") ||grw.sli.getDestCountry().Equals("AK") ||grw.sli.getDestCountry().Equals("HI") ||grw.sli.getDestCountry().Equals("PR")) ||grw.sli.getOriginCountry().Equals(grw.sli.getDestCountry())) {
                    if (dimInches >= grw.domDimThreshold) {
                        logger.debug(transId, "Domestic Dimensional Rating applied. Threshold = "+ grw.domDimThreshold);
                        grw.dimDivisorUsed = grw.domDimDivisor;
                    }
                } else if (dimInches >= grw.intlDimThreshold) {
                    logger.debug(transId, "International Dimensional Rating applied. Threshold = "+ grw.intlDimThreshold);
                    grw.dimDivisorUsed = grw.intlDimDivisor;
                }
                // Dim weight is volume over the divisor, rounded up and capped at 150. A 20 × 20 ×
                // 20 package is 8000, at least 5184, and 8000 / 194 rounds up to 42. A divisor of
                // 0 or 999 gives no dim weight.
                if (grw.dimDivisorUsed > 0 && grw.dimDivisorUsed != 999) {
                    dimWeight = (int)(java.lang.Math.ceil((double)dimInches / grw.dimDivisorUsed));
                    if (dimWeight > 150) dimWeight = 150;
                }
            }
            InternalPackageRate ipr= new InternalPackageRate();
            bool dimIsGreaterThanWt= false;
            ipr.setWeightMethod(weightMethod);
            // Billing weight rises to the oversize minimum for the chosen class or to the dim
            // weight, whichever applies, and a heavier actual weight stays. A 10 lb package with
            // dim weight 42 bills at 42.
            if (weightMethod.Equals("OS1") && actualWeight < os1Wt) actualWeight = os1Wt; else if (weightMethod.Equals("OS2") && actualWeight < os2Wt) actualWeight = os2Wt; else if (weightMethod.Equals("OS3") && actualWeight < os3Wt) actualWeight = os3Wt; else if (weightMethod.StartsWith("DIM") && actualWeight < dimWeight) {
                dimIsGreaterThanWt = true;
                actualWeight = dimWeight;
            }
            // KGS packages convert the billing pounds back to kilograms.
            if (up.getWeight().getUnitOfMeasure().Equals("KGS")) ipr.setBillingWeight(new Weight((double)Conversions.lbsToKg(actualWeight), "KGS")); else ipr.setBillingWeight(new Weight((double)actualWeight, "LBS"));
            // When dim weight did not win, the divisor is reset so validatePackages records none,
            // and a plain DIM method is cleared; DIM3 stays for assessAutomaticSurcharges.
            if (dimIsGreaterThanWt) ipr.setDimWeight(new Weight(ipr.getBillingWeight())); else {
                grw.dimDivisorUsed = 0;
                if (ipr.getWeightMethod().Equals("DIM")) ipr.setWeightMethod("");
            }
            ipr.setCodAmount(up.getCodAmount());
            ipr.setDecValAmount(up.getDeclaredValue());
            return ipr;
        }
        /// <summary>
        /// Runs getWeightedPackage first, since it can append special services to up, then turns
        /// each special service code into an unpriced Surcharge for processSurcharges. internalId
        /// groups copies of the same input package.
        /// </summary>
        private void validatePackage(GroundRateWork grw, System.String accountNumber, UserPackage up, java.util.ArrayList packageRateList, int internalId) {
            InternalPackageRate ipr= this.getWeightedPackage(grw, accountNumber, up);
            ipr.setId(up.getId());
            ipr.setInternalId(internalId);
            java.util.ArrayList surcharges= new java.util.ArrayList();
            System.String[] specialSvcs= up.getSpecialServices();
            if (specialSvcs != null) {
                for (int i= 0; i < specialSvcs.Length; i++) {
                    Surcharge sco= new Surcharge();
                    sco.setCode(specialSvcs[i]);
                    surcharges.add(sco);
                }
            }
            ipr.setSurcharges((Surcharge[])surcharges.toArray(new Surcharge[0]));
            packageRateList.add(ipr);
        }
        /// <summary>
        /// Expands the request into one InternalPackageRate per physical package. An input package
        /// with a count above 1 becomes that many copies sharing one internalId, so getDiscountRate
        /// prices the first copy and clones it for the rest. Without packages, a shipment summary
        /// is split evenly; with neither, error 911 is raised. The Rate's dim divisor is the last
        /// non-zero divisor any package used.
        /// </summary>
        private Rate validatePackages(GroundRateWork grw, System.String accountNumber) {
            Rate shipTotals= new Rate();
            java.util.ArrayList pkgRateList= new java.util.ArrayList();
            if ((grw.request.getUserPackages() != null) && (grw.request.getUserPackages().Length > 0)) {
                UserPackage[] upl= grw.request.getUserPackages();
                // Runs before the copies are made, so shared accessorials reach every package.
                this.copyAccessorialsToAllPackages(upl);
                int internalId= -1;
                for (int i= 0; i < upl.Length; i++) if (upl[i] != null) {
                    int pkgCount= upl[i].getPackageCount();
                    if (pkgCount > 1) {
                        UserPackage tempPkg= new UserPackage(upl[i]);
                        tempPkg.setPackageCount(1);
                        internalId++;
                        for (int j= 0; j < pkgCount; j++) {
                            this.validatePackage(grw, accountNumber, new UserPackage(tempPkg), pkgRateList, internalId);
                            if (grw.dimDivisorUsed > 0) shipTotals.setDimDivisor(grw.dimDivisorUsed);
                        }
                    } else {
                        internalId++;
                        UserPackage up= new UserPackage(upl[i]);
                        this.validatePackage(grw, accountNumber, up, pkgRateList, internalId);
                        if (grw.dimDivisorUsed > 0) shipTotals.setDimDivisor(grw.dimDivisorUsed);
                    }
                }
            } else if (grw.request.getShipmentSummary() != null && grw.request.getShipmentSummary().getPackageCount() > 0) {
                // Weight and declared value are floored per package, and the remainder goes to the
                // first package: 25 lb over 3 is 8 each, with ceil(25 - 24) = 1 extra, giving 9, 8
                // and 8. The first copy gets internalId 0 and all the others 1, so the others
                // share one priced copy.
                UserPackage shpSmry= grw.request.getShipmentSummary();
                if (shpSmry.getPackageCount() > 1) {
                    double wtPerPkg= java.lang.Math.floor(shpSmry.getWeight().getAmount()/shpSmry.getPackageCount());
                    double decValPerPkg= java.lang.Math.floor(shpSmry.getDeclaredValue()/shpSmry.getPackageCount());
                    double extraWt= java.lang.Math.ceil(shpSmry.getWeight().getAmount() - (shpSmry.getPackageCount() * wtPerPkg));
                    double extraDecVal= java.lang.Math.ceil(shpSmry.getDeclaredValue() - (shpSmry.getPackageCount() * decValPerPkg));
                    int internalId= -1;
                    for (int j= 0; j < shpSmry.getPackageCount(); j++) {
                        UserPackage up= new UserPackage(shpSmry);
                        up.setPackageCount(1);
                        if (j == 0) {
                            internalId = 0;
                            up.setWeight(new Weight(wtPerPkg + extraWt, shpSmry.getWeight().getUnitOfMeasure()));
                            up.setDeclaredValue(decValPerPkg + extraDecVal);
                        } else {
                            internalId = 1;
                            up.setWeight(new Weight(wtPerPkg, shpSmry.getWeight().getUnitOfMeasure()));
                            up.setDeclaredValue(decValPerPkg);
                        }
                        this.validatePackage(grw, accountNumber, up, pkgRateList, internalId);
                        if (grw.dimDivisorUsed > 0) shipTotals.setDimDivisor(grw.dimDivisorUsed);
                    }
                } else {
                    this.validatePackage(grw, accountNumber, new UserPackage(shpSmry), pkgRateList, 0);
                    if (grw.dimDivisorUsed > 0) shipTotals.setDimDivisor(grw.dimDivisorUsed);
                }
            } else throw new RatingException(911, "Number of packages must be greater than 1.");
            shipTotals.setPackageRates((PackageRate[])pkgRateList.toArray(new PackageRate[0]));
            return shipTotals;
        }
        /// <summary>
        /// Collects the ALL_PKG_ACCESSORIAL_LIST entries found on any package, stopping once all
        /// have been found, then adds any that are missing to each package's special services.
        /// Packages without special services get the collected list as it is.
        /// </summary>
        private void copyAccessorialsToAllPackages(UserPackage[] upl) {
            java.util.ArrayList commonPackageAccessorial= new java.util.ArrayList();
            for (int i= 0; i < upl.Length; i++) {
                if (upl[i].getSpecialServices() != null) {
                    java.util.ArrayList packageAccessorial= new java.util.ArrayList(java.util.Arrays.asList(upl[i].getSpecialServices()));
                    java.util.Iterator it= RateEngine.ALL_PKG_ACCESSORIAL_LIST.iterator();
                    while (it.hasNext()) {
                        System.String allPkgSpl= (System.String) it.next();
                        if (packageAccessorial.contains(allPkgSpl)) commonPackageAccessorial.add(allPkgSpl);
                    }
                }
                if (commonPackageAccessorial.containsAll(RateEngine.ALL_PKG_ACCESSORIAL_LIST)) {
                    break;
                }
            }
            if (commonPackageAccessorial.size() > 0) {
                for (int i= 0; i < upl.Length; i++) {
                    bool packageAccessorialModified= false;
                    java.util.ArrayList finalPkgAccessorial= null;
                    if (upl[i].getSpecialServices() != null) {
                        finalPkgAccessorial = new java.util.ArrayList(java.util.Arrays.asList(upl[i].getSpecialServices()));
                        for (int j= 0; j < commonPackageAccessorial.size(); j++) {
                            System.String spl= (System.String) commonPackageAccessorial.get(j);
                            if (!finalPkgAccessorial.contains(spl)) {
                                finalPkgAccessorial.add(spl);
                                packageAccessorialModified = true;
                            }
                        }
                    } else {
                        finalPkgAccessorial = new java.util.ArrayList(commonPackageAccessorial);
                        packageAccessorialModified = true;
                    }
                    if (packageAccessorialModified) {
                        upl[i].setSpecialServices((System.String[])finalPkgAccessorial.toArray(new System.String[0]));
                    }
                }
            }
        }
        /// <summary>
        /// Loads surcharge data for the lane, operating company and extra-service code, including
        /// the CEF fee and waiver rows for the customs currency, value, account and date. Online
        /// mode pads both codes to six characters with leading zeros, so "123" becomes "000123".
        /// retryList lets the legacy path fall back once to the list table code.
        /// </summary>
        private com.priravik.rate.ground.Entities.SurchargeData getExtraService(System.String originCountry, System.String destCountry, System.String companyCode, System.String extraServiceCode, System.String customsCurrency, double customsValue, System.String accountNumber, long shipDate, bool retryList) {
            SurchargeDataDataComponent sddc= new SurchargeDataDataComponent(helper);
            com.priravik.rate.ground.Entities.SurchargeData asd= null;
            System.String rateTbl= RateEngine.listRateTableCode;
            if (helper.getOnlineMode()) {
                System.String str= "000000"+ extraServiceCode;
                extraServiceCode = str.Substring(str.Length - 6);
                str = "000000"+ rateTbl;
                rateTbl = str.Substring(str.Length - 6);
            }
            // Flag path: merges the rows for the given extra-service code with those for the list
            // table code through updateGroundExtraService, then attaches the CEF rows. Offline,
            // the result is cached and reused for identical arguments.
            if (com.priravik.rate.service.VersionController.isEnabled("ground.extraservice")) {
                System.String cacheKey= null;
                if (!helper.getOnlineMode()) {
                    // Offline lookups are cached per lane, operating company and extra-service
                    // code, and per customs currency, value, account and ship date, which pick
                    // the clearance fee and waiver stored with them.
                    cacheKey = helper.getDataDirectory() + "/shared/ground_extra_service" + "-" + originCountry + "-" + destCountry + "-" + companyCode + "-" + extraServiceCode + "-" + customsCurrency + "-" + customsValue + "-" + accountNumber + "-" + shipDate + "-SPEEDUP";
                    asd = (com.priravik.rate.ground.Entities.SurchargeData)helper.getCache().get(cacheKey);
                }
                if (asd == null) {
                    GroundExtraServiceDataComponent gesdc= new GroundExtraServiceDataComponent(helper);
                    com.priravik.rate.ground.Entities.GroundExtraServiceCollection exSvcs= gesdc.lookUpGroundExtraService(extraServiceCode, companyCode, originCountry, destCountry);
                    com.priravik.rate.ground.Entities.GroundExtraServiceCollection defaultSvcs= gesdc.lookUpGroundExtraService(rateTbl, companyCode, originCountry, destCountry);
                    asd = new com.priravik.rate.ground.Entities.SurchargeData();
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).setExtraServiceCode(extraServiceCode);
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).setOriginCountryCode(originCountry);
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).setDestinationCountryCode(destCountry);
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).setOperatingCompany(companyCode);
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).updateGroundExtraService(exSvcs, defaultSvcs);
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).setClearanceEntryFeeCollection(sddc.cefdc.lookUpClearanceEntryFee(destCountry, customsCurrency, customsValue));
                    ((com.priravik.rate.ground.Entities.SurchargeData)asd).setClearanceEntryFeeWaiverCollection(sddc.cefwdc.lookUpClearanceEntryFeeWaiver(accountNumber, originCountry, destCountry, shipDate));
                    if (!helper.getOnlineMode()) helper.getCache().put(cacheKey, asd);
                }
            } else {
                // Legacy path: takes the first row of the combined lookup. An empty result retries
                // once with the list table code and retryList false, and raises error 924 after
                // that.
                com.priravik.rate.ground.Entities.SurchargeDataCollection sdc= sddc.lookupSurchargeData(extraServiceCode, companyCode, originCountry, destCountry, customsCurrency, customsValue, accountNumber, shipDate);
                if (sdc.size() > 0) asd = (com.priravik.rate.ground.Entities.SurchargeData)sdc.get(0); else if (retryList) return this.getExtraService(originCountry, destCountry, companyCode, RateEngine.listRateTableCode, customsCurrency, customsValue, accountNumber, shipDate, false); else throw new RatingException(924, "Could not find surcharge amounts");
            }
            return (com.priravik.rate.ground.Entities.SurchargeData)asd;
        }
        /// <summary>
        /// Postal attributes for one location. CA uses the first three characters through
        /// convertCaZip; other countries parse the whole postal code as an integer. With no row,
        /// defaults are returned that are not rural, not AK or HI urban and not intra-Oahu, so an
        /// unknown AK or HI postal code draws SUSAK or SUSHI in assessAutomaticSurcharges.
        /// </summary>
        private com.priravik.rate.ground.Entities.GroundPostalInfo getGroundPostalInfo(Location l) {
            com.priravik.rate.ground.Entities.GroundPostalInfo gpi= null;
            System.String country= l.getCountryCode();
            int postal= 0;
            if (country.Equals("CA")) postal = convertCaZip(l.getPostalCode().Substring(0, 3)); else postal = Text.parseInt(l.getPostalCode());
            GroundPostalInfoDataComponent gpidc= new GroundPostalInfoDataComponent(helper);
            com.priravik.rate.ground.Entities.GroundPostalInfoCollection gpic= gpidc.lookUpGroundPostalInfo(country, postal);
            if (gpic.size() > 0) gpi = (com.priravik.rate.ground.Entities.GroundPostalInfo)gpic.get(0); else {
                gpi = new com.priravik.rate.ground.Entities.GroundPostalInfo();
                gpi.setAdsEligible(false);
                gpi.setAkUrban(false);
                gpi.setCartageEligible(false);
                gpi.setCountryCode(l.getCountryCode());
                gpi.setFhdPremiumSvcEligible(true);
                gpi.setHiUrban(false);
                gpi.setIntraOahu(false);
                gpi.setMbgEligible(true);
                gpi.setPostalCode(postal);
                gpi.setRural(false);
                gpi.setSatDeliveryEligible(false);
                gpi.setUspsEligible(false);
            }
            return (com.priravik.rate.ground.Entities.GroundPostalInfo)gpi;
        }
        /// <summary>
        /// Account base discount percent for the service, origin and adjusted zone, taken from the
        /// first row. No row or a lookup failure gives 0, so no base discount applies.
        /// </summary>
        private double getBaseDiscountPercentage(GroundRateWork grw, System.String accountNumber) {
            try {
                BaseDiscountDataComponent bddc= new BaseDiscountDataComponent(helper);
                com.priravik.rate.ground.Entities.BaseDiscountCollection bdc= bddc.lookUpBaseDiscount(accountNumber, grw.sli.getGroundServiceCode(), grw.originCC, this.calcRealZone(grw.request.getService(), grw.zone));
                if (bdc.size() > 0) return ((com.priravik.rate.ground.Entities.BaseDiscount)bdc.get(0)).getDiscountPercent();
            } catch (RatingException) {
            }
            return 0;
        }
        /// <summary>
        /// Percent from the first matrix row whose inclusive weight band contains the weight, e.g.
        /// a band of 1 to 10 for 5 lb. Rows load once per GroundRateWork and are kept only for the
        /// adjusted zone. A failed load sets skipMatrixDiscounts, so it is not retried. No matching
        /// band gives 0.
        /// </summary>
        private double getMatrixDiscountPercentage(GroundRateWork grw, System.String accountNumber, int weight) {
            com.priravik.rate.ground.Entities.MatrixDiscountCollection cachedMatrix= grw.matrixDiscounts;
            if (cachedMatrix == null && grw.skipMatrixDiscounts == false) {
                try {
                    MatrixDiscountDataComponent mddc= new MatrixDiscountDataComponent(helper);
                    int zone= this.calcRealZone(grw.request.getService(), grw.zone);
                    com.priravik.rate.ground.Entities.MatrixDiscountCollection mdc= mddc.load(accountNumber, grw.sli.getGroundServiceCode(), grw.originCC);
                    cachedMatrix = new com.priravik.rate.ground.Entities.MatrixDiscountCollection();
                    java.util.Iterator matrix= mdc.iterator();
                    while (matrix.hasNext()) {
                        com.priravik.rate.ground.Entities.MatrixDiscount md=(com.priravik.rate.ground.Entities.MatrixDiscount) matrix.next();
                        if (md.getZoneNum() == zone) cachedMatrix.add(md);
                    }
                    grw.matrixDiscounts = cachedMatrix;
                } catch (RatingException) {
                    grw.skipMatrixDiscounts = true;
                }
            }
            if (cachedMatrix != null) {
                java.util.Iterator rate= cachedMatrix.iterator();
                while (rate.hasNext()) {
                    com.priravik.rate.ground.Entities.MatrixDiscount md=(com.priravik.rate.ground.Entities.MatrixDiscount) rate.next();
                    if (md.getFromWeight() <= weight && md.getToWeight() >= weight) return md.getDiscountPercent();
                }
            }
            return 0;
        }
        /// <summary>
        /// Base rate for the table, lane, adjusted zone and weight in pounds. An empty lookup
        /// retries once on the list table, and error 924 is raised after that.
        /// </summary>
        private double getBaseCharge(int weight, int zone, System.String originCountry, System.String destCountry, System.String ratingTableCode, bool retryList, System.String serviceType) {
            BaseRateDataComponent brdc= new BaseRateDataComponent(helper);
            com.priravik.rate.ground.Entities.BaseRateCollection brc= brdc.lookUpBaseRate(ratingTableCode, originCountry, destCountry, this.calcRealZone(serviceType, zone), weight);
            if (brc.size() > 0) return ((com.priravik.rate.ground.Entities.BaseRate)brc.get(0)).getBaseRate();
            if (retryList) return this.getBaseCharge(weight, zone, originCountry, destCountry, RateEngine.listRateTableCode, false, serviceType);
            throw new RatingException(924, "Could not look up base rate.");
        }
        /* Return values
         * 0 - rate table code
         * 1 - extra service code
         * 2 - domestic dim divisor
         * 3 - intl dim divisor
         * 4 - os dim flag
         * 5 - domestic dim threshold
         * 6 - intl dim threshold
         */
        private System.String[] getRateAndExtraServiceCodes(System.String accountNumber, System.String originCountry, System.String companyCode) {
            // Defaults used unless a profile row supplies values; the list code serves as both the
            // rate table and the extra-service code.
            System.String rateTbl= RateEngine.listRateTableCode;
            System.String extraSvcs= RateEngine.listRateTableCode;
            int domDimDivisor= DEFAULT_DOM_DIM_DIVISOR;
            int intlDimDivisor= DEFAULT_INTL_DIM_DIVISOR;
            System.String osDimFlag= originCountry.Equals("CA") ? DEFAULT_OS_DIM_FLAG_CA : DEFAULT_OS_DIM_FLAG_US;
            int domDimThreshold= DEFAULT_DOM_DIM_THRESHOLD;
            int intlDimThreshold= DEFAULT_INTL_DIM_THRESHOLD;
            try {
                GroundCustomerProfileDataComponent gcpdc= new GroundCustomerProfileDataComponent(helper);
                com.priravik.rate.ground.Entities.GroundCustomerProfileCollection acct= gcpdc.lookUpGroundCustomerProfile(accountNumber, originCountry);
                com.priravik.rate.ground.Entities.GroundCustomerProfile profile= null;
                // The account's own row supplies the dim settings. Only non-zero accounts take its
                // rate table and extra-service code, the FHD one for operating company H. Their
                // zero thresholds come from the 000000000 row or, failing that, the defaults; the
                // 000000000 row's own values are used as they are.
                if (acct.size() > 0) {
                    profile = (com.priravik.rate.ground.Entities.GroundCustomerProfile)acct.get(0);
                    domDimDivisor = profile.getDomesticDimDivisor();
                    intlDimDivisor = profile.getInternationalDimDivisor();
                    osDimFlag = profile.getOsDimFlag();
                    domDimThreshold = profile.getDomesticDimThreshold();
                    intlDimThreshold = profile.getInternationalDimThreshold();
                    if (!accountNumber.Equals("000000000")) {
                        rateTbl = profile.getRatingTableCode();
                        if (companyCode.Equals("H")) extraSvcs = profile.getFhdExtraServiceCode(); else extraSvcs = profile.getExtraServiceCode();

                        if (domDimThreshold == 0 || intlDimThreshold == 0) {
                            acct = gcpdc.lookUpGroundCustomerProfile("000000000", originCountry);
                            if (acct.size() > 0) {
                                profile = (com.priravik.rate.ground.Entities.GroundCustomerProfile)acct.get(0);
                                if (domDimThreshold == 0) domDimThreshold = profile.getDomesticDimThreshold();
                                if (intlDimThreshold == 0) intlDimThreshold = profile.getInternationalDimThreshold();
                            } else {
                                if (domDimThreshold == 0) domDimThreshold = DEFAULT_DOM_DIM_THRESHOLD;
                                if (intlDimThreshold == 0) intlDimThreshold = DEFAULT_INTL_DIM_THRESHOLD;
                                logger.warn("Account " + accountNumber + " has 0 for threshold but " + "no zero record could be loaded.  Using hardcoded defaults for thresholds");
                            }
                        }
                    }
                } else {
                    // With no row, a missing retail account gets an error log, and any non-zero
                    // account retries once as 000000000, whose result is returned. A failing
                    // lookup is swallowed, and whatever was assigned before it is returned.
                    if (accountNumber.Equals("322235003") && System.String.Equals("US", originCountry, System.StringComparison.OrdinalIgnoreCase)) logger.error(transId, "Ground_customer_profile record for retail rate account number "+ "322235003"+ " is missing; defaulting to list rates", 1050);
                    if (!accountNumber.Equals("000000000")) return this.getRateAndExtraServiceCodes("000000000", originCountry, companyCode);
                    logger.warn("Account " + accountNumber + " not found, zero record not found. " + " Using hardcoded defaults");
                }
            } catch (RatingException) {
            }
            return new System.String[] {
                rateTbl,
                extraSvcs,
                domDimDivisor.ToString(),
                intlDimDivisor.ToString(),
                osDimFlag,
                domDimThreshold.ToString(),
                intlDimThreshold.ToString()
            }
            ;
        }
        /// <summary>
        /// One discount, retail or list pass. The order is: profile codes onto grw, which must
        /// precede validatePackages because weighing reads the dim settings; surcharge data;
        /// package expansion; the over-70 flag, needed by DAS tiering; the minimum charge;
        /// per-package freight, discounts and surcharges; shipment surcharges; fuel; and totals.
        /// </summary>
        private Rate getDiscountRate(GroundRateWork grw, System.String accountNumber) {
            System.String rateTbl= RateEngine.listRateTableCode;
            System.String extraSvcs= RateEngine.listRateTableCode;
            System.String[] resultSet= this.getRateAndExtraServiceCodes(accountNumber, grw.originCC, grw.sli.getOperatingCompany());
            rateTbl = resultSet[0];
            extraSvcs = resultSet[1];
            grw.domDimDivisor = java.lang.Integer.parseInt(resultSet[2]);
            grw.intlDimDivisor = java.lang.Integer.parseInt(resultSet[3]);
            grw.osDimFlag = resultSet[4];
            grw.domDimThreshold = java.lang.Integer.parseInt(resultSet[5]);
            grw.intlDimThreshold = java.lang.Integer.parseInt(resultSet[6]);
            grw.ed = null;
            grw.skipEd = false;
            grw.over70LbPackageExists = false;
            com.priravik.rate.ground.Entities.SurchargeData es= this.getExtraService(grw.originCC, grw.destCC, grw.sli.getOperatingCompany(), extraSvcs, grw.request.getDeclaredValueCurrencyCode(), grw.request.getIntlCustomsValue(), accountNumber, Text.parseLong(grw.request.getShipDate()), true);
            Rate r= this.validatePackages(grw, accountNumber);
            PackageRate[] packageRates= r.getPackageRates();
            for (int x= 0; x < packageRates.Length; x++) if ((int)Conversions.toLbs(packageRates[x].getBillingWeight()).getAmount() > 70) {
                grw.over70LbPackageExists = true;
                break;
            }
            // Cache of priced packages indexed by internalId. It is sized from the last package's
            // id, which validatePackages assigns in ascending order from 0.
            int MAX_PACKAGE_SIZE= ((InternalPackageRate) packageRates[packageRates.Length - 1]).getInternalId();
            InternalPackageRate[] perPackageRates= new InternalPackageRate[MAX_PACKAGE_SIZE + 1];
            BaseDiscountDataComponent bddc= new BaseDiscountDataComponent(helper);
            MatrixDiscountDataComponent mddc= new MatrixDiscountDataComponent(helper);
            double totalNetFreightDisc= 0.0;
            double minCharge= 0;
            // Minimum charge for the account, service, origin and adjusted zone. An absent row or
            // a failed lookup leaves 0, so no minimum applies.
            try {
                com.priravik.rate.ground.dao.MinimumChargeDataComponent mcdc= new com.priravik.rate.ground.dao.MinimumChargeDataComponent(helper);
                com.priravik.rate.ground.Entities.MinimumChargeCollection mcc= mcdc.lookUpMinimumCharge(accountNumber, grw.originCC, grw.sli.getGroundServiceCode(), this.calcRealZone(grw.request.getService(), grw.zone));
                if (mcc.size() > 0) minCharge = ((com.priravik.rate.ground.Entities.MinimumCharge)mcc.get(0)).getMinRate();
            } catch (RatingException) {
            }
            // Returns without a call tag, except CA to CA, have a minimum of at least the base
            // rate for 5 lb in zone 8 on the account's table.
            if (grw.isReturn && !grw.callTagSet) if (!grw.originCC.Equals("CA") || !grw.destCC.Equals("CA")) {
                double basePlus7= this.getBaseCharge(5, 8, grw.originCC, grw.destCC, rateTbl, true, grw.request.getService());
                if (basePlus7 > minCharge) minCharge = basePlus7;
            }
            java.util.ArrayList incShpSurchargeList= new java.util.ArrayList();
            long totalAc= 0;
            long totalDimWeight= 0;
            double baseCharge= 0;
            try {
                double basePercent= 0.0;
                // Account 0, the list profile, gets no base, matrix or earned discounts.
                if (Text.parseInt(accountNumber) != 0) basePercent = this.getBaseDiscountPercentage(grw, accountNumber);
                for (int i= 0; i < packageRates.Length; ++i) {
                    InternalPackageRate pr=(InternalPackageRate) packageRates[i];
                    int actWeight= (int)Conversions.toLbs(pr.getBillingWeight()).getAmount();
                    totalAc += actWeight;
                    totalDimWeight += (int)Conversions.toLbs(pr.getDimWeight()).getAmount();
                    // The first copy of each input package is priced. Later copies clone it
                    // through the PackageRate copy constructor, so they skip the lookups and
                    // processSurcharges.
                    InternalPackageRate cachedPkgRate=(InternalPackageRate) perPackageRates[pr.getInternalId()];
                    if (cachedPkgRate == null) {
                        double baseRate= this.getBaseCharge(actWeight, grw.zone, grw.originCC, grw.destCC, rateTbl, true, grw.request.getService());
                        baseCharge = baseRate;
                        double pkgDisc= 0.0;
                        java.util.ArrayList dscList= new java.util.ArrayList();
                        if (Text.parseInt(accountNumber) != 0) {
                            double ppDiscPercent= this.getMatrixDiscountPercentage(grw, accountNumber, actWeight);
                            double netDisc= 0.0;
                            double matDisc= 0.0;
                            if (basePercent > 0) {
                                // Percent discounts are rounded to cents with the implied-decimal
                                // helpers: base 12.34 at 20 percent gives 246.80, and then × 0.01
                                // gives 2.47.
                                netDisc = RateEngine.impMult(baseRate, basePercent, 2);
                                netDisc = RateEngine.impMult(netDisc, 0.01, 2);
                                dscList.add(new Discount(netDisc, "BASE"));
                                pkgDisc = RateEngine.impAdd(pkgDisc, netDisc, 2);
                            }
                            if (ppDiscPercent > 0) {
                                matDisc = RateEngine.impMult(baseRate, ppDiscPercent, 2);
                                matDisc = RateEngine.impMult(matDisc, 0.01, 2);
                                dscList.add(new Discount(matDisc, "MATRIX"));
                                pkgDisc = RateEngine.impAdd(pkgDisc, matDisc, 2);
                            }
                            Discount ed= this.calculateEarnedDiscount(grw, accountNumber, "S", baseRate);
                            if (ed != null) {
                                logger.debug(transId, "ED applied for Single Piece : Type= "+ ed.getType()+ " Percent= " + ed.getPercent()+ " Amount= " + ed.getAmount());
                                dscList.add(ed);
                                pkgDisc = RateEngine.impAdd(pkgDisc, ed.getAmount(), 2);
                            }
                        }
                        // Surcharges are priced before the minimum check; their sum goes into the
                        // net charge but plays no part in the minimum.
                        double pkgSurchargesTotal= this.processSurcharges(es, grw, pr, "DISCOUNT", incShpSurchargeList, packageRates.Length, i == packageRates.Length - 1);
                        // When discounted freight falls under the minimum, freight becomes the
                        // minimum and adjustDiscounts trims the discounts by the shortfall, as far
                        // as they reach. The package is then marked with code C and the rate is
                        // flagged.
                        baseRate = RateEngine.impAdd(baseRate, 0 - pkgDisc, 2);
                        if (baseRate < minCharge) {
                            baseRate = minCharge;
                            logger.debug(transId, "discounts before adjustments="+ dscList);
                            dscList = this.adjustDiscounts(dscList, minCharge, baseCharge - pkgDisc);
                            logger.debug(transId, "discounts after adjustments="+ dscList);
                            pr.setMinimumCharge(minCharge);
                            pr.setMinChargeCode("C");
                            r.setMinimumChargeApplied(true);
                        }
                        pr.setDiscounts((Discount[])dscList.toArray(new Discount[0]));
                        pkgDisc = pr.sumDiscounts();
                        logger.debug(transId, "totalPackageDiscount after adjustments="+ pkgDisc);
                        // When the discounts are used up and the base rate itself is under the
                        // minimum, the base charge shown is raised to the minimum.
                        if ((pr.getMinimumCharge() > 0) && (pkgDisc <= 0) && (baseCharge < pr.getMinimumCharge())) baseCharge = pr.getMinimumCharge();
                        totalNetFreightDisc += pkgDisc;
                        pr.setTotalFreightDiscount(pkgDisc);
                        pr.setBaseCharge(baseCharge);
                        pr.setNetFreight(baseRate);
                        // Net charge here excludes fuel, which applyFuelSurcharge adds later.
                        pr.setNetCharge(baseRate + pkgSurchargesTotal);
                        perPackageRates[pr.getInternalId()] = pr;
                    } else packageRates[i] = new PackageRate((PackageRate)cachedPkgRate);
                }
            } catch (RatingException rex) {
                logger.error(transId, "Caught exception e: " + rex, rex);
                throw;
            }
            // The shipment list already holds DUAL and SHP entries from processSurcharges; the CEF
            // fee is added after them.
            this.assessAutomaticShipmentSurcharges(incShpSurchargeList, es, grw);
            r.setShipmentSurcharges((Surcharge[])incShpSurchargeList.toArray(new Surcharge[0]));
            // Fuel must follow the net charge so it can add to it, and must precede
            // applyTotalShipmentRate so the totals include it.
            double fuelPercent= this.applyFuelSurcharge(accountNumber, grw.request.getShipDate(), grw.sli.getOperatingCompany(), packageRates);
            r.setPackageRates(packageRates);
            r.setTotalBillingWeight(new Weight((double)totalAc, "LBS"));
            r.setTotalDimWeight(new Weight((double)totalDimWeight, "LBS"));
            this.applyTotalShipmentRate(r, grw);
            r.setFuelPercent(fuelPercent);
            return r;
        }
        /// <summary>
        /// Multiweight pass. Surcharges are priced per package with multiweight caps, then COD and
        /// signature totals are capped across the shipment. Freight comes from the best tier of the
        /// account's multiweight table for the total weight and is shared out by each package's
        /// weight. Returns null when no tier applies, a lookup fails or the charge is not positive,
        /// and getRate then leaves this rate out.
        /// </summary>
        private Rate getMultiWeightRate(DataAccessHelper helper, GroundRateWork grw, System.String accountNumber) {
            System.String rateTbl= RateEngine.listRateTableCode;
            System.String[] resultSet= this.getRateAndExtraServiceCodes(accountNumber, grw.originCC, grw.sli.getOperatingCompany());
            rateTbl = resultSet[1];
            grw.domDimDivisor = java.lang.Integer.parseInt(resultSet[2]);
            grw.intlDimDivisor = java.lang.Integer.parseInt(resultSet[3]);
            grw.osDimFlag = resultSet[4];
            grw.domDimThreshold = java.lang.Integer.parseInt(resultSet[5]);
            grw.intlDimThreshold = java.lang.Integer.parseInt(resultSet[6]);
            grw.ed = null;
            grw.skipEd = false;
            com.priravik.rate.ground.Entities.SurchargeData es= this.getExtraService(grw.originCC, grw.destCC, grw.sli.getOperatingCompany(), rateTbl, grw.request.getDeclaredValueCurrencyCode(), grw.request.getIntlCustomsValue(), accountNumber, Text.parseLong(grw.request.getShipDate()), true);
            Rate r= this.validatePackages(grw, accountNumber);
            PackageRate[] packageRates= r.getPackageRates();
            double totalCharge= 0.0;
            int totalWeight= 0;
            java.util.ArrayList shipmentSurcharges= new java.util.ArrayList();
            bool hasHazmat= false;
            for (int i= 0; i < packageRates.Length; ++i) {
                InternalPackageRate pr=(InternalPackageRate) packageRates[i];
                int actWeight= (int)Conversions.toLbs(pr.getBillingWeight()).getAmount();
                if (actWeight > 70) hasHazmat = true;
                totalCharge += this.processSurcharges(es, grw, pr, "MULTIWEIGHT", shipmentSurcharges, packageRates.Length, i == packageRates.Length - 1);
                totalWeight += actWeight;
            }
            // Caps are applied after every package is priced, since they need totals across the
            // shipment; capped amounts are rewritten in place.
            totalCharge = this.applyMwtCaps(packageRates, es, totalCharge, grw);
            this.assessAutomaticShipmentSurcharges(shipmentSurcharges, es, grw);
            Surcharge[] shipArray= (Surcharge[])shipmentSurcharges.toArray(new Surcharge[0]);
            r.setShipmentSurcharges(shipArray);
            for (int x= 0; x < shipArray.Length; x++) totalCharge += shipArray[x].getAmount();
            double weightBasedCharge= 0;
            int numPackages= packageRates.Length;
            bool weightBumped= false;
            int modifiedTotalWeight= totalWeight;
            int assignedWeight= 0;
            int weightPerPkg= 0;
            Discount earnedDiscount= null;
            try {
                // Integer average, so 95 lb over 4 packages is 23.
                weightPerPkg = (int)(totalWeight / numPackages);
                com.priravik.rate.ground.dao.MultiWeightDataComponent mwdc= new com.priravik.rate.ground.dao.MultiWeightDataComponent(helper);
                com.priravik.rate.ground.Entities.MultiWeightCollection mwc= mwdc.lookUpMultiWeight(accountNumber, grw.sli.getGroundServiceCode(), grw.originCC, this.calcRealZone(grw.request.getService(), grw.zone));
                MwtCalc mcc= this.calculateBestMultiweightRate(totalWeight, weightPerPkg, numPackages, mwc, grw, accountNumber, true);
                if (mcc == null) throw new RatingException(924, "Multiweight invalid for request.");
                modifiedTotalWeight = mcc.totalWeight;
                weightBasedCharge = mcc.rate;
                weightBumped = mcc.weightBumped;
                earnedDiscount = mcc.earnedDiscount;
            } catch (RatingException) {
                return null;
            }
            if (weightBasedCharge > 0) {
                double totalNetFreight= 0.0;
                java.util.ArrayList mwtDscList= new java.util.ArrayList();
                for (int i= 0; i < packageRates.Length; ++i) {
                    InternalPackageRate pr=(InternalPackageRate) packageRates[i];
                    Weight actWeight= pr.getBillingWeight();
                    bool isMetric= actWeight.getUnitOfMeasure().Equals("KGS");
                    int actualWeight= 0;
                    if (isMetric) actualWeight = (int)Conversions.kgToLbs(actWeight.getAmount()); else actualWeight = (int)actWeight.getAmount();
                    // Freight is shared by weight: packages of 10 and 30 lb on a 50.00 charge get
                    // 12.50 and 37.50. When the tier bumped the weight, each package's billing
                    // weight is scaled and truncated. 40 bumped to 50 gives 12 and 37, and the 1
                    // lb left over is added to the first package.
                    double pkgMultiplier= (double)actualWeight / (double)totalWeight;
                    if (weightBumped) {
                        actualWeight = (int)(modifiedTotalWeight * pkgMultiplier);
                        if (isMetric) actWeight.setAmount(Conversions.lbsToKg((double) actualWeight)); else actWeight.setAmount(actualWeight);
                    }
                    assignedWeight += actualWeight;
                    pr.setBillingWeight(actWeight);
                    // Rounded shares can miss the tier charge by a few cents; the difference goes
                    // to the first package's net freight below.
                    double pkgNetFreight= java.lang.Math.round((100D) * pkgMultiplier * weightBasedCharge)/100D;
                    pr.setNetFreight(pkgNetFreight);
                    pr.setBaseCharge(pkgNetFreight);
                    double pkgDisc= 0.0;
                    // The earned discount is shared out the same way and recorded per package; the
                    // tier rate already has it taken off.
                    if (earnedDiscount != null) {
                        logger.debug(transId, "discountAmount="+ earnedDiscount.getAmount());
                        pkgDisc = java.lang.Math.round((100D) * pkgMultiplier * earnedDiscount.getAmount())/100D;
                        logger.debug(transId, "pkgdiscountAmount="+ pkgDisc);
                        mwtDscList.add(new Discount(pkgDisc, earnedDiscount.getType(), earnedDiscount.getPercent()));
                        pr.setTotalFreightDiscount(pkgDisc);
                    } else pr.setTotalFreightDiscount(0);
                    pr.setDiscounts((Discount[])mwtDscList.toArray(new Discount[0]));
                    mwtDscList = new java.util.ArrayList();
                    totalNetFreight += pkgNetFreight;
                    pr.setNetCharge(this.calculateNetCharge(pr));
                }
                int mwtOverageDisc= modifiedTotalWeight - assignedWeight;
                double mwtCostOverage= weightBasedCharge - totalNetFreight;
                InternalPackageRate firstPkg=(InternalPackageRate) packageRates[0];
                firstPkg.setNetFreight(firstPkg.getNetFreight() + mwtCostOverage);
                firstPkg.setNetCharge(this.calculateNetCharge(firstPkg));
                Weight bw= firstPkg.getBillingWeight();
                // The weight remainder goes to the first package, in that package's own unit.
                if (bw.getUnitOfMeasure().Equals("KGS")) bw.setAmount(bw.getAmount() +Conversions.lbsToKg((double) mwtOverageDisc)); else bw.setAmount(bw.getAmount() + mwtOverageDisc);
                r.setPackageRates(packageRates);
                r.setTotalBillingWeight(new Weight((double)modifiedTotalWeight, "LBS"));
                r.setTotalDimWeight(new Weight(0, "LBS"));
                r.setRateZone(""+ grw.zone);
                // Fuel goes on after the package net charges are set and before the totals, as in
                // getDiscountRate.
                r.setFuelPercent(this.applyFuelSurcharge(accountNumber, grw.request.getShipDate(), grw.sli.getOperatingCompany(), packageRates));
                this.applyTotalShipmentRate(r, grw);
            } else return null;
            return r;
        }
        /// <summary>
        /// Picks the multiweight tier for totalWeight: the first row, in collection order, whose
        /// high weight covers it and whose low weight, or non-zero deficit weight, it reaches. If
        /// pricing bumps the weight past the tier's high weight, the search restarts at the bumped
        /// weight. With ground.mwt_reengineering, the next tier's first weight (high + 1) is also
        /// priced, once, and kept if cheaper, marked as bumped. Returns null when no tier matches.
        /// </summary>
        private MwtCalc calculateBestMultiweightRate(int totalWeight, int avgPkgweight, int totalPackages, com.priravik.rate.ground.Entities.MultiWeightCollection mwc, GroundRateWork grw, System.String accountNumber, bool checkNextTier) {
            MwtCalc result= null;
            int tierHighWeight= 0;
            java.util.Iterator mwIt= mwc.iterator();
            while (mwIt.hasNext()) {
                com.priravik.rate.ground.Entities.MultiWeight mw=(com.priravik.rate.ground.Entities.MultiWeight) mwIt.next();
                if (mw.getHighWeight() >= totalWeight) if (totalWeight >= mw.getDeficitWeight() && mw.getDeficitWeight() > 0 ||totalWeight >= mw.getLowWeight()) {
                    result = this.calculateMultiweightRate(totalWeight, avgPkgweight, totalPackages, mw, grw, accountNumber);
                    tierHighWeight = mw.getHighWeight();
                    if (result.totalWeight > mw.getHighWeight()) {
                        avgPkgweight = (int)(result.totalWeight / totalPackages);
                        result = this.calculateBestMultiweightRate(result.totalWeight, avgPkgweight, totalPackages, mwc, grw, accountNumber, true);
                        if (result != null) result.weightBumped = true;
                        return result;
                    }
                    break;
                }
            }
            if (result != null && com.priravik.rate.service.VersionController.isEnabled("ground.mwt_reengineering")) {
                if (checkNextTier) {
                    // Example: a 450 lb shipment in a 200 to 499 tier is also priced at 500 lb,
                    // and 500 is used when that rate is lower.
                    avgPkgweight = (int)((tierHighWeight + 1) / totalPackages);
                    MwtCalc nextTierResult= this.calculateBestMultiweightRate(tierHighWeight + 1, avgPkgweight, totalPackages, mwc, grw, accountNumber, false);
                    if (nextTierResult != null && nextTierResult.rate < result.rate) {
                        result = nextTierResult;
                        result.weightBumped = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Prices one tier. Below both the minimum ship weight and a non-zero deficit weight, the
        /// result keeps rate 0. Otherwise, weight is raised to the tier average × package count
        /// when the average is under the tier's average, then to the low weight. The rate is weight
        /// × net rate in hundredths, less any earned discount, and not below the minimum ship
        /// charge.
        /// </summary>
        private MwtCalc calculateMultiweightRate(int totalWeight, int avgPkgweight, int totalPackages, com.priravik.rate.ground.Entities.MultiWeight mw, GroundRateWork grw, System.String accountNumber) {
            MwtCalc result= new MwtCalc(this);
            result.totalWeight = totalWeight;
            int minTierChg= mw.getMinShipWeight();
            int minTierAvgWt= mw.getAvgPkgWeight();
            int deficitWeight= mw.getDeficitWeight();
            double rate= mw.getNetRate();
            double minShipCharge= mw.getMinShipCharge();
            int lowWeight= mw.getLowWeight();
            if (result.totalWeight >= minTierChg || result.totalWeight >= deficitWeight && deficitWeight > 0) {
                if (avgPkgweight < minTierAvgWt) {
                    result.totalWeight = minTierAvgWt * totalPackages;
                    result.weightBumped = true;
                }
                if (result.totalWeight < lowWeight) {
                    result.totalWeight = lowWeight;
                    result.weightBumped = true;
                }
                // Example: 500 lb at net rate 42 gives round(21000) / 100 = 210.00.
                result.rate = java.lang.Math.round(result.totalWeight * rate)/100D;
                result.earnedDiscount = this.calculateEarnedDiscount(grw, accountNumber, "M", result.rate);
                if (result.earnedDiscount != null) {
                    logger.debug(transId, "ED applied for Multi Piece : Type= "+ result.earnedDiscount.getType()+ " Percent= " + result.earnedDiscount.getPercent()+ " Amount= " + result.earnedDiscount.getAmount());
                    logger.debug(transId, "discountAmount="+ result.earnedDiscount.getAmount());
                    logger.debug(transId, "rate="+ result.rate);
                    logger.debug(transId, "discountAmount="+ result.earnedDiscount.getAmount());
                    result.rate -= result.earnedDiscount.getAmount();
                    logger.debug(transId, "rate after applying discount="+ result.rate);
                }
                logger.debug(transId, "minShipCharge="+ minShipCharge);
                // Under the minimum, the earned discount is trimmed by the shortfall through
                // adjustDiscounts before the rate is raised.
                if (result.rate < minShipCharge) {
                    if (result.earnedDiscount != null) {
                        java.util.ArrayList dscList= new java.util.ArrayList();
                        dscList.add(result.earnedDiscount);
                        dscList = this.adjustDiscounts(dscList, minShipCharge, result.rate);
                        result.earnedDiscount = (Discount)dscList.get(0);
                    }
                    result.rate = minShipCharge;
                }
            }
            return result;
        }
        /// <summary>
        /// Multiweight caps for non-CA origins. COD-class and signature-class surcharges are
        /// totalled across all packages, and the strongest type present picks the cap: cash over
        /// electronic over plain COD, and adult over direct over indirect signature. When a total
        /// exceeds its cap, each such surcharge becomes its cent share of the cap, with the last
        /// taking the leftover. Returns totalSurcharges reduced by the amounts removed.
        /// </summary>
        private double applyMwtCaps(PackageRate[] prl, com.priravik.rate.ground.Entities.SurchargeData es, double totalSurcharges, GroundRateWork grw) {
            const int codPlain= 1;
            const int codElectronic= 2;
            const int codCash= 3;
            const int sigIndirect= 1;
            const int sigDirect= 2;
            const int sigAdult= 3;
            if (!grw.request.getOrigin().getCountryCode().Equals("CA") && prl != null) {
                int codAppliedType= 0;
                double codPackageTotal= 0;
                int codPackageCount= 0;
                int adsAppliedType= 0;
                double adsPackageTotal= 0;
                int adsPackageCount= 0;
                for (int i= 0; i < prl.Length; i++) {
                    if (prl[i].getSurcharges() != null) for (int j= 0; j < prl[i].getSurcharges().Length; j++) {
                        Surcharge sur= prl[i].getSurcharges()[j];
                        SurchargeMap.SurchargeMapEntry sme= SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), sur.getCode());
                        if (sme != null) if (sme.capType.Equals("CASH_COD")) {
                            codAppliedType = codCash;
                            // Cash COD counts only its fixed part, the COD rate plus the cash
                            // minimum, not its full amount.
                            codPackageTotal += es.getCodRate() + es.getCashCodPctMin();
                            codPackageCount++;
                        } else if (sme.capType.Equals("CA_CASH_COD")) {
                            codAppliedType = codCash;
                            codPackageTotal += sur.getAmount();
                            codPackageCount++;
                        } else if (sme.capType.Equals("ECOD")) {
                            if (codAppliedType < codElectronic) codAppliedType = codElectronic;
                            codPackageTotal += sur.getAmount();
                            codPackageCount++;
                        } else if (sme.capType.Equals("COD")) {
                            if (codAppliedType < codPlain) codAppliedType = codPlain;
                            codPackageTotal += sur.getAmount();
                            codPackageCount++;
                        } else if (sme.capType.Equals("ADULT_SIG")) {
                            adsAppliedType = sigAdult;
                            adsPackageTotal += sur.getAmount();
                            adsPackageCount++;
                        } else if (sme.capType.Equals("DIRECT_SIG")) {
                            if (adsAppliedType < sigDirect) adsAppliedType = sigDirect;
                            adsPackageTotal += sur.getAmount();
                            adsPackageCount++;
                        } else if (sme.capType.Equals("INDIRECT_SIG")) {
                            if (adsAppliedType < sigIndirect) adsAppliedType = sigIndirect;
                            adsPackageTotal += sur.getAmount();
                            adsPackageCount++;
                        }
                    }
                }
                double codCapAmt= 0;
                if (codPackageCount > 0) switch (codAppliedType) {
                    case codCash:
                        codCapAmt = es.getCashCodCap();
                        break;
                    case codElectronic:
                        codCapAmt = es.getElectronicCodCap();
                        break;
                    case codPlain:
                        codCapAmt = es.getCodCap();
                        break;
                }
                double adsCapAmt= 0;
                if (adsPackageCount > 0) switch (adsAppliedType) {
                    case sigAdult:
                        adsCapAmt = es.getAdultSignatureCap();
                        break;
                    case sigDirect:
                        adsCapAmt = es.getDirectSignatureCap();
                        break;
                    case sigIndirect:
                        adsCapAmt = es.getIndirectSignatureCap();
                        break;
                }
                // Example: three COD charges of 5.00 against a 12.00 cap total 15.00, so each
                // becomes 4.00 and 3.00 comes off the total.
                if ((codPackageCount > 0) && (codPackageTotal > codCapAmt) || (adsPackageCount > 0) && (adsPackageTotal > adsCapAmt)) {
                    int codCounter= 0;
                    int adsCounter= 0;
                    for (int i= 0; i < prl.Length; i++) {
                        if (prl[i].getSurcharges() != null) for (int j= 0; j < prl[i].getSurcharges().Length; j++) {
                            double surchargeAmount= 0;
                            bool surchargeCapped= false;
                            SurchargeMap.SurchargeMapEntry sme= SurchargeMap.getSurchargeInfo(grw.originCC, grw.sli.getOperatingCompany(), prl[i].getSurcharges()[j].getCode());
                            if ((codPackageCount > 0) && (codPackageTotal > codCapAmt) && sme.capType.Equals("CASH_COD")) {
                                codCounter++;
                                surchargeAmount = this.calculateMwtPkgChargeUnderCap(codPackageCount, codCounter == codPackageCount, codCapAmt);
                                // Cash COD keeps its amount above the fixed part on top of its
                                // share of the cap.
                                surchargeAmount += prl[i].getSurcharges()[j].getAmount() - (es.getCodRate() + es.getCashCodPctMin());
                                surchargeCapped = true;
                            } else if ((codPackageCount > 0) && (codPackageTotal > codCapAmt) && (sme.capType.Equals("ECOD") || sme.capType.Equals("COD") || sme.capType.Equals("CA_CASH_COD"))) {
                                codCounter++;
                                surchargeAmount = this.calculateMwtPkgChargeUnderCap(codPackageCount, codCounter == codPackageCount, codCapAmt);
                                surchargeCapped = true;
                            } else if ((adsPackageCount > 0) && (adsPackageTotal > adsCapAmt) && (sme.capType.Equals("ADULT_SIG") || sme.capType.Equals("DIRECT_SIG") || sme.capType.Equals("INDIRECT_SIG"))) {
                                adsCounter++;
                                surchargeAmount = this.calculateMwtPkgChargeUnderCap(adsPackageCount, adsCounter == adsPackageCount, adsCapAmt);
                                surchargeCapped = true;
                            }
                            if (surchargeCapped) {
                                totalSurcharges -= prl[i].getSurcharges()[j].getAmount() - surchargeAmount;
                                prl[i].getSurcharges()[j].setAmount(surchargeAmount);
                            }
                        }
                    }
                }
            }
            return totalSurcharges;
        }
        /// <summary>
        /// Base charge plus every non-null surcharge amount, fuel included once it has been
        /// appended.
        /// </summary>
        private double calculateNetCharge(InternalPackageRate ipr) {
            Surcharge[] surcharges= ipr.getSurcharges();
            double surchargeAmount= 0;
            if (surcharges != null) {
                for (int i= 0; i < surcharges.Length; i++) if (surcharges[i] != null) surchargeAmount += surcharges[i].getAmount();
            }
            return ipr.getBaseCharge() + surchargeAmount;
        }
        /// <summary>
        /// True only for a non-blank number above zero, so 000000000 is not a valid account.
        /// </summary>
        private bool isValidAccountNumber(System.String accountNumber) {
            return accountNumber != null && accountNumber.Trim().Length > 0 &&java.lang.Long.parseLong(accountNumber) > 0L;
        }
        /// <summary>
        /// Reloads the fuel percent, list rate code and static tables once per local calendar day,
        /// or at once when force is set. The class-wide lock keeps engines from refreshing
        /// together. The stamp is written before loading, so a failed load is not retried until the
        /// next day or a forced call.
        /// </summary>
        private void checkForDataRefresh(bool force) {
            System.String now= (new java.text.SimpleDateFormat("yyyyMMdd")).format(java.util.Calendar.getInstance().getTime());
            lock (typeof(RateEngine)){
                if (force || !now.Equals(lastDataRefresh)) {
                    lastDataRefresh = now;
                    this.updateStaticFuelPct();
                    this.updateListRateCode();
                    this.updateStaticData();
                }
            }
        }
        /// <summary>
        /// Reads the static fuel percent, used when no discounted list fuel applies, from the first
        /// line of GroundFuel.txt in the data directory, e.g. "7.25". A missing or unreadable file
        /// keeps the percent in force.
        /// </summary>
        private void updateStaticFuelPct() {
            java.io.BufferedReader reader= null;
            try {
                reader = new java.io.BufferedReader(new java.io.FileReader(helper.getDataDirectory() + "/" + FUEL_PCT_FILENAME));
                fuelPct = Text.parseDouble(reader.readLine(), fuelPct);
                logger.debug(transId, "Got static ground fuel pct: " + fuelPct);
            } catch (java.io.IOException) {
                logger.warn(transId, "Static ground fuel pct could not be loaded, using " + fuelPct, 1012);
            } finally {
                try {
                    if (reader != null) reader.close();
                } catch (java.io.IOException) {
                }
            }
        }
        /// <summary>
        /// Reads the 000000000 US profile's rating table code. When there is no row or the lookup
        /// fails, it falls back to the current year as text; in both cases listRateTableCode is
        /// replaced.
        /// </summary>
        private void updateListRateCode() {
            logger.debug(transId, "Getting list rate table code.");
            try {
                GroundCustomerProfileDataComponent gcpdc= new GroundCustomerProfileDataComponent(helper);
                com.priravik.rate.ground.Entities.GroundCustomerProfileCollection gcpc= gcpdc.load("000000000", "US");
                if (gcpc != null && gcpc.size() > 0) {
                    listRateTableCode = ((com.priravik.rate.ground.Entities.GroundCustomerProfile)gcpc.get(0)).getRatingTableCode();
                    logger.debug(transId, "Got list rate table code from 000000000 record: '"+ listRateTableCode+ "'");
                    return;
                }
            } catch (RatingException) {
                logger.warn(transId, "List Rate table code could not be loaded and is set to defaults.", 1012);
            }
            java.util.Calendar cal= java.util.Calendar.getInstance();
            listRateTableCode = cal.get(java.util.Calendar.YEAR).ToString();
            logger.debug(transId, "Got list rate table code from current year: '"+ listRateTableCode+ "'");
        }
        /// <summary>
        /// Each table loads in its own try, so a failure keeps that table's previous contents and
        /// does not stop the others. Ground tax rows load only when ground.new.tax is on.
        /// </summary>
        private void updateStaticData() {
            if (com.priravik.rate.service.VersionController.isEnabled("ground.new.tax")) {
                try {
                    logger.debug(transId, "Loading static GroundTaxCollection...");
                    com.priravik.rate.ground.dao.GroundTaxDataComponent gtdc= new com.priravik.rate.ground.dao.GroundTaxDataComponent(helper);
                    groundTaxCollection = gtdc.load();
                } catch (RatingException e) {
                    logger.debug(e);
                    logger.warn(transId, "Ground tax percentages could not be loaded!", 1012);
                }
            }
            try {
                logger.debug(transId, "Loading static CanadianTaxCollection...");
                com.priravik.rate.ground.dao.CanadianTaxDataComponent ctdc= new CanadianTaxDataComponent(helper);
                canaTaxCollection = ctdc.load();
                java.util.Iterator taxIt= canaTaxCollection.iterator();
                while (taxIt.hasNext()) {
                    com.priravik.rate.ground.Entities.CanadianTax tax=(com.priravik.rate.ground.Entities.CanadianTax) taxIt.next();
                    // Only the "**" province rows set the HST, GST and QST percents; a type
                    // missing from them keeps its last value.
                    if (tax.getProvince().Equals("**")) if (tax.getTaxType().Equals("HST")) HST_PCT = tax.getTaxPercent(); else if (tax.getTaxType().Equals("GST")) GST_PCT = tax.getTaxPercent(); else if (tax.getTaxType().Equals("QST")) QST_PCT = tax.getTaxPercent();
                }
            } catch (RatingException) {
                logger.warn(transId, "Canadian tax percentages could not be loaded and are set to defaults.", 1012);
            }
            try {
                logger.debug(transId, "Loading static ServiceLevelInfoCollection...");
                com.priravik.rate.ground.dao.ServiceLevelInfoDataComponent sldc= new ServiceLevelInfoDataComponent(helper);
                sliCollection = sldc.load();
            } catch (RatingException) {
                logger.warn(transId, "ServiceLevelInfo could not be loaded", 1013);
            }
            try {
                logger.debug(transId, "Loading static CountryStateZipCollection...");
                com.priravik.rate.ground.dao.CountryStateZipDataComponent czdc= new CountryStateZipDataComponent(helper);
                cszCollection = czdc.load();
            } catch (RatingException) {
                logger.warn(transId, "CountryStateZip could not be loaded", 1014);
            }
        }
        /// <summary>
        /// True when any special service ends in CT or CTR; null arrays and null entries are
        /// skipped.
        /// </summary>
        private bool checkCallTag(UserPackage[] up) {
            System.String[] specialServices= null;
            if (up != null) {
                for (int i= 0; i < up.Length; i++) {
                    specialServices = up[i].getSpecialServices();
                    if (specialServices != null) for (int j= 0; j < specialServices.Length; j++) {
                        System.String specSvc= specialServices[j];
                        if (specSvc != null) {
                            if (specSvc.EndsWith("CT")) return true;
                            if (specSvc.EndsWith("CTR")) return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Domestic zone from numeric zip3 prefixes. When both ends start with 967 or 968,
        /// five-digit prefixes are used instead. No row gives error 905.
        /// </summary>
        private System.String getDomesticZone(RateRequest request) {
            ZipToZoneDataComponent zdc= new ZipToZoneDataComponent(helper);
            int origZip3= Text.parseInt(request.getOrigin().getPostalCode().Substring(0, 3));
            int destZip3= Text.parseInt(request.getDestination().getPostalCode().Substring(0, 3));
            if (origZip3 == 967 || origZip3 == 968) if (destZip3 == 967 || destZip3 == 968) {
                origZip3 = Text.parseInt(request.getOrigin().getPostalCode().Substring(0, 5));
                destZip3 = Text.parseInt(request.getDestination().getPostalCode().Substring(0, 5));
            }
            com.priravik.rate.ground.Entities.ZipToZoneCollection z2zc= zdc.lookUpDomZone(origZip3, destZip3);
            if (z2zc.size() > 0) return ((com.priravik.rate.ground.Entities.ZipToZone)z2zc.get(0)).getZone().ToString();
            throw new RatingException(905, "Cannot ship from this origin zip/postal code to this destination zip/postal code.");
        }
        /// <summary>
        /// Zone row, with its CA surcharge code, for any lane other than US to US. CA prefixes go
        /// through convertCaZip and others parse as integers; error 905 when no row is found.
        /// </summary>
        private com.priravik.rate.ground.Entities.InternationalZipToZone getInternationalZone(RateRequest request) {
            InternationalZipToZoneDataComponent iztzdc= new InternationalZipToZoneDataComponent(helper);
            int origZip3= 0;
            int destZip3= 0;
            System.String origCountry= request.getOrigin().getCountryCode();
            System.String destCountry= request.getDestination().getCountryCode();
            if (origCountry.Equals("CA")) origZip3 = convertCaZip(request.getOrigin().getPostalCode().Substring(0, 3)); else origZip3 = Text.parseInt(request.getOrigin().getPostalCode().Substring(0, 3));
            if (destCountry.Equals("CA")) destZip3 = convertCaZip(request.getDestination().getPostalCode().Substring(0, 3)); else destZip3 = Text.parseInt(request.getDestination().getPostalCode().Substring(0, 3));
            com.priravik.rate.ground.Entities.InternationalZipToZoneCollection iztzc= iztzdc.lookUpIntlZone(origCountry, destCountry, origZip3, destZip3);
            if (iztzc.size() > 0) return (com.priravik.rate.ground.Entities.InternationalZipToZone)iztzc.get(0);
            throw new RatingException(905, "Could not find zone");
        }
        /// <summary> Dimmable where the account's profile bills by dim weight (a flag other than O)
        /// with a divisor for the lane other than 0 and 999, as getWeightedPackage applies it.
        /// </summary>
        public override bool getIsServiceDimmable(RateRequest request) {
            System.String orig= request.getOrigin().getCountryCode(), dest= request.getDestination().getCountryCode();
            // Operating company "" selects the plain extra-service code; only the dim fields at
            // indexes 2 to 4 are read.
            System.String[] codes= this.getRateAndExtraServiceCodes(request.getShipperAccountNumber(), orig, "");
            int divisor= java.lang.Integer.parseInt(orig.Equals(dest) || (orig.Equals("US") && dest.Equals("PR")) ? codes[2] : codes[3]);
            return !"O".Equals(codes[4]) && divisor > 0 && divisor != 999;
        }
        /// <summary>
        /// US to US uses the domestic zip table; every other lane uses the international one.
        /// </summary>
        public override System.String getZone(RateRequest request) {
            if (request.getOrigin().getCountryCode().Equals("US")&&request.getDestination().getCountryCode().Equals("US")) return this.getDomesticZone(request);
            return this.getInternationalZone(request).getZone().ToString();
        }
        private int getCaRuralSurchargeCode(RateRequest request) {
            com.priravik.rate.ground.Entities.InternationalZipToZone izz= this.getInternationalZone(request);
            return izz.getSurchargeCode();
        }
        private com.priravik.rate.ground.Entities.ServiceLevelInfo lookUpServiceLevel(System.String originCountry, System.String destCountry, System.String serviceCode) {
            return this.lookUpServiceLevel(originCountry, destCountry, serviceCode, "");
        }
        /// <summary>
        /// Strips the first two characters of the service code and returns the first row for the
        /// lane whose code ends with the rest plus the variation, so "ABCD" with "TD" matches codes
        /// ending in "CDTD". A missing collection forces one reload; error 905 when nothing
        /// matches.
        /// </summary>
        private com.priravik.rate.ground.Entities.ServiceLevelInfo lookUpServiceLevel(System.String originCountry, System.String destCountry, System.String serviceCode, System.String serviceVariation) {
            System.String requestCode= serviceCode.Substring(2);
            System.String debugMsg= "lookUpServiceLevel: input = "+ originCountry+ destCountry+ serviceCode+ serviceVariation;
            if (sliCollection == null) {
                this.checkForDataRefresh(true);
                if (sliCollection == null) {
                    logger.debug(transId, debugMsg);
                    throw new RatingException(905, "Could not determine service level");
                }
            }
            java.util.Iterator lookup= sliCollection.iterator();
            while (lookup.hasNext()) {
                com.priravik.rate.ground.Entities.ServiceLevelInfo sli=(com.priravik.rate.ground.Entities.ServiceLevelInfo) lookup.next();
                if (sli.getOriginCountry().Equals(originCountry)&& sli.getDestCountry().Equals(destCountry)&& sli.getServiceCode().EndsWith(requestCode+serviceVariation)) {
                    logger.debug(transId, debugMsg+": Ground Service Code = "+ sli.getGroundServiceCode());
                    return sli;
                }
            }
            logger.debug(transId, debugMsg);
            throw new RatingException(905, "Could not determine service level");
        }
        /// <summary>
        /// Returns the state code of the first range row for the country that contains the postal
        /// code by ordinal string comparison; "12345" lies between "12000" and "12999". Returns two
        /// spaces when none matches. Needs cszCollection loaded; getRate calls
        /// getEffectiveCountryCodes first, and that forces a reload when the table is missing.
        /// </summary>
        private System.String getStateCode(System.String countryCode, System.String postalCode) {
            com.priravik.rate.ground.Entities.CountryStateZip csz= null;
            java.util.Iterator cszIt= cszCollection.iterator();
            while (cszIt.hasNext()) {
                csz = (com.priravik.rate.ground.Entities.CountryStateZip)cszIt.next();
                if (csz.getCountryCode().Equals(countryCode) &&System.String.CompareOrdinal(postalCode, csz.getFromZip())>= 0 &&System.String.CompareOrdinal(postalCode, csz.getToZip())<= 0) return csz.getStateCode();
            }
            return "  ";
        }
        /// <summary>
        /// Same range match as getStateCode, but returns each end's effective country code. A
        /// forced reload is tried once when the table is missing, and error 905 names the end that
        /// did not match.
        /// </summary>
        private System.String[] getEffectiveCountryCodes(System.String origCC, System.String destCC, System.String origZip, System.String destZip) {
            com.priravik.rate.ground.Entities.CountryStateZip csz= null;
            System.String[] cc= new System.String[2];
            if (cszCollection == null) this.checkForDataRefresh(true);
            if (cszCollection != null) {
                java.util.Iterator cszIt= cszCollection.iterator();
                while (cszIt.hasNext()) {
                    csz = (com.priravik.rate.ground.Entities.CountryStateZip)cszIt.next();
                    if (csz.getCountryCode().Equals(origCC) &&System.String.CompareOrdinal(origZip, csz.getFromZip())>= 0 &&System.String.CompareOrdinal(origZip, csz.getToZip())<= 0) {
                        cc[0] = csz.getEffectiveCountryCode();
                        break;
                    }
                }
                cszIt = cszCollection.iterator();
                while (cszIt.hasNext()) {
                    csz = (com.priravik.rate.ground.Entities.CountryStateZip)cszIt.next();
                    if (csz.getCountryCode().Equals(destCC) &&System.String.CompareOrdinal(destZip, csz.getFromZip())>= 0 &&System.String.CompareOrdinal(destZip, csz.getToZip())<= 0) {
                        cc[1] = csz.getEffectiveCountryCode();
                        break;
                    }
                }
            }
            if (cc[0] == null) throw new RatingException(905, "Could not get effective origin country code");
            if (cc[1] == null) throw new RatingException(905, "Could not get effective destination country code");
            return cc;
        }
        /// <summary>
        /// Meter FUEL only reloads the static fuel percent. Otherwise account "*" promotes staged
        /// files in every subdirectory of the data directory, treating each directory name as an
        /// account, and a missing data directory gives error 927. Always returns 0.
        /// </summary>
        public override int implementRates(System.String meter, System.String account, System.Object dataAccessHelper) {
            if (meter != null && System.String.Equals(meter, "FUEL", System.StringComparison.OrdinalIgnoreCase)) {
                this.updateStaticFuelPct();
                return 0;
            }
            DataAccessHelper dah= (DataAccessHelper)dataAccessHelper;
            if (account.Equals("*")) {
                System.String dataDir= dah.getDataDirectory();
                java.io.File file= new java.io.File(dataDir);
                if (!file.isDirectory()) throw new RatingException(927, "Could not import data." + ": directory '" + dataDir + "' does not exist.");
                java.io.File[] contents= file.listFiles();
                for (int i= 0; i < contents.Length; ++i) if (contents[i].isDirectory()) this.implementRates(contents[i].getName(), dah);
            } else this.implementRates(account, dah);
            return 0;
        }
        /// <summary>
        /// Promotes staged ".txt.new" and ".txt.bin.new" files in the account's directory, creating
        /// it if absent. Each file is renamed to its name without the last four characters, so
        /// "base.txt.new" becomes "base.txt", after any existing file of that name is deleted.
        /// Cache entries for each promoted file are then dropped.
        /// </summary>
        private void implementRates(System.String account, DataAccessHelper dah) {
            System.String[] extensions= {
                ".txt.new",
                ".txt.bin.new"
            }
            ;
            logger.debug("ground implement rates: account number '"+ account+ "'.");
            System.String dataDir= dah.getDataDirectory() + "/" + account + "/";
            java.io.File dataDirFile= new java.io.File(dataDir);
            if (!dataDirFile.isDirectory()) dataDirFile.mkdirs();
            for (int j= 0; j < extensions.Length; j++) {
                java.io.File[] inDat= dataDirFile.listFiles((java.io.FilenameFilter)new RateEngine.GroundFileFilter(extensions[j]));
                logger.debug(inDat.Length+ " file(s) to update.");
                for (int i= 0; i < inDat.Length; i++) {
                    System.String fName= inDat[i].getName();
                    System.String shortFileName= fName.Substring(0, fName.Length - 4);
                    java.io.File outDat= new java.io.File(dataDirFile, shortFileName);
                    logger.debug("\tstat file '" + outDat.getAbsolutePath()+ "'");
                    if (outDat.exists()) {
                        logger.debug("\tdelete '" + outDat.getAbsolutePath()+ "'");
                        outDat.delete();
                    }
                    logger.debug("\trename '" + inDat[i].getAbsolutePath()+ "' to '" + outDat.getAbsolutePath()+ "'");
                    inDat[i].renameTo(outDat);
                    java.lang.StringBuffer sb= new java.lang.StringBuffer(outDat.getAbsolutePath());
                    // Builds the cache key from the path: backslashes become '/', any drive prefix
                    // up to ':' is removed, and the path is cut at the first '.'. For example,
                    // C:\data\0\base.txt becomes /data/0/base. The readers' keys keep the drive, so
                    // every key that holds this one is removed.
                    for (int k= 0; k < sb.length(); k++) {
                        char c= sb.charAt(k);
                        if (c == '\\') sb.setCharAt(k, '/'); else if (c == '.') {
                            sb.delete(k, sb.length());
                            break;
                        } else if (c == ':') {
                            sb.delete(0, k+1);
                            k = -1;
                        }
                    }
                    System.String fixedUpPath= sb.ToString();
                    logger.debug("removing '"+fixedUpPath+ "' from ground cache.");
                    dah.getCache().removeMultiple(fixedUpPath);
                }
            }
        }
        /// <summary>
        /// Imports one meter file through ImportMeter. File types 080, 082, 120 and 122 promote the
        /// account's own files and drop every "/ground/" cache key. Any other type promotes the
        /// 000000000 and shared directories and drops their keys. The forced refresh then reloads
        /// static data from the new files, and the header is marked with status 1.
        /// </summary>
        public virtual DllHeader implementRates(System.String meter, System.String account, System.String date, char type, System.String dllComponentFilename) {
            DllHeader header= null;
            com.priravik.rate.service.ImportMeter importer= new com.priravik.rate.service.ImportMeter(type, helper.getDataDirectory(), helper.getCache());
            header = importer.importMeter(meter, account, date, type, dllComponentFilename);
            if (header.getFileType().Equals("080")|| header.getFileType().Equals("082")|| header.getFileType().Equals("120")|| header.getFileType().Equals("122")) {
                this.implementRates(account, helper);
                helper.getCache().removeMultiple("/ground/");
            } else {
                this.implementRates("000000000", helper);
                this.implementRates("shared", helper);
                helper.getCache().removeMultiple("/ground/" + "000000000"+ "/");
                helper.getCache().removeMultiple("/ground/" + "shared"+ "/");
            }
            this.checkForDataRefresh(true);
            header.setStatus(1);
            return header;
        }
        /// <summary>
        /// Accepts file names ending with the pattern; implementRates uses it to find staged files.
        /// </summary>
        public class GroundFileFilter: java.io.FilenameFilter
        {
            public GroundFileFilter(System.String pattern)
            {
                this.pattern=pattern;
            }
            
            public virtual bool accept(java.io.File dir, System.String name)
            {
                if (name.EndsWith(pattern))
                {
                    return true;
                }
                return false;
            }
            public System.String pattern="";
        }
        /// <summary> Returns true if multiweight is enabled for ground on the specified account number.  Returns false if it is disabled.
        /// </summary>
        public virtual bool getMultiWeightEnabled(DataAccessHelper helper, System.String accountNumber)
        {
            MultiWeightEnabledDataComponent multiWeightEnabledRecordComponent= new MultiWeightEnabledDataComponent(helper);
            com.priravik.rate.ground.Entities.MultiWeightEnabledCollection multiWeightEnabledRecords= multiWeightEnabledRecordComponent.lookUpMultiWeightEnabled(accountNumber);
            // Any row for the account counts as enabled.
            if (multiWeightEnabledRecords.size() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>This routine adjusts the zone returned by multiweight to be consistent with the zone used by the rate tables
        /// </summary>
        private int calcRealZone(System.String serviceType, int zoneNum)
        {
            // Example: FXGR zone 5 becomes 205, and unlisted services keep the zone as it is.
            if ("FXH".Equals(serviceType))
            {
                return zoneNum + 900;
            }
            else if ("FXGR".Equals(serviceType))
            {
                return zoneNum + 200;
            }
            else if ("FXHR".Equals(serviceType))
            {
                return zoneNum + 400;
            }
            else
            {
                return zoneNum;
            }
        }
        
        /// <summary>
        /// Truncates both operands to p decimals with toImpliedDecimal, then multiplies them as
        /// integers.
        /// </summary>
        public static double impMult(double a, double b, int p)
        {
            return impMult(toImpliedDecimal(a, p), toImpliedDecimal(b, p), p);
        }
        /// <summary>
        /// The product has 2p implied decimals. Adding 5 × 10^(p-1) rounds half up at p decimals,
        /// and the string slice keeps p of them. With p 2, 1234 × 2000 = 2468000, plus 50 is
        /// 2468050, read as 246.80. Products with fewer than 2p digits are first padded with
        /// leading zeros.
        /// </summary>
        public static double impMult(long a, long b, int p)
        {
            long res= a * b;
            res += 5 * pt[p - 1];
            System.String s = System.Convert.ToString(res);
            int l = s.Length;
            if (l < p * 2)
            {
                for (int i = 0; i < p * 2; i++)
                {
                    s = "0" + s;
                    l++;
                }
            }
            
            System.String x =
                    s.Substring(0, l - p*2) + "." + s.Substring(l - p*2, p);
            
            double d = Text.parseDouble(x);
            return d;
        }
        /// <summary>
        /// Truncates d to p decimals as a long, working on text: zeros are appended to its string
        /// form, the point is removed and the digits are cut at p decimals. With p 2, 12.345 gives
        /// 1234 and -2.47 gives -247.
        /// </summary>
        public static long toImpliedDecimal(double d, int p)
        {
            System.String s = java.lang.Double.toString(d) + ("00000000000000000000");
            int i = s.IndexOf('.');
            
            System.String impliedDecimalText
                    = (i == -1) ?
                      ((long)d) + "00" : (s.Substring(0, i) + s.Substring(i + (p - 1))).Substring(0, i + p);
            
            long value = Text.parseLong(impliedDecimalText);
            return value;
        }
        /// <summary>
        /// Divides with p + 1 implied decimals, adds 5 to round the last one, then slices the text
        /// to p decimals. With p 2, 850 / 100 is 85000 × 1000 / 10000 = 8500, plus 5 is 8505, read
        /// as 8.50.
        /// </summary>
        public static double impDiv(double qa, double qb, int p)
        {
            long Ia = toImpliedDecimal(qa, p);
            long Ib = toImpliedDecimal(qb, p);
            Ia *= pt[p + 1];
            long Val = Ia / Ib + 5L;
            System.String s = System.Convert.ToString(Val);
            int l = s.Length;
            
            System.String x = s.Substring(0, 1 + (l -p*2))
                              + "." + s.Substring(1 + l - p*2, p);
            
            double d = Text.parseDouble(x);
            return d;
        }
        /// <summary>
        /// Places the point p digits from the right, first padding short values with leading zeros:
        /// with p 2, 987 is 9.87 and 5 becomes the text ".05".
        /// </summary>
        public static double fromImpliedDecimal(long a, int p)
        {
            System.String s = System.Convert.ToString(a);
            int l = s.Length;
            for (int i = l; i<p; i++)
            {
                s = "0" + s;
                l++;
            }
            System.String x = s.Substring(0, l - p) + "." + s.Substring(l - p);
            double d = Text.parseDouble(x);
            return d;
        }
        /// <summary>
        /// Exact addition at p decimals after truncating each operand: 12.34 plus -2.47 is 1234 -
        /// 247 = 987, or 9.87.
        /// </summary>
        public static double impAdd(double a, double b, int p)
        {
            long Ia = toImpliedDecimal(a, p);
            long Ib = toImpliedDecimal(b, p);
            long Ir = Ia + Ib;
            return fromImpliedDecimal(Ir, p);
        }
        /// <summary>
        /// Earned or grace discount on the given freight, or null when the offline.earned.discount
        /// flag is off or no period applies. The record is looked up once per pass and cached on
        /// grw, and failures set skipEd. Dates compare as yyyyMMdd strings. Grace applies when the
        /// ship date lies within its start and end dates; otherwise earned applies from a non-zero
        /// start date.
        /// </summary>
        private Discount calculateEarnedDiscount(GroundRateWork grw, System.String accountNumber, System.String discountCd, double freight) {
            Discount discount= null;
            System.String discountType= "";
            double gracePercent= 0.0;
            double earnedPercent= 0.0;
            System.String shipDate= grw.request.getShipDate();
            if (shipDate == null || shipDate.Equals("")) shipDate = (new java.text.SimpleDateFormat("yyyyMMdd")).format(java.util.Calendar.getInstance().getTime());
            System.String graceStartDate= "00000000";
            System.String graceEndDate= "00000000";
            System.String earnedStartDate= "00000000";
            double flatAmount= 0.0;
            if (!com.priravik.rate.service.VersionController.isEnabled("offline.earned.discount")) return null;
            try {
                com.priravik.rate.ground.Entities.EarnedDiscount ed= grw.ed;
                if (grw.ed == null && !grw.skipEd) {
                    logger.debug(transId, "doing ED lookup for discountCD = "+ discountCd);
                    com.priravik.rate.ground.dao.EarnedDiscountDataComponent eddc= new com.priravik.rate.ground.dao.EarnedDiscountDataComponent(helper);
                    com.priravik.rate.ground.Entities.EarnedDiscountCollection edc= eddc.lookUpEarnedDiscount(accountNumber, discountCd, grw.sli.getGroundServiceCode());
                    if (edc.size() > 0) {
                        ed = (com.priravik.rate.ground.Entities.EarnedDiscount)edc.get(0);
                        grw.ed = ed;
                    } else grw.skipEd = true;
                }
                if (ed != null) {
                    gracePercent = ed.getGraceDiscountPercent();
                    earnedPercent = ed.getEarnedDiscountPercent();
                    graceStartDate = ed.getGraceDiscountStartDate();
                    graceEndDate = ed.getGraceDiscountEndDate();
                    earnedStartDate = ed.getEarnedDiscountStartDate();
                    if (System.String.Equals(grw.originCC, "US", System.StringComparison.OrdinalIgnoreCase)) flatAmount = ed.getUsdDiscountAmount(); else if (System.String.Equals(grw.originCC, "CA", System.StringComparison.OrdinalIgnoreCase)) flatAmount = ed.getCadDiscountAmount();
                }
            } catch (RatingException) {
                grw.skipEd = true;
            }
            // With no record, every date stays 00000000, so neither period applies.
            if (System.String.CompareOrdinal(graceStartDate, shipDate) <= 0 && System.String.CompareOrdinal(graceEndDate, shipDate) >= 0) discountType = "GRACE"; else if (System.String.CompareOrdinal(earnedStartDate, shipDate) <= 0 && !System.String.Equals(earnedStartDate, "00000000", System.StringComparison.OrdinalIgnoreCase)) discountType = "EARNED";
            double discountAmount= 0.0;
            double discountPercent= 0.0;
            // Percent discounts are rounded to cents like the base discount. EARNED with no
            // percent falls back to the flat amount for the origin's currency. For multiweight
            // (M), that is taken as freight × flat / 100, rounded, so 210.00 with 5 gives 10.50.
            if (discountType.Equals("GRACE")) {
                discountAmount = RateEngine.impMult(freight, gracePercent, 2);
                discountAmount = RateEngine.impMult(discountAmount, 0.01, 2);
                discountPercent = gracePercent;
            } else if (discountType.Equals("EARNED")) if (earnedPercent > 0) {
                discountAmount = RateEngine.impMult(freight, earnedPercent, 2);
                discountAmount = RateEngine.impMult(discountAmount, 0.01, 2);
                discountPercent = earnedPercent;
            } else if (flatAmount > 0) {
                discountAmount = flatAmount;
                if (discountCd.Equals("M")) discountAmount = java.lang.Math.round(freight * flatAmount)/100D;
            }
            // A discount object is returned whenever a period applies, even when its amount is 0.
            if (!discountType.Equals("")) discount = new Discount(discountAmount, discountType, discountPercent);
            return discount;
        }
        /// <summary>
        /// Trims discounts so net freight reaches minCharge, in order: the first EARNED or GRACE
        /// entry, then the first MATRIX, then the first BASE. Each absorbs as much of the shortfall
        /// as its amount allows and returns once the shortfall is covered; otherwise it is zeroed
        /// and the rest passes on. With minimum 8.00 and net 6.50, an ED of 2.00 at 10 percent
        /// becomes 0.50 at 2.5 percent. A shortfall of zero or less changes nothing; entries change
        /// in place.
        /// </summary>
        private java.util.ArrayList adjustDiscounts(java.util.ArrayList discounts, double minCharge, double netFreight) {
            double shortfall= minCharge - netFreight;
            double newPercent= 0.0;
            if (shortfall > 0) {
                for (int i= 0; i <= discounts.size() - 1; i++) {
                    Discount dsc= (Discount)discounts.get(i);
                    if (System.String.Equals(dsc.getType(), "EARNED", System.StringComparison.OrdinalIgnoreCase) || System.String.Equals(dsc.getType(), "GRACE", System.StringComparison.OrdinalIgnoreCase)) {
                        if (shortfall <= dsc.getAmount()) {
                            logger.debug(transId, "ED old amt="+ dsc.getAmount()+ "%=" + dsc.getPercent());
                            if (dsc.getPercent() > 0) {
                                newPercent = (dsc.getAmount() - shortfall) * dsc.getPercent() / dsc.getAmount();
                                dsc.setPercent(newPercent);
                            }
                            dsc.setAmount(dsc.getAmount() - shortfall);
                            logger.debug(transId, "new adjusted amt="+ dsc.getAmount()+ "%=" + dsc.getPercent());
                            return discounts;
                        }
                        shortfall -= dsc.getAmount();
                        dsc.setAmount(0);
                        dsc.setPercent(0);
                        break;
                    }
                }
            }
            if (shortfall > 0) {
                for (int i= 0; i <= discounts.size() - 1; i++) {
                    Discount dsc= (Discount)discounts.get(i);
                    if (System.String.Equals(dsc.getType(), "MATRIX", System.StringComparison.OrdinalIgnoreCase)) {
                        if (shortfall <= dsc.getAmount()) {
                            logger.debug(transId, "mat-old amt="+ dsc.getAmount()+ "%=" + dsc.getPercent());
                            dsc.setAmount(dsc.getAmount() - shortfall);
                            logger.debug(transId, "mat-new amt="+ dsc.getAmount()+ "%=" + dsc.getPercent());
                            return discounts;
                        }
                        shortfall -= dsc.getAmount();
                        dsc.setAmount(0);
                        break;
                    }
                }
            }
            if (shortfall > 0) {
                for (int i= 0; i <= discounts.size() - 1; i++) {
                    Discount dsc= (Discount)discounts.get(i);
                    if (System.String.Equals(dsc.getType(), "BASE", System.StringComparison.OrdinalIgnoreCase)) {
                        if (shortfall <= dsc.getAmount()) {
                            logger.debug(transId, "bas-old amt="+ dsc.getAmount()+ "%=" + dsc.getPercent());
                            dsc.setAmount(dsc.getAmount() - shortfall);
                            logger.debug(transId, "bas-new amt="+ dsc.getAmount()+ "%=" + dsc.getPercent());
                            return discounts;
                        }
                        shortfall -= dsc.getAmount();
                        dsc.setAmount(0);
                        logger.debug(transId, "Discount amt not adjusted="+ shortfall);
                        break;
                    }
                }
            }
            return discounts;
        }
        /// <summary>
        /// True when any package's special service parses to 5000, which selects the TD service
        /// variation in getRate.
        /// </summary>
        private bool requestIsTDCA(RateRequest req) {
            for (int i= 0; i < req.getUserPackages().Length; i++) {
                System.String[] specialServices= req.getUserPackages()[i].getSpecialServices();
                if (specialServices == null) continue;
                for (int j= 0; j < specialServices.Length; j++) if (Text.parseInt(specialServices[j]) == 5000) return true;
            }
            return false;
        }
        /// <summary>
        /// CEF is off when EIG is disabled, when the request is pre-EIG, when the NRI shipper flag
        /// is D or d, or when any package lists BSO in any case; otherwise it is on.
        /// </summary>
        private bool checkCef(RateRequest request) {
            bool calcCef= true;
            if (eigDisabled) calcCef = false; else if (request.getPreEIG()) calcCef = false; else if (request.getNriShipper() == 'D' || request.getNriShipper() == 'd') calcCef = false; else if (request.getUserPackages() != null) {
                for (int i= 0; i < request.getUserPackages().Length; i++) {
                    if (request.getUserPackages()[i].getSpecialServices() != null) {
                        for (int j= 0; j < request.getUserPackages()[i].getSpecialServices().Length; j++) if (System.String.Equals(request.getUserPackages()[i].getSpecialServices()[j], "BSO", System.StringComparison.OrdinalIgnoreCase)) {
                            calcCef = false;
                            break;
                        }
                    }
                    if (!calcCef) {
                        break;
                    }
                }
            }
            return calcCef;
        }
        
        /// <summary>
        /// Outcome of pricing one tier: the weight billed, which may be bumped above the real
        /// total; the rate after earned discount and minimum; the discount itself; and whether the
        /// weight was bumped, which tells getMultiWeightRate to rescale package weights.
        /// </summary>
        public class MwtCalc
        {
            public MwtCalc(RateEngine container)
            {
                InitBlock(container);
            }
            private void  InitBlock(RateEngine container)
            {
                this.container=container;
            }
            private RateEngine container;
            public int totalWeight= 0;
            public bool weightBumped= false;
            public Discount earnedDiscount= null;
            public double rate= 0.0;
        }
    }
}
