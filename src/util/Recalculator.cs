/*
 * Recomputes the summary fields of rate results from their per-package detail and fills in a
 * default currency. Each entry point taking a RateResponse applies its single-rate method to every
 * entry of the rate list. Only when that list is null does it apply the method to the actual rate
 * instead, so a present but empty list means no rate is touched. The methods change the given Rate
 * objects in place and return nothing. The totals fix and the currency fix do not depend on each
 * other.
 */
namespace com.priravik.rate.util;

using System;

public class Recalculator {
    /// <summary>
    /// If the RateResponse object has a Rate or a Rate list, this method will
    /// re-calculate the Total fields based on the PackageRates within each Rate.
    /// 
    /// The following Rate fields will be re-calculated:
    /// totalNetCharge
    /// totalSurcharges
    /// totalDimWeight
    /// totalFreightDiscount
    /// totalNetFreight
    /// totalBillingWeight
    /// 
    /// </summary>
    public static void fixAllRateTotals(RateResponse rr) {
        if (rr.getRateList() != null) {
            for (int i = 0; i < rr.getRateList().Length; i++) {
                fixRateTotals(rr.getRateList()[i]);
            }
        }
        else if (rr.getActualRate() != null) {
            fixRateTotals(rr.getActualRate());
        }
    }
    /// <summary>
    /// Fix the total fields in a Rate object
    /// </summary>
    public static void fixRateTotals(Rate r) {
        double totalNetCharge = 0.0;
        double totalSurcharges = 0.0;
        double totalDiscounts = 0.0;
        double totalNetFreight = 0.0;
        double totalBillingWeight = 0.0;
        double totalDimWeight = 0.0;
        double totalShipmentSurcharges = 0;
        // With no package rates, none of the totals are written, so the Rate keeps whatever totals
        // it already had.
        if (r.getPackageRates() != null && r.getPackageRates().Length > 0) {
            PackageRate firstPr = r.getPackageRates()[0];
            // The unit of the first package's billing weight sets the unit for both weight totals;
            // any value other than "LBS" means kilograms. Later packages are converted to that
            // unit before adding, so a first package in LBS and a second in KGS both sum in
            // pounds.
            String weightType = firstPr.getBillingWeight().getUnitOfMeasure();
            for (int i = 0; i < r.getPackageRates().Length; i++) {
                PackageRate pr = r.getPackageRates()[i];
                totalNetCharge += pr.getNetCharge();
                totalNetFreight += pr.getNetFreight();
                Surcharge[] surcharges = pr.getSurcharges();
                if (surcharges != null) {
                    for (int j = 0; j < surcharges.Length; j++) {
                        totalSurcharges += surcharges[j].getAmount();
                    }
                }
                totalDiscounts += pr.getTotalFreightDiscount();
                if (weightType.Equals("LBS")) {
                    totalBillingWeight += Conversions.toLbs(pr.getBillingWeight()).getAmount();
                }
                else {
                    totalBillingWeight += Conversions.toKgs(pr.getBillingWeight()).getAmount();
                }
                // Packages without a dimensional weight are skipped for the dim total rather than
                // causing a failure.
                Weight dw = pr.getDimWeight();
                if (dw != null) {
                    if (weightType.Equals("LBS")) {
                        totalDimWeight += Conversions.toLbs(pr.getDimWeight()).getAmount();
                    }
                    else {
                        totalDimWeight += Conversions.toKgs(pr.getDimWeight()).getAmount();
                    }
                }
                double pkgMin = pr.getMinimumCharge();
                // The flag is only ever set to true here, never cleared. A Rate that already had
                // it set stays set even if no package now has a positive minimum.
                if (pkgMin > 0) {
                    r.setMinimumChargeApplied(true);
                }
            }
            // Shipment-level surcharges count toward both the surcharge total and, through
            // totalShipmentSurcharges, the net charge. For example, packages netting 40 and 60
            // with one shipment surcharge of 5 give a net charge of 105.
            if (r.getShipmentSurcharges() != null) {
                for (int i = 0; i < r.getShipmentSurcharges().Length; i++) {
                    totalSurcharges += r.getShipmentSurcharges()[i].getAmount();
                    totalShipmentSurcharges += r.getShipmentSurcharges()[i].getAmount();
                }
            }
            totalNetCharge += totalShipmentSurcharges;
            r.setTotalNetCharge(totalNetCharge);
            r.setTotalSurcharges(totalSurcharges);
            r.setTotalFreightDiscount(totalDiscounts);
            r.setTotalNetFreight(totalNetFreight);
            // Weights are rounded to two decimals by scaling by 100, rounding to a whole number
            // and dividing back: 12.3456 becomes 1234.56, rounds to 1235 and gives 12.35. The
            // float cast narrows that result before it is widened back to double.
            r.setTotalDimWeight(new Weight((double)((float)(java.lang.Math.round(100 * totalDimWeight) / 100.0d)), weightType));
            r.setTotalBillingWeight(new Weight((double)((float)(java.lang.Math.round(100 * totalBillingWeight) / 100.0d)), weightType));
        }
    }
    /// <summary>
    /// Passes thru each rate in RateResponse.rateList or RateResponse.actualRate
    /// calling fixRateCurrencyTypes to set default currency type.
    /// </summary>
    public static void fixAllRateCurrencyTypes(RateResponse rr, String originCountry) {
        if (rr.getRateList() != null) {
            for (int i = 0; i < rr.getRateList().Length; i++) {
                fixRateCurrencyTypes(rr.getRateList()[i], originCountry);
            }
        }
        else if (rr.getActualRate() != null) {
            fixRateCurrencyTypes(rr.getActualRate(), originCountry);
        }
    }
    /// <summary>
    /// Fix the currency type in a Rate object
    /// </summary>
    public static void fixRateCurrencyTypes(Rate r, String originCountry) {
        // Only a missing or empty currency code is filled in; an existing code is kept. Origins
        // other than US and CA, compared case-insensitively, leave the code as it was. When this
        // branch runs, originCountry must not be null, since Equals is called on it.
        if (r.getCurrencyCode() == null || r.getCurrencyCode().Equals("")) {
            if (originCountry.Equals("US", StringComparison.OrdinalIgnoreCase)) {
                r.setCurrencyCode("USD");
            }
            else if (originCountry.Equals("CA", StringComparison.OrdinalIgnoreCase)) {
                r.setCurrencyCode("CAD");
            }
        }
    }
}
