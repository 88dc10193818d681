/*
 * Holds one rating reply (the list of rates, the rate flagged as actual, service, packaging,
 * declared-value rate type and messages) and converts the money amounts in its rates from
 * hundredths to whole units. applyCorrection walks rateList and runs setTotalExpressRate on each
 * Rate. That call divides package, surcharge and discount amounts by 100 in place and fills in the
 * rate-level totals from sums taken before that division. A flag limits the conversion to one pass
 * per response, since every pass divides the same objects again, and _applyRateCorrection is a
 * second form of the conversion that takes three of the rate totals from the Rate itself instead
 * of summing them.
 */
using System;
using Serializable = java.io.Serializable;
using com.priravik.rate.util;
using Utilities = com.ms.vjsharp.util.Utilities;
namespace com.priravik.rate
{
    public class RateResponse
        :
        Serializable
    {

        private System.String declaredValueRateType;
        private Rate[] rateList;
        private System.String actualRateIndicator;
        private Rate actualRate;
        private System.String service;
        private System.String packagingType;
        /// <summary>
        /// Set once applyCorrection has converted rateList; it stops a second division by 100,
        /// which would turn 15.50 into 0.155.
        /// </summary>
        private bool appliedCorrection = false;
        /// <summary>
        /// Version id for java.io serialization of this class.
        /// </summary>
        private const long serialVersionUID = 1L;
        private System.String[] messages = null;

        public RateResponse()
        {
        }

        public virtual void setDeclaredValueRateType(System.String declaredValueRateType)
        {
            this.declaredValueRateType = declaredValueRateType;
        }

        public virtual System.String getDeclaredValueRateType()
        {
            return declaredValueRateType;
        }

        public virtual void setRateList(Rate[] rateList)
        {
            this.rateList = rateList;
        }

        public virtual Rate[] getRateList()
        {
            return rateList;
        }

        public virtual System.String getActualRateIndicator()
        {
            return actualRateIndicator;
        }

        public virtual void setActualRateIndicator(System.String actualRateIndicator)
        {
            this.actualRateIndicator = actualRateIndicator;
        }

        public virtual Rate getActualRate()
        {
            return actualRate;
        }

        public virtual void setActualRate(Rate actualRate)
        {
            this.actualRate = actualRate;
        }

        public virtual System.String getService()
        {
            return this.service;
        }

        public virtual void setService(System.String service)
        {
            this.service = service;
        }

        public override System.String ToString()
        {
            // Formatting is handed to ObjectPrinter with the label "RateResponse".
            System.String output = ObjectPrinter.convertRateResponseToString(this, "RateResponse", 0);
            return output;
        }

        /// <summary>
        /// Converts every Rate in rateList through setTotalExpressRate, then sets appliedCorrection
        /// so later calls return at once; rateList must be set before the first call.
        /// </summary>
        public virtual void applyCorrection()
        {
            if (!appliedCorrection)// - apply 2.4 correction only once
            {
                for (int i = 0; i < this.rateList.Length; i++)  //WSDL-Operations-> wsd:getRates -> return value 
                {
                    setTotalExpressRate(rateList[i]);
                }
                appliedCorrection = true;
            }
        }

        /// <summary>
        /// Converts one Rate in place and recomputes its totals. Per package, base and minimum
        /// charge are simply divided by 100, while net charge, net freight, rebate, surcharge and
        /// discount amounts are first added in raw form to long running totals and then divided.
        /// Shipment-level surcharges join the surcharge total the same way. The rate totals are
        /// divided by 100 once at the end rather than per package, and null package, surcharge or
        /// discount arrays are skipped.
        /// </summary>
        public static void setTotalExpressRate(Rate rate)
        {
            long totalNetCharge = 0;
            long totalSurcharges = 0;
            long totalDiscounts = 0;
            long totalNetFreight = 0;
            long totalRebate = 0;

            PackageRate[] myPackageRates = rate.getPackageRates();        //WSDL-rate->wsd:packageRates

            if (myPackageRates != null)
            {
                for (int i = 0; i < myPackageRates.Length; i++)
                {
                    //WSDL-packageRates->wsd:baseCharge
                    myPackageRates[i].setBaseCharge((double)myPackageRates[i].getBaseCharge() / 100);

                    //WSDL-packageRates->wsd:minimumCharge
                    myPackageRates[i].setMinimumCharge((double)myPackageRates[i].getMinimumCharge() / 100);

                    // The raw value is added before the setter below scales it; swapping these two
                    // lines would sum already-divided amounts. Example: net charges 1250 and 300
                    // give totalNetCharge 1550, stored on the Rate as 15.5.
                    totalNetCharge = Utilities.doubleToLong(totalNetCharge + myPackageRates[i].getNetCharge());         //WSDL-packageRates->wsd:netCharge
                    myPackageRates[i].setNetCharge((double)myPackageRates[i].getNetCharge() / 100);

                    totalNetFreight = Utilities.doubleToLong(totalNetFreight + myPackageRates[i].getNetFreight());       //WSDL-packageRates->wsd:netFreight
                    myPackageRates[i].setNetFreight((double)myPackageRates[i].getNetFreight() / 100);

                    totalRebate = Utilities.doubleToLong(totalRebate + myPackageRates[i].getRebate());                   //WSDL-packageRates->wsd:rebate
                    myPackageRates[i].setRebate((double)myPackageRates[i].getRebate() / 100);

                    Surcharge[] surcharges = myPackageRates[i].getSurcharges();       //WSDL-packageRates->wsd:surcharges
                    if (surcharges != null)
                    {
                        for (int j = 0; j < surcharges.Length; j++)                              //WSDL-surcharges-> wsd:amount
                        {
                            totalSurcharges = Utilities.doubleToLong(totalSurcharges + surcharges[j].getAmount());       //WSDL-surcharges-> wsd:amount
                            surcharges[j].setAmount((double)surcharges[j].getAmount() / 100);
                        }
                    }

                    // Reset per package, so each package's totalFreightDiscount covers only its
                    // own discounts, while totalDiscounts keeps the sum over all packages for the
                    // Rate.
                    long totalFreightDiscount = 0;
                    Discount[] discounts = myPackageRates[i].getDiscounts();          //WSDL-packageRates->wsd:discounts
                    if (discounts != null)
                    {
                        for (int j = 0; j < discounts.Length; j++)                               //WSDL-discounts-> wsd:amount
                        {
                            totalFreightDiscount = Utilities.doubleToLong(totalFreightDiscount + discounts[j].getAmount());  //WSDL-discounts-> wsd:amount
                            totalDiscounts = Utilities.doubleToLong(totalDiscounts + discounts[j].getAmount());
                            discounts[j].setAmount((double)discounts[j].getAmount() / 100);
                        }
                    }
                    //WSDL-discounts-> wsd:totalFreightDiscount
                    myPackageRates[i].setTotalFreightDiscount((double)totalFreightDiscount / 100);
                }
            }

            // Shipment surcharges belong to no package, so they are added to totalSurcharges after
            // the package loop and scaled the same way.
            Surcharge[] shipmentSurcharge = rate.getShipmentSurcharges();   //WSDL-rate->wsd:shipmentSurcharges
            if (shipmentSurcharge != null)
            {
                for (int i = 0; i < shipmentSurcharge.Length; i++)                   //WSDL-surcharges-> wsd:amount
                {
                    totalSurcharges = Utilities.doubleToLong(totalSurcharges + shipmentSurcharge[i].getAmount());  //WSDL-surcharges-> wsd:amount
                    shipmentSurcharge[i].setAmount((double)shipmentSurcharge[i].getAmount() / 100);
                }
            }

            //WSDL-Operations-> wsd:getRates -> return value 
            rate.setTotalSurcharges((double)totalSurcharges / 100);

            //WSDL-Operations-> wsd:getRates -> return value 
            rate.setTotalFreightDiscount((double)totalDiscounts / 100);

            //WSDL-Operations-> wsd:getRates -> return value 
            rate.setTotalNetCharge((double)totalNetCharge / 100);

            //WSDL-Operations-> wsd:getRates -> return value 
            rate.setTotalNetFreight((double)totalNetFreight / 100);

        }
        /// <summary>
        /// Converts a Rate much as setTotalExpressRate does, but sums discounts after dividing
        /// them, so the package and rate totalFreightDiscount values come out already in units.
        /// totalNetCharge, totalNetFreight and totalSurcharges are taken from the Rate's own values
        /// and divided by 100 rather than recomputed, and shipment surcharges are left as they are.
        /// getPackageRates must not return null here. Returns the same Rate object.
        /// </summary>
        private Rate _applyRateCorrection(Rate rate)
        {
            PackageRate[] packageRates = rate.getPackageRates();  // - wsd:packageRates
            int pkgRateCount = packageRates.Length;
            PackageRate pkgRate = null;
            Surcharge[] pkgSurcharges = null;  // - wsd:packageRate/wsd:surcharges
            Discount[] pkgDiscounts = null;    // - wsd:packageRate/wsd:discounts
            double rateVal = 0.0d;

            for (int i = 0; i < pkgRateCount; i++)
            {
                // Reset per package so each package's totalFreightDiscount holds only its own
                // discounts; rateVal carries the running sum across packages.
                double netTotalDiscounts = 0;
                // walk thru packageRates[] setting each member to value specified per service contract 2004.4b
                pkgRate = packageRates[i];
                // - wsd:baseCharge
                pkgRate.setBaseCharge((double)pkgRate.getBaseCharge() / 100);
                // - wsd:netCharge
                pkgRate.setNetCharge((double)pkgRate.getNetCharge() / 100);
                // - wsd:rebate
                pkgRate.setRebate((double)pkgRate.getRebate() / 100);
                // - wsd:minimumCharge
                pkgRate.setMinimumCharge((double)pkgRate.getMinimumCharge() / 100);
                // - wsd:netFreight
                pkgRate.setNetFreight((double)pkgRate.getNetFreight() / 100);
                // - wsd:packageRates[i] surcharges
                pkgSurcharges = pkgRate.getSurcharges();
                if (pkgSurcharges != null)
                {
                    for (int j = 0; j < pkgSurcharges.Length; j++)
                    {
                        pkgSurcharges[j].setAmount((double)pkgSurcharges[j].getAmount() / 100);
                    }
                }
                pkgRate.setSurcharges(pkgSurcharges);
                // - wsd:packageRates[i] discounts
                pkgDiscounts = pkgRate.getDiscounts();
                if (pkgDiscounts != null)
                {
                    for (int j = 0; j < pkgDiscounts.Length; j++)
                    {
                        pkgDiscounts[j].setAmount((double)pkgDiscounts[j].getAmount() / 100);
                        // Reads the amount after the setter above, so the sum is in units: raw 250
                        // and 50 give 2.5 + 0.5 = 3.0.
                        netTotalDiscounts = netTotalDiscounts + pkgDiscounts[j].getAmount();
                    }
                }
                pkgRate.setDiscounts(pkgDiscounts);
                // - wsd:packageRates[i] -totalFreightDiscount =
                pkgRate.setTotalFreightDiscount(netTotalDiscounts);
                rateVal = rateVal + netTotalDiscounts;
                packageRates[i] = pkgRate;
            }
            // - wsd:packageRates =
            rate.setPackageRates(packageRates);
            // - wsd:totalFreightDiscount =
            rate.setTotalFreightDiscount(rateVal);
            // - wsd:totalNetCharge =
            rate.setTotalNetCharge((double)rate.getTotalNetCharge() / 100);
            // - wsd:totalNetFreight =
            rate.setTotalNetFreight((double)rate.getTotalNetFreight() / 100);
            // - wsd:totalSurcharges =
            rate.setTotalSurcharges((double)rate.getTotalSurcharges() / 100);

            return rate;
        }

        public virtual System.String getPackagingType()
        {
            return this.packagingType;
        }
        public virtual void setPackagingType(System.String packagingType)
        {
            this.packagingType = packagingType;
        }
        public virtual System.String[] getMessages()
        {
            return this.messages;
        }
        public virtual void setMessages(System.String[] value)
        {
            this.messages = value;
        }
    }
}
