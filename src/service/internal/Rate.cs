/*
 * Carries a rate result in an internal form and converts it to and from com.priravik.rate.Rate.
 * Every constructor first sets empty strings, empty arrays and fresh Weight objects, then fills
 * them from the source. Money and percentage values move from external doubles to internal longs
 * through Wrapper.toImp, and back through Wrapper.impToDouble in toExternal. Package rates,
 * surcharges and weights convert through their own constructors and toExternal methods. The
 * internal copy constructor gives the copy its own arrays, element objects and Weight objects.
 */
namespace com.priravik.rate.service.@internal
{
    public class Rate : Wrapper
    {
        public string dimDivisorType;
        public string pricingCode;
        public string rateType;
        public PackageRate[] packageRates;
        public bool importPricingApplied;
        public string bonusWeightIndicator;
        public int dimDivisor;
        public string currencyCode;
        public bool fixedFuelIndicator;
        /// <summary>
        /// Held in the long form produced by Wrapper.toImp, as are totalFreightDiscount,
        /// fuelPercent, currencyExchangeRate, totalSurcharges and totalNetCharge. toExternal turns
        /// each back with Wrapper.impToDouble.
        /// </summary>
        public long totalNetFreight;
        public string rateScale;
        /// <summary>
        /// Copied as-is in every direction with no toImp conversion, like dimDivisor.
        /// </summary>
        public long errorCode;
        public long totalFreightDiscount;
        public Weight actualBillingWeight;
        public Weight totalBillingWeight;
        public Surcharge[] shipmentSurcharges;
        public long fuelPercent;
        public long currencyExchangeRate;
        public bool minimumChargeApplied;
        public Weight totalDimWeight;
        public long totalSurcharges;
        public long totalNetCharge;
        public string rateZone;

        /// <summary>
        /// Gives every reference field a non-null starting value, so the copy constructor can read
        /// Length and copy strings without checks. Numbers and flags keep their zero and false
        /// defaults.
        /// </summary>
        public Rate()
        {
            dimDivisorType = "";
            pricingCode = "";
            rateType = "";
            packageRates = new PackageRate[0];
            bonusWeightIndicator = "";
            currencyCode = "";
            rateScale = "";
            actualBillingWeight = new Weight();
            totalBillingWeight = new Weight();
            shipmentSurcharges = new Surcharge[0];
            totalDimWeight = new Weight();
            rateZone = "";
        }

        /// <summary>
        /// Builds from the external type. Each string is copied only when non-null, so a null
        /// external string stays "". A null weight likewise leaves the fresh empty Weight in place.
        /// getPackageRates() and getShipmentSurcharges() are dereferenced without a check, so both
        /// must return arrays, which may be empty.
        /// </summary>
        public Rate(com.priravik.rate.Rate o)
        {
            // These defaults match the parameterless constructor and are what any null source
            // field falls back to.
            dimDivisorType = "";
            pricingCode = "";
            rateType = "";
            packageRates = new PackageRate[0];
            bonusWeightIndicator = "";
            currencyCode = "";
            rateScale = "";
            actualBillingWeight = new Weight();
            totalBillingWeight = new Weight();
            shipmentSurcharges = new Surcharge[0];
            totalDimWeight = new Weight();
            rateZone = "";

            if (o.getDimDivisorType() != null) dimDivisorType = string.Copy(o.getDimDivisorType());
            if (o.getPricingCode() != null) pricingCode = string.Copy(o.getPricingCode());
            if (o.getRateType() != null) rateType = string.Copy(o.getRateType());

            // Each element becomes a new internal PackageRate, so this object holds no reference
            // into the external array.
            packageRates = new PackageRate[o.getPackageRates().Length];
            for (int i = 0; i < o.getPackageRates().Length; i++)
                packageRates[i] = new PackageRate(o.getPackageRates()[i]);

            importPricingApplied = o.getImportPricingApplied();
            if (o.getBonusWeightIndicator() != null) bonusWeightIndicator = string.Copy(o.getBonusWeightIndicator());
            dimDivisor = o.getDimDivisor();
            if (o.getCurrencyCode() != null) currencyCode = string.Copy(o.getCurrencyCode());
            fixedFuelIndicator = o.getFixedFuelIndicator();
            // Converted once on entry. Any internal reader of these fields sees the long form, not
            // the original double.
            totalNetFreight = Wrapper.toImp(o.getTotalNetFreight());
            if (o.getRateScale() != null) rateScale = string.Copy(o.getRateScale());
            errorCode = o.getErrorCode();
            totalFreightDiscount = Wrapper.toImp(o.getTotalFreightDiscount());

            if (o.getActualBillingWeight() != null)
                actualBillingWeight = new Weight(o.getActualBillingWeight());
            if (o.getTotalBillingWeight() != null)
                totalBillingWeight = new Weight(o.getTotalBillingWeight());

            shipmentSurcharges = new Surcharge[o.getShipmentSurcharges().Length];
            for (int i = 0; i < o.getShipmentSurcharges().Length; i++)
                shipmentSurcharges[i] = new Surcharge(o.getShipmentSurcharges()[i]);

            fuelPercent = Wrapper.toImp(o.getFuelPercent());
            currencyExchangeRate = Wrapper.toImp(o.getCurrencyExchangeRate());
            minimumChargeApplied = o.getMinimumChargeApplied();

            if (o.getTotalDimWeight() != null)
                totalDimWeight = new Weight(o.getTotalDimWeight());

            totalSurcharges = Wrapper.toImp(o.getTotalSurcharges());
            totalNetCharge = Wrapper.toImp(o.getTotalNetCharge());
            if (o.getRateZone() != null) rateZone = string.Copy(o.getRateZone());
        }

        /// <summary>
        /// Copies another internal Rate. Unlike the external constructor, only rateScale is
        /// null-checked. A null dimDivisorType, pricingCode, rateType, bonusWeightIndicator,
        /// currencyCode or rateZone makes string.Copy throw ArgumentNullException, and a null array
        /// throws on Length. The source must therefore still hold the non-null values its own
        /// constructor set.
        /// </summary>
        public Rate(Rate o)
        {
            dimDivisorType = "";
            pricingCode = "";
            rateType = "";
            packageRates = new PackageRate[0];
            bonusWeightIndicator = "";
            currencyCode = "";
            rateScale = "";
            actualBillingWeight = new Weight();
            totalBillingWeight = new Weight();
            shipmentSurcharges = new Surcharge[0];
            totalDimWeight = new Weight();
            rateZone = "";

            dimDivisorType = string.Copy(o.dimDivisorType);
            pricingCode = string.Copy(o.pricingCode);
            rateType = string.Copy(o.rateType);

            // New arrays with new element objects, so replacing an element in the copy leaves the
            // source's array untouched.
            packageRates = new PackageRate[o.packageRates.Length];
            for (int i = 0; i < o.packageRates.Length; i++)
                packageRates[i] = new PackageRate(o.packageRates[i]);

            importPricingApplied = o.importPricingApplied;
            bonusWeightIndicator = string.Copy(o.bonusWeightIndicator);
            dimDivisor = o.dimDivisor;
            currencyCode = string.Copy(o.currencyCode);
            fixedFuelIndicator = o.fixedFuelIndicator;
            // Already internal longs, so they copy directly with no Wrapper conversion.
            totalNetFreight = o.totalNetFreight;
            if (o.rateScale != null) rateScale = string.Copy(o.rateScale);
            errorCode = o.errorCode;
            totalFreightDiscount = o.totalFreightDiscount;

            actualBillingWeight = new Weight(o.actualBillingWeight);
            totalBillingWeight = new Weight(o.totalBillingWeight);

            shipmentSurcharges = new Surcharge[o.shipmentSurcharges.Length];
            for (int i = 0; i < o.shipmentSurcharges.Length; i++)
                shipmentSurcharges[i] = new Surcharge(o.shipmentSurcharges[i]);

            fuelPercent = o.fuelPercent;
            currencyExchangeRate = o.currencyExchangeRate;
            minimumChargeApplied = o.minimumChargeApplied;
            totalDimWeight = new Weight(o.totalDimWeight);
            totalSurcharges = o.totalSurcharges;
            totalNetCharge = o.totalNetCharge;
            rateZone = string.Copy(o.rateZone);
        }

        /// <summary>
        /// Builds a new external Rate from this one. Each array element and weight goes through its
        /// own toExternal, each long amount through Wrapper.impToDouble, and each string through
        /// safeStringCopy. Arrays and weights set to null after construction are skipped, leaving
        /// the external object's own values for them.
        /// </summary>
        public virtual com.priravik.rate.Rate toExternal()
        {
            com.priravik.rate.Rate result = new com.priravik.rate.Rate();

            result.setDimDivisorType(safeStringCopy(dimDivisorType));
            result.setPricingCode(safeStringCopy(pricingCode));
            result.setRateType(safeStringCopy(rateType));

            if (packageRates != null)
            {
                // Converted element by element into a new external array. An empty internal array
                // gives an empty external one.
                com.priravik.rate.PackageRate[] extRates = new com.priravik.rate.PackageRate[packageRates.Length];
                for (int i = 0; i < packageRates.Length; i++)
                    extRates[i] = packageRates[i].toExternal();

                result.setPackageRates(extRates);
            }

            result.setImportPricingApplied(importPricingApplied);
            result.setBonusWeightIndicator(safeStringCopy(bonusWeightIndicator));
            result.setDimDivisor(dimDivisor);
            result.setCurrencyCode(safeStringCopy(currencyCode));
            result.setFixedFuelIndicator(fixedFuelIndicator);
            // Reverses the Wrapper.toImp applied when the value came in.
            result.setTotalNetFreight( Wrapper.impToDouble(totalNetFreight) );
            result.setRateScale(safeStringCopy(rateScale));
            result.setErrorCode(errorCode);
            result.setTotalFreightDiscount( Wrapper.impToDouble(totalFreightDiscount) );

            if (actualBillingWeight != null)
                result.setActualBillingWeight(actualBillingWeight.toExternal());

            if (totalBillingWeight != null)
                result.setTotalBillingWeight(totalBillingWeight.toExternal());

            if (shipmentSurcharges != null)
            {
                com.priravik.rate.Surcharge[] extSurcharges = new com.priravik.rate.Surcharge[shipmentSurcharges.Length];
                for (int i = 0; i < shipmentSurcharges.Length; i++)
                    extSurcharges[i] = shipmentSurcharges[i].toExternal();

                result.setShipmentSurcharges(extSurcharges);
            }

            result.setFuelPercent( Wrapper.impToDouble(fuelPercent) );
            result.setCurrencyExchangeRate( Wrapper.impToDouble(currencyExchangeRate) );
            result.setMinimumChargeApplied(minimumChargeApplied);

            if (totalDimWeight != null)
                result.setTotalDimWeight(totalDimWeight.toExternal());

            result.setTotalSurcharges( Wrapper.impToDouble(totalSurcharges) );
            result.setTotalNetCharge( Wrapper.impToDouble(totalNetCharge) );
            result.setRateZone(safeStringCopy(rateZone));

            return result;
        }
    }
}
