/*
 * Adds ground tax charges to a finished rate. applyTaxes first keeps, for each tax type and
 * subtype pair, the one row whose countries, date range and net freight band fit the shipment and
 * whose state or province match scores highest. It then appends the chosen taxes to the rate's
 * shipment surcharges, computing the percentage-on-net taxes first so that the
 * percentage-on-net-plus-surcharges taxes include them in their base, and finally updates the
 * rate's surcharge total.
 */
using System;

namespace com.priravik.rate.ground
{
public class GroundSurcharger
{
    private dao.DataAccessHelper dah;

    public GroundSurcharger(dao.DataAccessHelper _dah)
    {
        this.dah = _dah;
    }

    public virtual void applyTaxes(Rate r, RateEngine.GroundRateWork grw, Entities.GroundTaxCollection gtc)
    {
        // A null collection leaves the rate untouched.
        if (gtc != null)
        {
            // Missing codes become empty strings, so they compare as blanks instead of failing.
            String originCC = grw.originCC != null ? grw.originCC : "";
            String originSC = grw.originSC != null ? grw.originSC : "";
            String destCC = grw.destCC != null ? grw.destCC : "";
            String destSC = grw.destSC != null ? grw.destSC : "";

            java.util.Iterator iter = gtc.iterator();
            java.util.HashMap grpToUse = new java.util.HashMap();
            while (iter.hasNext())
            {
                Entities.GroundTax gt = (Entities.GroundTax) iter.next();
                // Dates compare as strings in ordinal order, which follows date order only when
                // both sides use the same fixed-width, year-first format; start and end dates are
                // both inclusive.
                if (gt.getOriginCountryCode().Equals(originCC)
                        && gt.getDestinationCountryCode().Equals(destCC)
                        && String.CompareOrdinal(gt.getStartDate(), grw.getShipDate()) <= 0
                        && String.CompareOrdinal(gt.getEndDate(), grw.getShipDate()) >= 0)
                {
                    // Rows sharing a type and subtype compete for one slot; rows with any subtype
                    // other than the two percentage kinds are ignored.
                    String groupKey = gt.getTaxTypeCode() + "~" + gt.getTaxSubTypeCode();
                    switch (gt.getTaxSubTypeCode())
                    {
                        case RateDefs.GROUND_TAX_TYPE_PERCENTAGE_ON_NET_PLUS_SURCHARGES:
                        case RateDefs.GROUND_TAX_TYPE_PERCENTAGE_ON_NET:
                            // Net freight must fall within the row's minimum and maximum, both
                            // inclusive.
                            if (r.getTotalNetFreight() >= gt.getChargeMinimumAmount()
                                    && r.getTotalNetFreight() <= gt.getChargeMaximumAmount())
                            {
                                Entities.GroundTax gtgt = null;
                                if (grpToUse.containsKey(groupKey))
                                    gtgt = (Entities.GroundTax) grpToUse.get(groupKey);
                                // Scores are 3 when both state codes match ignoring case, 2 when
                                // only the destination matches and the row's origin is "**", 1 for
                                // the reverse, 0 when both row codes are "**", and -1 otherwise.
                                int strength = stateProvinceMatchStrength(originSC, destSC, gt);
                                if (strength >= 0)
                                    if (strength > (gtgt != null ? stateProvinceMatchStrength(originSC, destSC, gtgt) : -1))
                                    {
                                        grpToUse.put(groupKey, gt);
                                    }
                            }
                            break;
                    }
                }
            }

            if (!grpToUse.isEmpty())
            {
                // Existing surcharges are copied into a new list so the taxes can be appended
                // after them.
                java.util.ArrayList al = r.getShipmentSurcharges() != null ? new java.util.ArrayList(java.util.Arrays
                        .asList(r.getShipmentSurcharges())) : new java.util.ArrayList();
                java.util.ArrayList pnpsal = new java.util.ArrayList();
                double totalSurcharges = r.getTotalSurcharges();
                // HashMap gives no defined order, so the order of the appended on-net taxes can
                // vary between runs.
                iter = grpToUse.values().iterator();
                while (iter.hasNext())
                {
                    Entities.GroundTax gt = (Entities.GroundTax) iter.next();
                    switch (gt.getTaxSubTypeCode())
                    {
                        case RateDefs.GROUND_TAX_TYPE_PERCENTAGE_ON_NET:
                            // Rounds percent times amount to a whole number and divides by 100,
                            // giving cents: 7.5 percent of 123.45 is 925.875, rounded to 926, so
                            // 9.26.
                            double taxAmt = java.lang.Math.round(gt.getTaxPercentage() * r.getTotalNetFreight()) / 100.0;
                            String desc = "";
                            //19351: pull surcharge descriptions from the tax description map
                            if (RateDefs.GROUND_TAX_DESCRIPTION_MAP.containsKey(gt.getTaxTypeCode()))
                                desc = (String) RateDefs.GROUND_TAX_DESCRIPTION_MAP.get(gt.getTaxTypeCode());
                            al.add(new Surcharge(gt.getTaxTypeCode(), desc, taxAmt));
                            totalSurcharges += taxAmt;
                            break;
                        // Held back until every on-net tax has been added to the total.
                        case RateDefs.GROUND_TAX_TYPE_PERCENTAGE_ON_NET_PLUS_SURCHARGES:
                            pnpsal.add(gt);
                            break;
                    }
                }

                // Base for the second kind: net freight plus existing surcharges plus the on-net
                // taxes just added, so 100 net, 10 surcharges and a 5 percent on-net tax give 115.
                // It is fixed before the loop, so these taxes do not compound on one another.
                double nfsur = r.getTotalNetFreight() + totalSurcharges;
                for (int i = 0; i < pnpsal.size(); i++)
                {
                    Entities.GroundTax gt = (Entities.GroundTax) pnpsal.get(i);
                    double taxAmt = java.lang.Math.round(gt.getTaxPercentage() * nfsur) / 100.0;
                    // These entries carry an empty description, unlike the on-net taxes.
                    al.add(new Surcharge(gt.getTaxTypeCode(), "", taxAmt));
                    totalSurcharges += taxAmt;
                }

                // Written back only when at least one tax was chosen.
                r.setShipmentSurcharges((Surcharge[]) al.toArray(new Surcharge[al.size()]));
                r.setTotalSurcharges(totalSurcharges);
            }
        }
    }


    //Bug 3354,3261-Incorrect estimated surcharges in h/w TAX DT record
    private int stateProvinceMatchStrength(String origSP, String destSP, Entities.GroundTax gt)
    {
        // if origSP and destSP are blank, they are not set, for example if ground service: EUROPE-FIRST which has two charaterra code, the state code not set
        if (gt.getDestinationStateOrProvince().Equals(destSP, StringComparison.OrdinalIgnoreCase) && gt.getOriginStateOrProvince().Equals(origSP, StringComparison.OrdinalIgnoreCase))
            return 3;
        else if (gt.getDestinationStateOrProvince().Equals(destSP, StringComparison.OrdinalIgnoreCase) && gt.getOriginStateOrProvince().Equals("**"))
            return 2;
        else if (gt.getDestinationStateOrProvince().Equals("**") && gt.getOriginStateOrProvince().Equals(origSP, StringComparison.OrdinalIgnoreCase))
            return 1;
        else if (gt.getDestinationStateOrProvince().Equals("**") && gt.getOriginStateOrProvince().Equals("**"))
            return 0;
        else
            return -1;
    }
}
}
