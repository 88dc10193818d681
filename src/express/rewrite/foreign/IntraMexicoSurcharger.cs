/*
 * Computes the surcharge list for a package rated inside Mexico, then adds a Mexican IVA tax line
 * computed over the base charge plus those surcharges. applySurcharges fills the inherited
 * surcharges list in a fixed order: the optional OPA/ODA check, oversize, overweight, the
 * special-service charges of the first user package, declared value, fuel, and then IVA. After
 * that it hands the list to the package rate. The IVA step must stay after every other surcharge,
 * because it totals whatever the list holds when it runs.
 */
using System;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.rewrite.foreign;
using com.priravik.rate.logging;
using com.priravik.rate.service;
using com.priravik.rate.util;
namespace com.priravik.rate.express.rewrite.foreign
{
    using Surcharge = com.priravik.rate.service.@internal.Surcharge;
    public class IntraMexicoSurcharger : IntraCountrySurcharger
    {
        /// <summary>
        /// Tax-rate table, opened once per instance in the constructor and read by applyIVATax
        /// using the origin postal code and ship date.
        /// </summary>
        private IVATax ivaTax;
        public IntraMexicoSurcharger(ForeignRate rate, InternalPackageRate pr) : base(rate, pr)
        {
            ivaTax = null;
            ivaTax = (IVATax)intraCountryRate.util.openTable("ivatax", java.lang.Class.FromType(typeof(IVATaxDataComponent)), true, 502);
        }
        public override void applySurcharges()
        {
            if (com.priravik.rate.service.VersionController.isEnabled("express.offline.opaOda"))
                checkOpaOdaSurchargeApplicable();
            if (isOversize())
            {
                Surcharge oversizeSurcharge = getOversizeSurcharge(intraCountryRate.rateTable.getOversizeFee(),
                    intraCountryRate.rateTable.getOversizeWaiver());
                surcharges.add(oversizeSurcharge);
            }
            if (isOverweight())
            {
                surcharges.add(getOverweightSurcharge(intraCountryRate.rateTable.getOverweightMinimumFee(),
                    intraCountryRate.rateTable.getOverweightUnitRate(),
                    intraCountryRate.rateTable.getOverweightWaiver()));
            }
            Surcharge resiSurcharge = null;
            // Only the first user package's special-service codes are scanned; each code is parsed
            // to an integer and matched below, and a code with no matching case adds nothing.
            for (int i = 0; i < intraCountryRate.request.userPackages[0].specialServices.Length; i++)
            {
                switch (Text.parseInt(intraCountryRate.request.userPackages[0].specialServices[i]))
                {
                    case 28:
                        resiSurcharge = new Surcharge();
                        resiSurcharge.amount = intraCountryRate.rateTable.getResiFee();
                        // When the waiver differs from 10000, the table fee is multiplied by it
                        // and then rounded through ExpressRounding with 6 and the rate's currency
                        // code; a waiver of exactly 10000 leaves the table fee unchanged.
                        if (intraCountryRate.rateTable.getResiWaiver() != 10000)
                        {
                            resiSurcharge.amount = resiSurcharge.amount * intraCountryRate.rateTable.getResiWaiver();
                            resiSurcharge.amount = ExpressRounding.round(resiSurcharge.amount, 6,
                                foreignRate.currencyCode);
                        }
                        resiSurcharge.description = "Residential Delivery Surcharge";
                        resiSurcharge.code = "28";
                        surcharges.add(resiSurcharge);
                        break;
                    case 9:
                        applySaturdayPickupSurcharge();
                        break;
                    case 1006:
                        // OPA and ODA charges are built from the package billing weight and table
                        // values only while the opaOda feature switch is on; with it off, codes
                        // 1006 and 1000 add nothing.
                        if (com.priravik.rate.service.VersionController.isEnabled("express.offline.opaOda"))
                        {
                            var opaSurcharge = calcOpaSurcharge(pkgRate.billingWeight.amount,
                                intraCountryRate.rateTable.getOpaPerUnit(),
                                intraCountryRate.rateTable.getOpaBase(), intraCountryRate.rateTable.getOpaWaiver());
                            this.surcharges.add(opaSurcharge);
                        }
                        break;
                    case 1000:
                        if (com.priravik.rate.service.VersionController.isEnabled("express.offline.opaOda"))
                        {
                            var odaSurcharge = calcOdaSurcharge(pkgRate.billingWeight.amount,
                                intraCountryRate.rateTable.getOdaRatePerWeight(),
                                intraCountryRate.rateTable.getOdaBase(), intraCountryRate.rateTable.getOdaWaiver());
                            this.surcharges.add(odaSurcharge);
                        }
                        break;
                }
            }
            applyDCVSurcharge();
            applyFuelSurcharge();
            applyIVATax();
            setSurchargesToPackageRate();
        }
        /// <summary>
        /// Sums every surcharge already in the list and adds that to the base charge less freight
        /// discount and rebate. It multiplies the result by the table rate for the origin postal
        /// code and ship date, truncates to long, rounds, and appends it under code 502. The tax
        /// line is appended after the sum is taken, so it is never taxed itself.
        /// </summary>
        private void applyIVATax()
        {
            long total = 0;
            java.util.Iterator it = surcharges.iterator();
            while (it.hasNext())
                total += ((Surcharge) it.next()).amount;
            var taxableCharge = pkgRate.baseCharge - pkgRate.totalFreightDiscount - pkgRate.rebate + total;
            var taxRate = ivaTax.getIVATaxPct(intraCountryRate.request.origin.postalCode, intraCountryRate.request.shipDate);
            var taxAmount = (long)(taxableCharge * taxRate);
            taxAmount = ExpressRounding.round(taxAmount, 6, intraCountryRate.currencyCode);
            var tax = new Surcharge {amount = taxAmount, code = "502", description = "Mexico IVA"};
            surcharges.add(tax);
        }
        /// <summary>
        /// Adds a declared value charge only when the request's declared-value currency code
        /// matches "NMP" ignoring case and the summed declared value exceeds 1; in every other case
        /// nothing is added.
        /// </summary>
        public override void applyDCVSurcharge()
        {
            long declaredValue = 0;
            // Declared values are summed over all user packages, unlike the special-service loop,
            // which reads only the first package.
            for (var i = 0; i < rate.request.userPackages.Length; i++)
                declaredValue += rate.request.userPackages[i].declaredValue;
            if ("NMP".ToUpper().Equals(intraCountryRate.request.declaredValueCurrencyCode.ToUpper()))
            {
                if (declaredValue > 1)
                {
                    var decValBase = intraCountryRate.rateTable.getDeclaredValueBase()*100;
                    var decValBreak = intraCountryRate.rateTable.getDcvBreak();
                    var decValAmount = intraCountryRate.rateTable.getDeclaredValueRate();
                    var decValWaiver = intraCountryRate.rateTable.getDeclaredValueWaiver();
                    // Worked example: a table base of 100 becomes 10000 above; a declared total of
                    // 50000 gives (50000 - 10000) * 0.01 = 400, and a table rate of 250 makes 650
                    // before the waiver and the minimum are applied.
                    var decAmount = (long) ((declaredValue - decValBase)*0.01);
                    decAmount += decValAmount;
                    if (decValWaiver != 10000)
                    {
                        decAmount = decAmount*decValWaiver;
                        decAmount = ExpressRounding.round(decAmount, 6, rate.currencyCode);
                    }
                    // The break value acts as a floor, applied after the waiver: a computed 650
                    // against a break of 800 is raised to 800.
                    if (decAmount < decValBreak)
                        decAmount = decValBreak;
                    var declaredValueSurcharge = new Surcharge
                    {
                        amount = decAmount,
                        code = "2",
                        description = "Declared Value Charge"
                    };
                    surcharges.add(declaredValueSurcharge);
                }
            }
        }
    }
}
