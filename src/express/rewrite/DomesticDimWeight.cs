/*
 * Works out the dimensional weight of one package from its volume and a divisor chosen by route
 * and service type. calcDimWeight drives the work: it fills in a missing volume, asks
 * getDimDivisor for a lesser and a greater divisor, then uses the lesser for packages of at most
 * one cubic foot and the greater above that. getDimDivisor classifies the route with getTransType
 * and takes divisors from the zone segment table when one was given, otherwise from the customer
 * table. The chosen divisor and the result stay in public fields that getDimWeight and
 * getDimDivisor read, so both are only meaningful after calcDimWeight has run.
 */
using System;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.rewrite
{
    using com.priravik.rate.service.@internal;
    public class DomesticDimWeight : DimWeight
    {
        /// <summary>
        /// Declared with new, these hide base class members of the same names, so code holding this
        /// object as a DimWeight reads the base values, not the ones set here.
        /// </summary>
        public new Location origin = null;
        public new Location destination = null;

        /// <summary>
        /// Divisor for packages up to one cubic foot; zero means those packages get no dimensional
        /// weight.
        /// </summary>
        public long lesserDivisor = 0;
        /// <summary>
        /// Divisor for packages larger than one cubic foot; zero likewise means no dimensional
        /// weight.
        /// </summary>
        public long greaterDivisor = 0;

        public new String dimWeightUom = "LBS";
        /// <summary>
        /// Result of the last calcDimWeight, scaled as traced there; getDimWeight reports it with
        /// dimWeightUom, which nothing in this class changes from LBS.
        /// </summary>
        public new long dimWeight = 0;
        /// <summary>
        /// Whichever of the two divisors calcDimWeight picked for the last package.
        /// </summary>
        public long dimDivisor = 0;

        public new bool dimWeightUsed = false;

        /// <summary>
        /// Set by calcDimWeight before the divisor lookup, which reads it only for intra-Canada
        /// routes.
        /// </summary>
        public new bool mps = false;

        private const int DOMESTIC = 0;
        private const int INTERNATIONAL = 1;
        private const int INTRACANADA = 2;

        /// <summary>
        /// Cubic inches in a cubic foot (12 x 12 x 12), the boundary between the lesser and the
        /// greater divisor.
        /// </summary>
        private const int CUBIC_FOOT = 1728;
        /// <summary>
        /// Used as volume * 61 / 100 followed by a divide by ten, turning cubic centimetres into
        /// cubic inches (one cubic centimetre is about 0.061 cubic inch).
        /// </summary>
        private const int CUBIC_CMTOIN_FACTOR = 61;

        public Customer customerTable = null;
        public ZoneSegment zoneSegmentTable = null;
        /// <summary>
        /// Set true only by the four-argument constructor, and only when it receives a zone segment
        /// table.
        /// </summary>
        public bool usOutBound = false;

        /// <summary>
        /// US to US is domestic and Canada to Canada is intra-Canada; every other pair, US to
        /// Canada included, counts as international. Both locations and their country codes must be
        /// non-null.
        /// </summary>
        private int getTransType()
        {
            if (origin.countryCode.Equals("US"))
            {
                if (destination.countryCode.Equals("US"))
                    return DOMESTIC;
            }
            else if (origin.countryCode.Equals("CA") && destination.countryCode.Equals("CA"))
                return INTRACANADA;

            return INTERNATIONAL;
        }

        /// <summary>
        /// With a zone segment table, domestic and US-origin international divisors come from it
        /// instead of the customer table.
        /// </summary>
        public DomesticDimWeight(Location origin, Location destination, Customer customerTable, ZoneSegment zoneSegmentTable)
        {
            this.customerTable = customerTable;
            this.zoneSegmentTable = zoneSegmentTable;
            this.origin = origin;
            this.destination = destination;

            if (zoneSegmentTable != null)
                this.usOutBound = true;
        }

        /// <summary>
        /// Without a zone segment table every divisor comes from customerTable, which must then not
        /// be null.
        /// </summary>
        public DomesticDimWeight(Location origin, Location destination, Customer customerTable)
        {
            this.customerTable = customerTable;
            this.origin = origin;
            this.destination = destination;
        }

        /// <summary>
        /// Divides by ten and rounds any remainder up: 123 gives 13, while 120 gives 12.
        /// </summary>
        private long lbRound(long amount)
        {
            long rt = amount / 10;
            if (amount % 10 > 0) rt++;
            return (rt);
        }
        /// <summary>
        /// Takes an amount in hundredths and returns tenths rounded up to the next half unit: 1234
        /// gives 125, 1251 gives 130, 1200 gives 120.
        /// </summary>
        private long kgRound(long amount)
        {
            long rt = amount / 100;
            long rem = amount % 100;
            if (rem > 0) if (rem <= 50) rt = (rt * 10) + 5; else rt = (rt * 10) + 10; else rt *= 10;
            return (rt);
        }
        
        /// <summary>
        /// Get DIM divisor from the zone_segment record, if present.
        /// </summary>
        private void getDimDivisorFromZoneSegment(int serviceType, char ratingType)
        {
            // The first detail record matching both service and rating type wins, and both of its
            // divisors are used.
            if (zoneSegmentTable != null)
            {
                ZoneSegment_dtlCollection zscs = zoneSegmentTable.getDetailRecords();
                bool found = false;
                java.util.Iterator iter = zscs.iterator();
                while (iter.hasNext() && !found)
                {
                    ZoneSegment_dtl zsc = (ZoneSegment_dtl)iter.next();
                    if (zsc.getService() == serviceType && zsc.getRatingType() == ratingType)
                    {
                        this.greaterDivisor = zsc.getDimDivisorFactor();
                        lesserDivisor = zsc.getLessthanCCFootdimDivisorFactor();
                        found = true;
                    }
                }


                // With no matching record, fall back to the table-level divisor for the rating
                // type; only service types 1, 5, 7, 14 and 16 get a lesser divisor, so for the
                // rest packages of a cubic foot or less carry no dimensional weight.
                if (!found)
                {
                    switch (ratingType)
                    {
                        case 'D':

                            greaterDivisor = zoneSegmentTable.getDomesticDimDivisor();
                            
                            switch (serviceType)
                            {
                                case 1:
                                case 5:
                                case 7:
                                case 14:
                                case 16:
                                    lesserDivisor = zoneSegmentTable.getLessthanCCFootdomesticDimDivisor();
                                    break;

                                default:
                                    lesserDivisor = 0;
                                    break;
                            }
                            break;
                        
                        case 'P':
                            
                            greaterDivisor = zoneSegmentTable.getPuertoRicoDimDivisor();
                           
                            switch (serviceType)
                            {
                                case 1:
                                case 5:
                                case 7:
                                case 14:
                                case 16:
                                    lesserDivisor = zoneSegmentTable.getLessthanCCFootpuertoRicoDimDivisor();
                                    break;

                                default:
                                    lesserDivisor = 0;
                                    break;
                            }
                            break;

                        // No lesser divisor is set here; getDimDivisor copies the greater one into
                        // it afterwards anyway.
                        case 'I':

                            greaterDivisor = zoneSegmentTable.getIntlDimDivisor();
                            lesserDivisor = 0;
                            break;

                        default:

                            greaterDivisor = 0;
                            lesserDivisor = 0;
                            break;
                    }
                }
            }
            else
            {
                lesserDivisor = 0;
                greaterDivisor = 0;
            }

            // A stored 999 becomes zero, so that divisor ends up producing no dimensional weight.
            if (lesserDivisor == 999) lesserDivisor = 0;
            if (greaterDivisor == 999) greaterDivisor = 0;
        }

        /// <summary>
        /// Get Dim divisor for each category
        /// </summary>
        private void getDimDivisor(string weightType, int serviceType)
        {
            // Fills lesserDivisor and greaterDivisor for the route; calcDimWeight chooses between
            // them afterwards.
            switch (getTransType())
            {
                case DOMESTIC:
                    // A Puerto Rico state code at either end selects the Puerto Rico divisors,
                    // though without a zone segment table the greater one is still the customer's
                    // domestic divisor.
                    if (origin.stateOrProvinceCode.Equals("PR") || destination.stateOrProvinceCode.Equals("PR"))
                    {
                        if (zoneSegmentTable != null)
                            getDimDivisorFromZoneSegment(serviceType, 'P');
                        else
                        {
                            // Puerto Rico to-or-from US           
                            greaterDivisor = customerTable.getDomesticDimDivisor();
                           
                            switch (serviceType)
                            {
                                case 1:
                                case 5:
                                case 7:
                                case 14:
                                case 16:
                                    lesserDivisor = customerTable.getLessthanCCFootpuertoRicoDimDivisor();
                                    break;
                                default:
                                    //Bug 3131: Fix EQA 1.6.9.4.11 - Puerto Rico 1.6.9.4.4
                                    lesserDivisor = 0;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        if (zoneSegmentTable != null)
                            getDimDivisorFromZoneSegment(serviceType, 'D');
                        else
                        {
                            //US to Us
                            greaterDivisor = customerTable.getDomesticDimDivisor();
                           
                            switch (serviceType)
                            {
                                case 1:
                                case 5:
                                case 7:
                                case 14:
                                case 16:
                                    lesserDivisor = customerTable.getLessthanCCFootdomesticDimDivisor();
                                    break;
                                default:
                                    lesserDivisor = 0;
                                    break;
                            }
                        }
                    }
                    break;
                // Kilogram weights use getIntlDimDivisor1 even on US-origin routes that have a
                // zone segment table.
                case INTERNATIONAL:
                    // Intl

                    if (weightType.Equals("KGS"))
                        greaterDivisor = customerTable.getIntlDimDivisor1();
                    else if (origin.countryCode.Equals("US") && zoneSegmentTable != null)
                        getDimDivisorFromZoneSegment(serviceType, 'I');
                    else
                        greaterDivisor = customerTable.getIntlDimDivisor();
                    // Both divisors are made equal, so the one-cubic-foot split has no effect on
                    // international routes.
                    lesserDivisor = greaterDivisor;
                    break;

                case INTRACANADA:
                    // Intra Canada

                    if (weightType.Equals("KGS"))
                        greaterDivisor = customerTable.getIntlDimDivisor1();
                    else
                        greaterDivisor = customerTable.getIntlDimDivisor();

                    lesserDivisor = greaterDivisor;
                    // When mps is set, intra-Canada packages of a cubic foot or less get no
                    // dimensional weight.
                    if (mps)
                        lesserDivisor = 0;
                    break;

                default:
                    lesserDivisor = 0;
                    greaterDivisor = 0;
                    break;
            }
        }

        /// <summary>
        /// Calculate volumetric (dimensional) weight for domestic packages.
        /// Packages up to one cubic foot use the lesser divisor, larger ones the greater divisor.
        /// </summary>
        public virtual void calcDimWeight(UserPackage up, int serviceType)
        {
            // Same as the next overload with isMps false.
            calcDimWeight(up, serviceType, false);
        }

        /// <summary>
        /// Calculate volumetric (dimensional) weight for domestic package
        /// </summary>
        /// <param name="up">UserPackage</param>
        /// <param name="serviceType"></param>
        /// <param name="isMps"></param>
        public override void calcDimWeight(UserPackage up, int serviceType, bool isMps)
        {
            // Rounding is always applied through this overload.
            calcDimWeight(up, serviceType, isMps, true);
        }

        /// <summary>
        /// The package's dimension and weight must be non-null; a weight unit of KGS selects the
        /// kilogram divisor on international and intra-Canada routes.
        /// </summary>
        public virtual void calcDimWeight(UserPackage up, int serviceType, bool isMps, bool roundResult)
        {
            long adjustedDims;

            mps = isMps;
            com.priravik.rate.service.@internal.Dimension dim = up.dimension;  //Dimension belongs to UserPackage
            // A zero volume is replaced by length x width x height and written back into the
            // caller's package.
            if (dim.volume == 0)
                dim.volume = dim.length * dim.width * dim.height;

            getDimDivisor(up.weight.unitOfMeasure, serviceType);

            // Centimetre volumes become whole cubic inches, rounded up: 1000 cubic centimetres
            // gives 1000 * 61 / 100 = 610, then 61.
            if (dim.unitOfMeasure.Equals("CM"))
                adjustedDims = lbRound(dim.volume * CUBIC_CMTOIN_FACTOR / 100);
            else
                adjustedDims = dim.volume;

            // Exactly 1728 cubic inches still counts as small and takes the lesser divisor.
            if (adjustedDims <= CUBIC_FOOT)
                dimDivisor = lesserDivisor;
            else
                dimDivisor = greaterDivisor;

            if (dimDivisor == 0)
            {
                dimWeight = 0;
                dimWeightUsed = false;
            }
            else
            {
                bool metric = dim.unitOfMeasure.Equals("CM");
                // Quotient in hundredths: 2500 cubic inches over a divisor of 139 gives 250000 /
                // 139 = 1798.
                long weight = adjustedDims * 100 / dimDivisor;
                // With rounding, a centimetre package goes through kgRound, is multiplied by ten
                // and returns before the final scaling, so 1234 becomes 125, then 1250; other
                // packages drop the last digit before rounding up to a whole unit, so 1798 becomes
                // 179, then 18.
                if (roundResult) // 05/21/08 R2 Express Qual.doc, Item #5
                    if (metric) { dimWeight = kgRound(weight) * 10; return; } else dimWeight = lbRound(weight / 10);
                else
                {
                    dimWeight = weight;
                }
            }
            // Rounded non-metric results end as whole units times 100, so 18 becomes 1800;
            // unrounded results are the raw quotient times 100.
            dimWeight *= 100L;
        }

        /// <summary>
        /// Builds a new Weight on each call from the last result; before any calculation the amount
        /// is zero.
        /// </summary>
        public override Weight getDimWeight()
        {
            Weight weight = new Weight();
            weight.amount = dimWeight;
            weight.unitOfMeasure = dimWeightUom;
            return (weight);
        }

        /// <summary>
        /// Zero before any calculation or when no divisor applied to the last package.
        /// </summary>
        public override long getDimDivisor()
        {
            return (this.dimDivisor);
        }
    }
}
