/*
 * Holds the per-request state that express rating subclasses share. The constructor stores the
 * request and helper, loads the customer and earned-discount tables, then derives internal flags
 * from the request, the customer flags and the package special services. Subclasses implement the
 * abstract steps (rate scale, dim weight, surcharges, caps, adjustments, bundle rates) and read
 * the public fields set here. validateRequest checks the ship date and account against the loaded
 * customer and gates special service 5000 on a customer flag. applyShipmentSurcharges merges
 * shipment-level surcharges into a package rate and recomputes its net charge.
 */
using System;
using System.Collections;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataComponents;

namespace com.priravik.rate.express.rewrite
{
    using com.priravik.rate.service.@internal;
    public abstract partial class ExpressRater
    {
        public Util util = null;
        public RateRequest request = null;
        public Entities.Customer customer = null;
        public Entities.EarnedDiscount ed = null;

        /// <summary>
        /// These flags start false and are set only by populateInternalFlags. Nothing here clears
        /// them, so one matching package or code leaves a flag true.
        /// </summary>
        public bool holdAtLocation = false;
        public bool dropOff = false;
        public bool bso = false;
        public bool natb = false;
        public bool bh = false;
        /// <summary>
        /// For services starting with "SP", populateInternalFlags returns early, so
        /// internalServiceCode stays 0 and transType stays '\0'.
        /// </summary>
        public int internalServiceCode;
        public char transType;

        public bool isBonusWeightEnvelope = false;

        public ExpressRater(Util util, RateRequest request)
        {
            this.util = util;
            this.request = request;

            // bh must be known before the tables open, because the list account opens both tables
            // with the extra "9999999" argument.
            this.bh = "999999999".Equals(request.shipperAccountNumber);
            if (bh)
            {
                customer = (Entities.Customer)util.openTable("CUST", typeof(CustomerDataComponent), true, 1027, "9999999");

                //getEarnedDisc
                ed = (Entities.EarnedDiscount)util.openTable("eddom", typeof(EarnedDiscountDataComponent), false, 1049, "9999999");

            }
            else
            {
                customer = (Entities.Customer)util.openTable("CUST", typeof(CustomerDataComponent), true, 1027);

                //getEarnedDisc
                ed = (Entities.EarnedDiscount)util.openTable("eddom", typeof(EarnedDiscountDataComponent), false, 1049);

            }

            // This runs last because it reads customer.getFlags(), so the customer table must
            // already be loaded.
            populateInternalFlags();
        }

        /// <summary>
        /// Leaves util, request and customer null, so callers must assign them before calling any
        /// method that reads them.
        /// </summary>
        public ExpressRater()
        {
        }

        private void populateInternalFlags()
        {
            // SP services skip every derived flag, including the customer-flag and package checks
            // below.
            if (request.service.StartsWith("SP")) return;
            UserPackage[] packages = null;
            if (request.isSummary())
            {
                // A summary request carries one shipmentSummary instead of package lists. Wrapping
                // it in a one-element array lets the loop below handle both shapes the same way.
                int i = 1;
                packages = new UserPackage[i];
                packages[0] = request.shipmentSummary;
            }
            else
                packages = request.userPackages;
            this.bh = "999999999".Equals(request.shipperAccountNumber);
            this.internalServiceCode = getInternalServiceType();
            this.transType = getTransType();
            // dropOff is true for "Y" in any case, or for numeric text equal to 4 or 5, so "04" or
            // " 5" also count.
            if ("Y".Equals(request.dropOffType, StringComparison.CurrentCultureIgnoreCase))
                this.dropOff = true;
            else if (compareStringToInt(request.dropOffType, 4) || compareStringToInt(request.dropOffType, 5))
                this.dropOff = true;
            string flags = this.customer.getFlags();
            if (flags != null && flags.Length > 2)
            {
                switch (char.ToUpper(flags[2]))
                {
                    case 'D':
                    case 'I':
                    case 'B':
                        this.isBonusWeightEnvelope = true;
                        break;
                }
            }
            // A package with null specialServices is skipped by the inner loop condition. Codes 1,
            // 40 and 5000 map to holdAtLocation, bso and natb, and each code sets at most one
            // flag.
            for (int p = 0; p < packages.Length; p++)
            {
                for (int i = 0; packages[p].specialServices != null && i < packages[p].specialServices.Length; i++)
                {
                    if (compareStringToInt(packages[p].specialServices[i], 1))
                        this.holdAtLocation = true;
                    else if (compareStringToInt(packages[p].specialServices[i], 40))
                        this.bso = true;
                    else if (compareStringToInt(packages[p].specialServices[i], 5000))
                        this.natb = true;
                }
            }
        }

        public virtual bool isList() => bh;

        /// <summary>
        /// True when the text is a whole number equal to the code, so "04" matches 4. Null or
        /// non-numeric text matches no code.
        /// </summary>
        public virtual bool compareStringToInt(string s, int code)
        {
            return s != null && com.priravik.rate.util.Text.isAllNumeric(s.Trim()) && com.priravik.rate.util.Text.parseInt(s) == code;
        }

        public virtual int getInternalServiceType() => com.priravik.rate.express.Entities.ServiceConversionTable.getInternalServiceType(getTransType(), request.service);

        public virtual char getTransType() => ServiceConversionTable.getTransType(request);

        public virtual void validateRequest()
        {
            if (this.customer != null)
            {
                // The date window is inclusive. A shipDate equal to the start or end date passes,
                // while one day before the start gives 504 and one day after the end gives 503.
                if (request.shipDate.CompareTo(customer.getStartDate()) < 0)
                    throw new RatingException(
                          504,
                          ("Early rate in rate table MeterNbr:" + request.meterNumber)
                       + " Error: shipDate is earlier than date in cust Object");
                if (request.shipDate.CompareTo(customer.getEndDate()) > 0)
                    throw new RatingException(
                          503,
                          ("Rate Expired Date in Rate Table MeterNbr:" + request.meterNumber)
                       + " Error: shipDate is later than date in cust Object");
                // The list account (isList: "999999999", or "000000000" for SmartPost, which the
                // engine's list pass uses) is exempt. Every other shipper account must equal the
                // customer's account number.
                if (!isList() &&
                      !request.shipperAccountNumber.Equals(customer.getAccountNumber()))
                    throw new RatingException(
                          201,
                          ("Account Number is missing or invalid. MeterNbr:" + request.meterNumber)
                       + " Error: account number doesn't match cust Object");
            }
            // The 5000 gate applies to every shipper account except "999999999". Only the first
            // package's services are examined, or the summary's when there are no packages.
            if (!"999999999".Equals(request.shipperAccountNumber))
            {
                bool specialService = false;
                string[] specialServices = (request.userPackages != null && request.userPackages.Length > 0)
                    ? request.userPackages[0].specialServices
                    : (request.isSummary() ? request.shipmentSummary.specialServices : null);
                if (specialServices != null)
                {
                    for (int i = 0; i < specialServices.Length; i++)
                    {
                        // This is an exact string match, so "05000" or " 5000" do not count here,
                        // unlike compareStringToInt.
                        if ((("" + 5000).Equals(specialServices[i])))
                        {
                            specialService = true;
                            break;
                        }
                    }
                }
                // Without a loaded customer the gate is skipped. With one, the fourth flag
                // character must be an uppercase 'Y'; a shorter or null flags string fails with
                // 508.
                if (specialService && customer != null)
                {
                    string flags = customer.getFlags();
                    if (flags == null || flags.Length < 4 || flags[3] != 'Y')
                        throw new RatingException(
                              508,
                              "NATB not Allowed" + "MeterNbr:" + request.meterNumber
                           + " Error: NATB is not enabled for this account");
                }
            }
        }

        /// <summary>
        /// When shipmentSurcharges is null, pr is left untouched.
        /// </summary>
        public virtual void applyShipmentSurcharges(InternalPackageRate pr, java.util.Hashtable shipmentSurcharges)
        {
            // The package's own surcharges come first. Shipment surcharges are appended in the
            // Hashtable's key enumeration order.
            ArrayList surList = new ArrayList(pr.surcharges);
            if (shipmentSurcharges != null)
            {
                java.util.Enumeration enumeration = shipmentSurcharges.keys();
                while (enumeration.hasMoreElements())
                {
                    Object key = enumeration.nextElement();
                    Surcharge sur = (Surcharge)shipmentSurcharges.@get(key);
                    surList.Add(sur);
                }
                pr.surcharges = new Surcharge[surList.Count];
                long shipSurcharges = 0;
                for (int i = 0; i < surList.Count; i++)
                {
                    Object sur = surList[i];
                    pr.surcharges[i] = (Surcharge)sur;
                    // Both branches add the same amount field. The DasSurcharge cast only selects
                    // that type's member.
                    if (typeof(DasSurcharge).IsInstanceOfType(sur))
                        shipSurcharges += ((DasSurcharge)sur).amount;
                    else
                        shipSurcharges += ((Surcharge)sur).amount;
                }
                // The net charge is rebuilt from scratch and counts every surcharge in the merged
                // list. For example, a base of 1000, a discount of 200, package surcharges of 50
                // and shipment surcharges of 30 give 880.
                pr.netCharge = pr.baseCharge - pr.totalFreightDiscount + shipSurcharges;
            }
        }
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object clone = base.MemberwiseClone();
            return clone;
        }

        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

        /// <summary>
        /// Subclasses provide these rating steps. This class only supplies the shared state,
        /// validation and shipment-surcharge merge that they build on.
        /// </summary>
        public abstract int bumpService(int serviceType, Weight w);

        public abstract void calculateNetFreight(ExpressRate rs, InternalPackageRate pr);

        public abstract string[] applySurchargeCaps(ExpressRate rate);

        public abstract void applyAdjustments(InternalPackageRate pr);

        public abstract ExpressRate getBundleRate(ExpressRate packageRate,string[] cappedSurcharges, DimWeight dimWeigher);

        public abstract ExpressRate loadRateScale();

        public abstract DimWeight createDimWeightObject();

        public abstract void applySurcharges(InternalPackageRate[] ipr, java.util.Hashtable shipmentSurcharges);

    }
}
