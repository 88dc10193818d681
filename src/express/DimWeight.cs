/*
 * Works out the dimensional weight of a package. The divisor comes from the zone segment table
 * when there is one, and otherwise from the customer table. Which divisor applies depends on the
 * route (US domestic with a Puerto Rico case, international, or intra-Canada), the service type,
 * and whether the volume is at most one cubic foot. A caller builds the object from two locations
 * and the tables, can set the rate scale weight unit, and calls calcDimWeight. It then reads the
 * getters, because every result is kept in fields. main runs the same steps from command-line
 * arguments.
 */
using System;

namespace com.priravik.rate.express {
        public class DimWeight {
        /// <summary>
        /// These three route codes are what getTransType returns and what getDimDivisor switches
        /// on.
        /// </summary>
        private const int DOMESTIC = 0;
        private const int INTERNATIONAL = 1;
        private const int INTRACANADA = 2;
        /// <summary>
        /// 12 × 12 × 12 cubic inches. calcDimWeight uses the literal 1728 for the same threshold.
        /// </summary>
        private const int CUBIC_FOOT = 1728;
        /// <summary>
        /// Used with a division by 100 and then by lbRound's division by 10, which gives cubic
        /// centimetres × 0.061 as cubic inches.
        /// </summary>
        private const int CUBIC_CMTOIN_FACTOR = 61;
        public com.priravik.rate.express.Entities.Customer customerTable;
        public com.priravik.rate.express.Entities.ZoneSegment zoneSegmentTable;
        public bool usOutBound;
        public com.priravik.rate.Location origin;
        public com.priravik.rate.Location destination;
        /// <summary>
        /// The divisor for packages of at most one cubic foot. Zero means no dim weight for those
        /// packages.
        /// </summary>
        public long lesserDivisor;
        /// <summary>
        /// The divisor for packages larger than one cubic foot. Zero means no dim weight for those
        /// packages.
        /// </summary>
        public long greaterDivisor;
        /// <summary>
        /// Kept in tenths of the package's weight unit, so 12.3 is stored as 123.
        /// </summary>
        public long dimWeight;
        public long dimDivisor;
        public bool dimWeightUsed;
        /// <summary>
        /// The first letter of the unit the rate scale uses. The default 'L' means a kilogram
        /// result is converted to pounds.
        /// </summary>
        public char rateScaleWeightType;
        /// <summary>
        /// Set only when a nonzero divisor applies. It then holds the converted and rounded weight.
        /// </summary>
        private com.priravik.rate.Weight realDimWeight;
        public long displayedDimWeight;
        public string displayedDimWeightUOM;
        /// <summary>
        /// Set on each calcDimWeight call. For intra-Canada routes it drops the lesser divisor to
        /// zero.
        /// </summary>
        public bool mps;
        /// <summary>
        /// US to US gives 0 and CA to CA gives 2. Every other pair gives 1, including US to CA, CA
        /// to US and any route without a US or CA origin.
        /// </summary>
        private int getTransType() {
            if (origin.getCountryCode().Equals("US")) {
                if (destination.getCountryCode().Equals("US")) return 0;
            } else if (origin.getCountryCode().Equals("CA") && destination.getCountryCode().Equals("CA")) return 2;
            return 1;
        }
        
        
        /// <summary>
        /// A non-null zone segment table makes divisor lookups for US-origin routes use that table
        /// before the customer table.
        /// </summary>
        public DimWeight(com.priravik.rate.Location origin, com.priravik.rate.Location destination, com.priravik.rate.express.Entities.Customer customerTable, com.priravik.rate.express.Entities.ZoneSegment zoneSegmentTable) : base() {
            {
                this.customerTable = null;
                this.zoneSegmentTable = null;
                usOutBound = false;
                this.origin = null;
                this.destination = null;
                lesserDivisor = 0L;
                greaterDivisor = 0L;
                dimWeight = 0L;
                dimDivisor = 0L;
                dimWeightUsed = false;
                rateScaleWeightType = 'L';
                realDimWeight = null;
                displayedDimWeight = 0L;
                displayedDimWeightUOM = "";
                mps = false;
                this.customerTable = customerTable;
                this.zoneSegmentTable = zoneSegmentTable;
                this.origin = origin;
                this.destination = destination;
                if (zoneSegmentTable != null) usOutBound = true;
            }
        }
        
        
        /// <summary>
        /// Without a zone segment table, every divisor comes from the customer table.
        /// </summary>
        public DimWeight(com.priravik.rate.Location origin, com.priravik.rate.Location destination, com.priravik.rate.express.Entities.Customer customerTable) : base() {
            {
                this.customerTable = null;
                zoneSegmentTable = null;
                usOutBound = false;
                this.origin = null;
                this.destination = null;
                lesserDivisor = 0L;
                greaterDivisor = 0L;
                dimWeight = 0L;
                dimDivisor = 0L;
                dimWeightUsed = false;
                rateScaleWeightType = 'L';
                realDimWeight = null;
                displayedDimWeight = 0L;
                displayedDimWeightUOM = "";
                mps = false;
                this.customerTable = customerTable;
                this.origin = origin;
                this.destination = destination;
            }
        }
        /// <summary>
        /// Divides by ten and rounds any remainder up: 18301 gives 1831, and 18300 gives 1830.
        /// </summary>
        private long lbRound(long amount) {
            long tenths = amount / 10L;
            long remainder = amount % 10L;
            if (remainder > 0L) tenths++;
            return tenths;
        }


        private long kgRound(long amount) {
            long hundredths = amount / 100L;
            long remainder = amount % 100L;
            if (remainder > 0L) if (remainder <= 50L) hundredths = hundredths * 10L + 5L; else hundredths = hundredths * 10L + 10L; else hundredths *= 10L;
            return hundredths;
        }


        /// <summary>
        /// Takes both divisors from the first detail record that matches the service and rating
        /// type. If no record matches, it uses the table-level divisor for the rating type: 'D'
        /// domestic, 'P' Puerto Rico, 'I' international. Only services 1, 5, 7, 14 and 16 get a
        /// lesser divisor under 'D' and 'P'. 'I' always leaves the lesser divisor at zero. Any
        /// other rating type, or a missing table, zeroes both.
        /// </summary>
        private void getDimDivisorFromZoneSegment(int serviceType, char ratingType) {
            if (zoneSegmentTable != null) {
                com.priravik.rate.express.Entities.ZoneSegment_dtlCollection detailRecords = zoneSegmentTable.getDetailRecords();
                bool foundService = false;
                java.util.Iterator detailIterator = detailRecords.iterator();
                // The loop stops at the first match, so later records for the same service and
                // rating type are ignored.
                while (detailIterator.hasNext() && !foundService) {
                    com.priravik.rate.express.Entities.ZoneSegment_dtl detailRec = (com.priravik.rate.express.Entities.ZoneSegment_dtl)detailIterator.next();
                    if (detailRec.getService() == serviceType && detailRec.getRatingType() == ratingType) {
                        greaterDivisor = detailRec.getDimDivisorFactor();
                        lesserDivisor = detailRec.getLessthanCCFootdimDivisorFactor();
                        foundService = true;
                    }
                }
                if (!foundService) {
                    switch (ratingType) {
                        case 'D':
                            {
                                greaterDivisor = zoneSegmentTable.getDomesticDimDivisor();

                                switch (serviceType) {
                                    case 1:
                                    case 5:
                                    case 7:
                                    case 14:
                                    case 16:
                                        {
                                            lesserDivisor = zoneSegmentTable.getLessthanCCFootdomesticDimDivisor();
                                            break;
                                        }

                                    default:
                                        {
                                            lesserDivisor = 0L;
                                            break;
                                        }
                                }
                                break;
                            }

                        case 'P':
                            {
                                greaterDivisor = zoneSegmentTable.getPuertoRicoDimDivisor();

                                switch (serviceType) {
                                    case 1:
                                    case 5:
                                    case 7:
                                    case 14:
                                    case 16:
                                        {
                                            lesserDivisor = zoneSegmentTable.getLessthanCCFootpuertoRicoDimDivisor();
                                            break;
                                        }

                                    default:
                                        {
                                            lesserDivisor = 0L;
                                            break;
                                        }
                                }
                                break;
                            }

                        case 'I':
                            {
                                greaterDivisor = zoneSegmentTable.getIntlDimDivisor();
                                lesserDivisor = 0L;
                                break;
                            }

                        default:
                            {
                                greaterDivisor = 0L;
                                lesserDivisor = 0L;
                                break;
                            }
                    }
                }
            } else {
                lesserDivisor = 0L;
                greaterDivisor = 0L;
            }
            // A stored value of 999 means no divisor. Only this zone segment path applies that
            // mapping; the customer table values are used as read.
            if (lesserDivisor == 999L) lesserDivisor = 0L;
            if (greaterDivisor == 999L) greaterDivisor = 0L;
        }


        /// <summary>
        /// Sets lesserDivisor and greaterDivisor for the route. Domestic routes check for Puerto
        /// Rico at either end first. International routes with kilograms always use the customer's
        /// second international divisor. Intra-Canada routes also use the customer's divisors.
        /// </summary>
        private void getDimDivisor(string weightType, int serviceType) {
            switch (getTransType()) {
                case 0:
                    {
                        if (origin.getStateOrProvinceCode().Equals("PR") || destination.getStateOrProvinceCode().Equals("PR")) {
                            if (zoneSegmentTable != null) getDimDivisorFromZoneSegment(serviceType, 'P'); else {
                                // Without a zone segment table, a Puerto Rico route takes its
                                // greater divisor from the customer's domestic divisor, but its
                                // lesser divisor from the Puerto Rico value.
                                greaterDivisor = customerTable.getDomesticDimDivisor();

                                switch (serviceType) {
                                    case 1:
                                    case 5:
                                    case 7:
                                    case 14:
                                    case 16:
                                        {
                                            lesserDivisor = customerTable.getLessthanCCFootpuertoRicoDimDivisor();
                                            break;
                                        }

                                    default:
                                        {
                                            lesserDivisor = 0L;
                                            break;
                                        }
                                }
                            }
                        } else if (zoneSegmentTable != null) getDimDivisorFromZoneSegment(serviceType, 'D'); else {
                            greaterDivisor = customerTable.getDomesticDimDivisor();

                            switch (serviceType) {
                                case 1:
                                case 5:
                                case 7:
                                case 14:
                                case 16:
                                    {
                                        lesserDivisor = customerTable.getLessthanCCFootdomesticDimDivisor();
                                        break;
                                    }

                                default:
                                    {
                                        lesserDivisor = 0L;
                                        break;
                                    }
                            }
                        }
                        break;
                    }

                case 1:
                    {
                        // The zone segment table is consulted only for a US origin, pound weights
                        // and a table that is present. Every other international case uses the
                        // customer's divisor.
                        if (weightType.Equals("KGS")) greaterDivisor = customerTable.getIntlDimDivisor1(); else 
                        if (!origin.getCountryCode().Equals("US") || zoneSegmentTable == null) greaterDivisor = customerTable.getIntlDimDivisor(); else getDimDivisorFromZoneSegment(serviceType, 'I');
                        // Both divisors are equal, so for international routes the cubic-foot
                        // threshold makes no difference.
                        lesserDivisor = greaterDivisor;
                        break;
                    }

                case 2:
                    {
                        if (weightType.Equals("KGS")) greaterDivisor = customerTable.getIntlDimDivisor1(); else greaterDivisor = customerTable.getIntlDimDivisor();
                        // Multi-piece intra-Canada packages of one cubic foot or less get divisor
                        // zero, and so no dim weight.
                        if (mps) lesserDivisor = 0L; else lesserDivisor = greaterDivisor;
                        break;
                    }

                default:
                    {
                        lesserDivisor = 0L;
                        greaterDivisor = 0L;
                        break;
                    }
            }
        }
        
        /// <summary>
        /// The single-package form: it passes false for the multi-piece flag.
        /// </summary>
        public virtual void calcDimWeight(com.priravik.rate.UserPackage up, int serviceType) {calcDimWeight(up, serviceType, false); }
        
        
        
        /// <summary>
        /// Fills in the package's volume, chooses the divisor, and leaves dimWeight at zero when
        /// the divisor is zero. Otherwise it stores the weight in tenths together with its display
        /// copy, and converts and rounds realDimWeight to the rate scale unit.
        /// </summary>
        public virtual void calcDimWeight(com.priravik.rate.UserPackage up, int serviceType, bool isMps) {
            mps = isMps;
            com.priravik.rate.Dimension d = up.getDimension();
            // A package without dimensions has no volume.
            if (d == null) d = new com.priravik.rate.Dimension();
            // A zero volume is filled in from length × width × height, for example 10 × 12 × 15 =
            // 1800. This writes the value back into the package's Dimension.
            if (d.getVolume() == 0) d.setVolume(d.getLength() * d.getWidth() * d.getHeight());
            getDimDivisor(up.getWeight().getUnitOfMeasure(), serviceType);
            long volumeInCubicInch = 0L;
            // The conversion only serves the cubic-foot test. For example, 30000 cm³ × 61 / 100 =
            // 18300, which rounds to 1830 cubic inches. The rater below still gets the unconverted
            // volume.
            if (up.getWeight().getUnitOfMeasure().Equals("KGS")) volumeInCubicInch = lbRound(d.getVolume() * CUBIC_CMTOIN_FACTOR / 100); else volumeInCubicInch = d.getVolume();
            // Exactly 1728 cubic inches, such as 12 × 12 × 12, takes the lesser divisor, and 1800
            // takes the greater one.
            if (volumeInCubicInch <= 1728L) dimDivisor = lesserDivisor; else dimDivisor = greaterDivisor;
            if (dimDivisor == 0L) {
                this.dimWeight = 0L;
                dimWeightUsed = false;
            } else {
                // The rater gets the raw volume in the package's own unit, along with the divisor
                // as an int.
                realDimWeight = com.priravik.rate.express.ExpressRater.calcDimWeight(d.getVolume(), up.getWeight().getUnitOfMeasure(), (int)(dimDivisor));
                this.dimWeight = com.ms.vjsharp.util.Utilities.doubleToLong(realDimWeight.getAmount() * 10.0);
                // The displayed copies are taken before any unit conversion, so they stay in the
                // package's unit and in tenths.
                displayedDimWeight = dimWeight;
                displayedDimWeightUOM = up.getWeight().getUnitOfMeasure();
                // Converts between kilograms and pounds only when the result's first unit letter
                // differs from rateScaleWeightType.
                if (realDimWeight.getUnitOfMeasure()[0] != rateScaleWeightType) if (realDimWeight.isKGS()) realDimWeight = realDimWeight.toLB('e'); else realDimWeight = realDimWeight.toKG('e');
                if (realDimWeight.isLBS()) realDimWeight = com.priravik.rate.express.ExpressRounding.lbRoundingExpress(realDimWeight.getAmount()); else {
                    realDimWeight = com.priravik.rate.express.ExpressRounding.kgRoundingExpress(realDimWeight.getAmount());
                    // The kilogram result is divided by ten after rounding, while the pound result
                    // is kept as rounding returns it.
                    realDimWeight = new com.priravik.rate.Weight(realDimWeight.getAmount() / 10.0, realDimWeight.getUnitOfMeasure());
                }
            }
        }


        public virtual long getDimWeight() { return dimWeight; }


        public virtual long getDimDivisor() { return dimDivisor; }


        public virtual bool getDimWeightUsed() { return dimWeightUsed; }

        /// <exception cref="System.Exception"></exception>
        public static void main(string[] args) {
            string originCountryCode = args[0];
            string originZip = args[1];
            string destCountryCode = args[2];
            string destZip = args[3];
            int packageWeight = com.priravik.rate.util.Text.parseInt(args[4]);
            string weightType = args[5];
            int length = com.priravik.rate.util.Text.parseInt(args[6]);
            int width = com.priravik.rate.util.Text.parseInt(args[7]);
            int height = com.priravik.rate.util.Text.parseInt(args[8]);
            int internalService = com.priravik.rate.util.Text.parseInt(args[9]);
            string accountNumber = args[10];
            string meterNumber = args[11];
            com.priravik.rate.Location origin = new com.priravik.rate.Location(originZip, originCountryCode);
            origin.setStateOrProvinceCode("");
            com.priravik.rate.Location destination = new com.priravik.rate.Location(destZip, destCountryCode);
            destination.setStateOrProvinceCode("");
            // Dimension receives length, then height, then width, in that order.
            com.priravik.rate.UserPackage up = new com.priravik.rate.UserPackage(new com.priravik.rate.Weight(packageWeight, weightType), new com.priravik.rate.Dimension("", length, height, width));
            com.priravik.rate.cache.Cache cache = new com.priravik.rate.cache.Cache("test");
            com.priravik.rate.service.DataAccessHelper helper = new com.priravik.rate.service.DataAccessHelper("./data/express", cache);
            com.priravik.rate.express.Entities.Customer customerTable = (com.priravik.rate.express.Entities.Customer)(new com.priravik.rate.express.DataComponents.CustomerDataComponent(helper)).load(meterNumber, accountNumber, "CUST");
            com.priravik.rate.express.Entities.ZoneSegment zoneSegmentTable = (com.priravik.rate.express.Entities.ZoneSegment)(new com.priravik.rate.express.DataComponents.ZoneSegmentDataComponent(helper)).load(meterNumber, accountNumber, "ZONESEG");
            DimWeight dimWeight = new DimWeight(origin, destination, customerTable, zoneSegmentTable);
            int originalInternalService = internalService;
            // The divisor is looked up with the converted service code, and both codes are
            // printed.
            internalService = com.priravik.rate.express.Entities.ServiceConversionTable.getInternational(internalService);
            dimWeight.calcDimWeight(up, internalService);
            java.lang.System.@out.println(new java.lang.StringBuffer().append("   input service: ").append(originalInternalService).ToString());
            java.lang.System.@out.println(new java.lang.StringBuffer().append("internal service: ").append(internalService).ToString());
            java.lang.System.@out.println(new java.lang.StringBuffer().append("      dim weight: ").append(dimWeight.getDimWeight()).ToString());
            java.lang.System.@out.println(new java.lang.StringBuffer().append("     dim divisor: ").append(dimWeight.getDimDivisor()).ToString());
            java.lang.System.@out.println(new java.lang.StringBuffer().append(" dim weight used: ").append(dimWeight.getDimWeightUsed()).ToString());
        }


        public virtual char getRateScaleWeightType() { return rateScaleWeightType; }


        public virtual void setRateScaleWeightType(char rateScaleWeightType) { this.rateScaleWeightType = rateScaleWeightType; }


        public virtual com.priravik.rate.Weight getRealDimWeight() { return realDimWeight; }
        }
}
