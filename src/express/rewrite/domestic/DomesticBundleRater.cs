namespace com.priravik.rate.express.rewrite.domestic
{
using System;
using java.util;
using com.priravik.rate.service.@internal;
using com.priravik.rate.util;

/// <summary>
/// Rates each bundle of packages as one heavier package. Its weights and charges are then spread
/// back over the member packages by billing-weight share, and integer remainders are pushed onto
/// packages one unit at a time, so package sums match the bundle totals exactly.
/// </summary>
public class DomesticBundleRater
{
    /// This class takes a rating request that contains 2 or more packages
    /// (they get called pieces on this shipment), and turns these perPackageee
    /// 'legacy' rates into a bundled Package+ or Home Delivery rate.  This
    /// means that all the normal rating that has been done for that perPackage
    /// rate (Base Charge, Rebate, Discounts and Surcharges) has to 'ride
    /// along' in the Bundled Rate (Billing Weights, Dim Weights, Base Charges,
    /// Rebates, Discounts and Surcharges).  What we are doing here is
    /// calculating the weighted percentage of the entire shipment that a
    /// package represents and using that to determine what its allocation is
    /// of the total.  The sum of these bundled charges must equal the total
    /// for the entire shipment, and since rounding 'dust' may not be left
    /// in the calculation of these bundled rates, we have long'ish
    /// string of code in place to accomplish this.  Note that we work
    /// basically the same way with the dimWeights here.  We used to new up
    /// Package+ and Home Delivery rates that we reported to the customer,
    /// while Express rates just used the original 'perPackage' rate.  Now, we
    /// do this consistenly (CRS 3.1 Rel 5).
    private static long mult = 100000L;
    /// <summary>
    /// Half of mult. Adding it before dividing by mult rounds a non-negative scaled product to the
    /// nearest whole unit, with halves rounding up.
    /// </summary>
    private static long half = 50000L;
    /// <summary>
    /// Limits how many packages go in one bundle when bundles are split. It is int.MaxValue, so no
    /// bundle is ever closed for its package count.
    /// </summary>
    private static int maxBundleSize = int.MaxValue;
    private DomesticRater dr = null;
    private DomesticRate perPackageRate = null;
    private DomesticRate bundledPackageRate = null;
    private DimWeight dimWeigher = null;
    private ArrayList bundleList = null;
    /// <summary>
    /// Set per bundle in getAllBundledPackageRates and read later in getOneBundledPackageRate. Once
    /// it becomes true it stays true for the remaining bundles of this rater.
    /// </summary>
    private bool protectedCustomer = false;
    
    /// <summary>
    /// The rater and rate arguments must really be DomesticRater and DomesticRate, because both
    /// casts throw otherwise. cappedSurcharges is accepted but not stored.
    /// </summary>
    public DomesticBundleRater(ExpressRater rater, ExpressRate originalPerPackageRate, String[] cappedSurcharges, DimWeight dimWeigher) : base()
    {
        this.dr = (DomesticRater)rater;
        this.perPackageRate = (DomesticRate)originalPerPackageRate;
        this.dimWeigher = dimWeigher;
    }
    
    /// Checks package rate, see if it has a DG or Dry Ice surcharge.
    private bool isDG(InternalPackageRate pr)
    {
        com.priravik.rate.service.@internal.Surcharge[] sl = pr.surcharges;
        for (int i = 0; i < sl.Length; ++i)
        {
            if (String.Compare(sl[i].code, "" + 43, true) == 0 || String.Compare(sl[i].code, "" + 10, true) == 0)
            {
                return true;
            }
        }
        return false;
    }
    
    /// production code -- creates a single bundle unless the multiplier is enabled
    private void createBundles()
    {
        if (com.priravik.rate.service.VersionController.isEnabled("offline.multiplier"))
        {
            // if multiplier is enabled partition packages into bundles according
            // to piece Id; bundle always starts with Id 0000.

            bundleList = new ArrayList();
            ArrayList bl = new ArrayList();

            // bundleNumber is never advanced, so any package whose number is not 0 closes the
            // current bundle before it is added.
            int bundleNumber = 0;
            // Packages are expected to arrive grouped by bundleNumber. A bundle closes when the
            // number changes, or when it already holds maxBundleSize packages, and the package
            // that closes it starts the next bundle.
            for (int i = 0; i < perPackageRate.packageRates.Length; ++i)
            {
                bool end_bundle = false;
                InternalPackageRate pr = (InternalPackageRate)perPackageRate.packageRates[i];
                if (pr.bundleNumber != bundleNumber)
                {
                    end_bundle = true;
                }

                if (bl.size() >= maxBundleSize)
                {
                    end_bundle = true;
                }

                // An empty bundle is never added. This covers the first package and any package
                // that would close a bundle that has nothing in it yet.
                if (end_bundle && bl.size() > 0)
                {
                    bundleList.add(bl.toArray(new InternalPackageRate[0]));
                    bl = new ArrayList();
                }

                bl.add(perPackageRate.packageRates[i]);
            }
            // Flushes the last open bundle. Each bundle in bundleList is stored as an
            // InternalPackageRate array.
            if (bl.size() > 0)
            {
                bundleList.add(bl.toArray(new InternalPackageRate[0]));
            }
        }
        else
        {
            bundleList = new ArrayList();
            bundleList.add(perPackageRate.packageRates);
        }
    }
    
    private void printABundle(String text, ArrayList bl)
    {
        Console.Out.WriteLine();
        Console.Out.WriteLine("printABundle: " + text);
        Console.Out.WriteLine("Start Bundle List, size = " + bl.size());
        for (int i = 0; i < bl.size(); ++i)
        {
            Object o = bl.get(i);
            // A bundle list can hold either single package rates or package arrays, so each entry
            // is printed according to its runtime class.
            if (((Object)com.ms.vjsharp.lang.ObjectImpl.getClass(o)).Equals((java.lang.Class.FromType(typeof(InternalPackageRate)))))
            {
                Console.Out.WriteLine("  package[" + i + "]: " + ((InternalPackageRate)o));
            }
            else
            {
                Console.Out.WriteLine("  bundle # " + i);
                InternalPackageRate[] iprl = (InternalPackageRate[])o;
                for (int j = 0; j < iprl.Length; ++j)
                {
                    Console.Out.WriteLine("    iprl[" + j + "]: " + ((InternalPackageRate)iprl[j]));
                }
            }
        }
        Console.Out.WriteLine("End Bundle List");
        Console.Out.WriteLine();
    }
    
    private void printABundle(String text, InternalPackageRate[] iprl)
    {
        Console.Out.WriteLine();
        Console.Out.WriteLine("printABundle: " + text);
        Console.Out.WriteLine("Start Bundle List, size = " + iprl.Length);
        for (int j = 0; j < iprl.Length; ++j)
        {
            Console.Out.WriteLine("    iprl[" + j + "]: " + ((InternalPackageRate)iprl[j]));
        }
        Console.Out.WriteLine("End Bundle List");
        Console.Out.WriteLine();
    }
    
    /// <summary>
    /// Splits the packages into one group whose rates carry either surcharge code tested in isDG
    /// and one group without them. Each group is then cut into bundles, and group membership stays
    /// in package order.
    /// </summary>
    private void xcreateBundles()
    {
        ArrayList dgBundle = new ArrayList();
        ArrayList nonDgBundle = new ArrayList();
        
        // find DG packages and put them in one list.
        
        InternalPackageRate[] iprl = (InternalPackageRate[])perPackageRate.packageRates;
        for (int i = 0; i < iprl.Length; ++i)
        {
            if (isDG(iprl[i]))
            {
                dgBundle.add(iprl[i]);
            }
            else
            {
                nonDgBundle.add(iprl[i]);
            }
        }
        
        bundleList = new ArrayList();
        
        // Create DG bundles
        
        ArrayList bl = new ArrayList();
        for (int i = 0; i < dgBundle.size(); ++i)
        {
            bl.add(dgBundle.get(i));
            // The bundle is flushed only after it grows past maxBundleSize, so each bundle cut
            // here holds maxBundleSize + 1 packages.
            if (bl.size() > maxBundleSize)
            {
                bundleList.add(bl.toArray(new InternalPackageRate[0]));
                bl = new ArrayList();
            }
        }
        if (bl.size() > 0)
        {
            bundleList.add(bl.toArray(new InternalPackageRate[0]));
        }
        
        // Create non DG part
        
        bl = new ArrayList();
        for (int i = 0; i < nonDgBundle.size(); ++i)
        {
            bl.add(nonDgBundle.get(i));
            if (bl.size() > maxBundleSize)
            {
                bundleList.add(bl.toArray(new InternalPackageRate[0]));
                bl = new ArrayList();
            }
        }
        if (bl.size() > 0)
        {
            bundleList.add(bl.toArray(new InternalPackageRate[0]));
        }
    }
    
    /// Create first bundle from first package only, and modify surcharges.
    
    /// Weights are of course per bundle, they accumulate, Base and Discount do not,
    /// surcharges are those of the bundled plus all percentage ones recalculated to per package
    /// plus all of the other types that are associated with the package.
    
    private ArrayList fixFirstPackage(InternalPackageRate bundledRate, InternalPackageRate firstPackage)
    {
        // devide surcharges into percentage and other ones
        
        ArrayList percentSurcharges = new ArrayList();
        ArrayList otherSurcharges = new ArrayList();
        
        for (int i = 0; i < bundledRate.surcharges.Length; ++i)
        {
            Object surcharge = bundledRate.surcharges[i];
            String code = null;
            bool caped = false;
            // DasSurcharge is tested first and read through its own type. Any other entry is read
            // as a plain Surcharge.
            if (java.lang.Class.FromType(typeof(com.priravik.rate.service.@internal.DasSurcharge)).isInstance(surcharge))
            {
                code = ((com.priravik.rate.service.@internal.DasSurcharge)surcharge).code;
                caped = ((com.priravik.rate.service.@internal.DasSurcharge)surcharge).capped;
            }
            else
            {
                code = ((com.priravik.rate.service.@internal.Surcharge)surcharge).code;
                caped = ((com.priravik.rate.service.@internal.Surcharge)surcharge).capped;
            }
            
            int type = DomesticSurcharger.getSurchargeType(code);
            if ((type == DomesticSurcharger.PERCENT && !caped) || type == DomesticSurcharger.PERCENT_DISCOUNT)
            {
                percentSurcharges.add(surcharge);
            }
            else
            {
                otherSurcharges.add(surcharge);
            }
        }
        
        // move percentage surcharges into the first package rate
        
        firstPackage.surcharges = (com.priravik.rate.service.@internal.Surcharge[])((Object[])percentSurcharges.toArray(new com.priravik.rate.service.@internal.Surcharge[0]));
        return otherSurcharges;
    }
    
    /// Helper method for proRateSurcharges.
    
    private int surchargeIndex(String code, com.priravik.rate.service.@internal.Surcharge[] sl)
    {
        for (int i = 0; i < sl.Length; ++i)
        {
            if (String.Equals(sl[i].code, code))
            {
                return i;
            }
        }
        return - 1;
    }
    
    /// This is called for each of the packages in the Bundle to prorate
    /// the bundle discounts to the other packages in the bundle.  The
    /// ratio here will add up to 1.0 quite nicely in a previous method.
    
    private void proRateDiscounts(InternalPackageRate pr, long weightRatio, com.priravik.rate.service.@internal.Discount[] bundledDiscounts)
    {
        Discount[] discounts = new Discount[bundledDiscounts.Length];
        for (int i = 0; i < bundledDiscounts.Length; ++i)
        {
            discounts[i] = new Discount(bundledDiscounts[i]);
            // For example, 30000 * 1234 + 50000 = 37070000, and dividing by mult gives 370.
            discounts[i].amount = (half + bundledDiscounts[i].amount * weightRatio) / mult;
        }
        pr.discounts = discounts;
    }
    
    /// This is called for each of the packages in the Bundle to
    /// mathematically 'prorate' the bundle surcharges to the other
    /// packages in the bundle.  This starts with a list of the
    /// InternalPackageRate's surcharges and then adds the Bundle's
    /// surcharges if it does not already exist in the list.
    virtual public void proRateSurcharges(InternalPackageRate proratedPackageRate, long ratio, long totalDecValInput, int pkgCount, ArrayList bundledSurchargeList)
    {
        ArrayList sl = new ArrayList();
        
        for (int i = 0; i < bundledSurchargeList.size(); ++i)
        {
            com.priravik.rate.service.@internal.Surcharge s = (com.priravik.rate.service.@internal.Surcharge)bundledSurchargeList.get(i);
            long amount = 0L;
            switch (DomesticSurcharger.getSurchargeType(s.code))
            {
                
                case DomesticSurcharger.PERCENT: 
                    // Percent surcharges that are not capped were already moved to the first
                    // package by fixFirstPackage, so only capped ones are spread here.
                    if (s.capped)
                    {
                        amount = (half + ratio * s.amount) / mult;
                    }

                    break;
                
                case DomesticSurcharger.POOLED_PIECE: 
                case DomesticSurcharger.COD: 
                    amount = (half + ratio * s.amount) / mult;

                    break;
                
                case DomesticSurcharger.PIECE: 
                    // PIECE surcharges are split evenly by count and truncated. For example, 100
                    // over 3 packages gives 33 each, and the remaining 1 is settled in
                    // finishShipmentRate.
                    amount = s.amount / pkgCount;

                    break;
                
                case DomesticSurcharger.DECLARED_VALUE: 
                    // only for Express
                    if (proratedPackageRate.up.declaredValue > 0)
                    {
                        // The share here comes from declared value, not weight. For example, 200
                        // out of 800 gives 25000, so a 40 charge becomes 10.
                        long valueRatio = proratedPackageRate.up.declaredValue * mult / totalDecValInput;
                        amount = (half + valueRatio * s.amount) / mult;
                    }

                    break;
                
                case DomesticSurcharger.PERCENT_DISCOUNT: 
                    // do nothing!
                    break;
                }
            if (amount != 0L)
            {
                Object copy = null;
                // A new surcharge object is built for each package, so changing package amounts
                // never alters the bundled surcharge. A DasSurcharge also carries over its tier
                // and residential values.
                if (java.lang.Class.FromType(typeof(com.priravik.rate.service.@internal.DasSurcharge)).isInstance(s))
                {
                    copy = new com.priravik.rate.service.@internal.DasSurcharge();
                    ((com.priravik.rate.service.@internal.DasSurcharge)copy).tier = ((com.priravik.rate.service.@internal.DasSurcharge)s).tier;
                    ((com.priravik.rate.service.@internal.DasSurcharge)copy).residential = ((com.priravik.rate.service.@internal.DasSurcharge)s).residential;
                }
                else
                {
                    copy = new com.priravik.rate.service.@internal.Surcharge();
                }
                com.priravik.rate.service.@internal.Surcharge t = (com.priravik.rate.service.@internal.Surcharge)copy;
                t.capped = s.capped;
                t.description = s.description;
                t.amount = amount;
                t.code = s.code;
                sl.add(t);
            }
        }
        
        for (int i = 0; i < proratedPackageRate.surcharges.Length; ++i)
        {
            com.priravik.rate.service.@internal.Surcharge ns = proratedPackageRate.surcharges[i];
            // The list is scanned backwards so that removing an entry does not skip the next one.
            for (int j = sl.size() - 1; j >= 0; -- j)
            {
                com.priravik.rate.service.@internal.Surcharge s = (com.priravik.rate.service.@internal.Surcharge)sl.get(j);
                if (String.Equals(s.code, ns.code))
                {
                    sl.remove(j);
                }
            }
        }
        // The package's own surcharges come after the prorated ones.
        sl.addAll(java.util.Arrays.asList(proratedPackageRate.surcharges));
        
        proratedPackageRate.surcharges = (com.priravik.rate.service.@internal.Surcharge[])((Object[])sl.toArray(new com.priravik.rate.service.@internal.Surcharge[0]));
    }
    
    /// <summary>
    /// r holds the bundle rate, and its packageRates[0] carries the bundled totals when this is
    /// called. perPackageRates must line up with r.packageRates index by index. Their billing
    /// weights must add up to more than zero, because that total is used as a divisor.
    /// </summary>
    private void finishShipmentRate(DomesticRate r, InternalPackageRate[] perPackageRates)
    {
        // This takes a copy of the bundled totals before package 0 is overwritten by the spreading
        // loop. Every later read of bundle totals uses this copy.
        InternalPackageRate firstPackage = new InternalPackageRate((InternalPackageRate)r.packageRates[0]);
        ArrayList otherSurcharges = fixFirstPackage(firstPackage, (InternalPackageRate)r.packageRates[0]);
        
        long totalDeclaredValue = 0L;
        long totalBW = 0L;
        long totalDW = 0L;
        for (int i = 0; i < perPackageRates.Length; ++i)
        {
            totalDeclaredValue += perPackageRates[i].up.declaredValue;
            totalBW += perPackageRates[i].billingWeight.amount;
            totalDW += perPackageRates[i].dimWeight.amount;
        }
        
        // When the bundle was rated at the plain sum of the package weights, each package keeps
        // its own billing weight. Otherwise, for example when a minimum raised the bundle weight,
        // the bundle weight is spread by share.
        bool jiggleWeights = ((totalBW == firstPackage.billingWeight.amount)? 0: 1) != 0;
        
        // main spreading loop
        for (int i = 0; i < r.packageRates.Length; ++i)
        {
            InternalPackageRate pr = (InternalPackageRate)r.packageRates[i];
            pr.internalId = perPackageRates[i].internalId;
            // Shares are truncated, so the ratios can add up to a little less than mult. With
            // three packages of 100, each gets 33333, for a total of 99999.
            long ratio = perPackageRates[i].billingWeight.amount * mult / totalBW;
            long dimWeightRatio = 0L;
            if (totalDW > 0L)
            {
                // When there is no dim weight, dimWeightRatio stays 0 and every package's dim weight
                // becomes 0.
                dimWeightRatio = perPackageRates[i].dimWeight.amount * mult / totalDW;
            }
            if (jiggleWeights)
            {
                pr.billingWeight.amount = (half + ratio * firstPackage.billingWeight.amount) / mult;
            }
            else
            {
                pr.billingWeight.amount = perPackageRates[i].billingWeight.amount;
            }
            pr.dimWeight.amount = (half + dimWeightRatio * firstPackage.dimWeight.amount) / mult;
            // With three equal packages and a base of 1000, each package gets 333 here, which is 1
            // short of the total. That 1 is restored in the delta loop below.
            pr.baseCharge = (half + ratio * firstPackage.baseCharge) / mult;
            proRateDiscounts(pr, ratio, firstPackage.discounts);
            pr.rebate = (half + ratio * firstPackage.rebate) / mult;
            proRateSurcharges(pr, ratio, totalDeclaredValue, r.packageRates.Length, otherSurcharges);    // pay attention to totalDecVal
        }
        
        // final fixups
        InternalPackageRate[] packageRates = (InternalPackageRate[])r.packageRates;
        r.totalBillingWeight = new com.priravik.rate.service.@internal.Weight(firstPackage.billingWeight);
        r.totalDimWeight = new com.priravik.rate.service.@internal.Weight(firstPackage.dimWeight);
        r.totalFreightDiscount = 0L;
        r.totalNetCharge = 0L;
        r.totalNetFreight = 0L;
        r.totalSurcharges = 0L;
        long btw = 0L;
        long dtw = 0L;
        long tbc = 0L;
        long trb = 0L;

        // dta and sta hold running sums for each bundled discount and each prorated surcharge, in
        // the same order as firstPackage.discounts and otherSurcharges.
        long[] dta = new long[firstPackage.discounts.Length];
        long[] sta = new long[otherSurcharges.size()];

        // calculate totals
        for (int pr = 0; pr < packageRates.Length; ++pr)
        {
            InternalPackageRate ipr = packageRates[pr];
            btw += ipr.billingWeight.amount;
            dtw += ipr.dimWeight.amount;
            tbc += ipr.baseCharge;
            trb += ipr.rebate;
            
            for (int i = 0; i < firstPackage.discounts.Length; ++i)
            {
                // This relies on every package having the same discount layout as the bundle,
                // which proRateDiscounts ensures.
                dta[i] = dta[i] + ipr.discounts[i].amount;
            }
            
            for (int i = 0; i < otherSurcharges.size(); ++i)
            {
                // Surcharges are matched by code, because each package's surcharge list has its
                // own order and may be missing codes that prorated to 0.
                int s = surchargeIndex(((com.priravik.rate.service.@internal.Surcharge)otherSurcharges.get(i)).code, ipr.surcharges);
                if (s != - 1)
                {
                    sta[i] = sta[i] + ipr.surcharges[s].amount;
                }
            }
        }
        
        // Each delta is the bundle total minus the sum of the package values, which is the
        // rounding remainder that can be either positive or negative.
        long btw_delta = firstPackage.billingWeight.amount - btw;
        long dtw_delta = firstPackage.dimWeight.amount - dtw;
        long tbc_delta = firstPackage.baseCharge - tbc;
        long trb_delta = firstPackage.rebate - trb;
        long[] dta_delta = new long[firstPackage.discounts.Length];
        for (int d = 0; d < firstPackage.discounts.Length; ++d)
        {
            dta_delta[d] = firstPackage.discounts[d].amount - dta[d];
        }
        long[] sta_delta = new long[otherSurcharges.size()];
        for (int s = 0; s < otherSurcharges.size(); ++s)
        {
            sta_delta[s] = ((com.priravik.rate.service.@internal.Surcharge)otherSurcharges.get(s)).amount - sta[s];
        }
        
        // distribute differences to defeat rounding loss
        
        for (int pr = 0; pr < packageRates.Length; ++pr)
        {
            InternalPackageRate ipr = packageRates[pr];
            if (btw_delta > 0)
            {
                ipr.billingWeight.amount = ipr.billingWeight.amount + 1;
                btw_delta -= 1;
            }
            else if (btw_delta < 0)
            {
                ipr.billingWeight.amount = ipr.billingWeight.amount - 1;
                btw_delta++;
            }
            
            if (dtw_delta > 0)
            {
                ipr.dimWeight.amount = ipr.dimWeight.amount + 1;
                dtw_delta -= 1;
            }
            else if (dtw_delta < 0)
            {
                ipr.dimWeight.amount = ipr.dimWeight.amount - 1;
                dtw_delta++;
            }
            
            if (tbc_delta > 0)
            {
                ipr.baseCharge = ipr.baseCharge + 1;
                tbc_delta -= 1;
            }
            else if (tbc_delta < 0)
            {
                ipr.baseCharge = ipr.baseCharge - 1;
                tbc_delta++;
            }
            
            if (trb_delta > 0)
            {
                ipr.rebate = ipr.rebate + 1;
                trb_delta -= 1;
            }
            else if (trb_delta < 0)
            {
                ipr.rebate = ipr.rebate - 1;
                trb_delta++;
            }
            
            for (int d = 0; d < dta_delta.Length; ++d)
            {
                if (dta_delta[d] > 0)
                {
                    ipr.discounts[d].amount = ipr.discounts[d].amount + 1;
                    dta_delta[d] = dta_delta[d] - 1;
                }
                else if (dta_delta[d] < 0)
                {
                    ipr.discounts[d].amount = ipr.discounts[d].amount - 1;
                    dta_delta[d] = dta_delta[d] + 1;
                }
            }
            
            for (int s = 0; s < sta_delta.Length; ++s)
            {
                int o = surchargeIndex(((com.priravik.rate.service.@internal.Surcharge)otherSurcharges.get(s)).code, ipr.surcharges);
                if (o != - 1)
                {
                    // A package that lacks the surcharge code is skipped, so the remainder for
                    // that code moves on to the next package that has it.
                    if (sta_delta[s] > 0)
                    {
                        ipr.surcharges[o].amount = ipr.surcharges[o].amount + 1;
                        sta_delta[s] = sta_delta[s] - 1;
                    }
                    else if (sta_delta[s] < 0)
                    {
                        ipr.surcharges[o].amount = ipr.surcharges[o].amount - 1;
                        sta_delta[s] = sta_delta[s] + 1;
                    }
                }
            }
            
            // Package totals are recalculated after the adjustment, so net freight and net charge
            // reflect the corrected values. Net freight is the base charge minus the rebate and
            // all discounts. Net charge is net freight plus all surcharges.
            long fda = 0L;
            for (int d = 0; d < ipr.discounts.Length; ++d)
            {
                fda += ipr.discounts[d].amount;
            }
            
            long sl = 0L;
            for (int s = 0; s < ipr.surcharges.Length; ++s)
            {
                sl += ipr.surcharges[s].amount;
            }
            
            ipr.totalFreightDiscount = fda;
            ipr.netFreight = ipr.baseCharge - (ipr.rebate + fda);
            ipr.netCharge = ipr.netFreight + sl;
            
            // Shipment totals are sums of the adjusted package values. The total weights were
            // already taken from the bundle itself.
            r.totalFreightDiscount = r.totalFreightDiscount + fda;
            r.totalNetFreight = r.totalNetFreight + ipr.netFreight;
            r.totalNetCharge = r.totalNetCharge + ipr.netCharge;
            r.totalSurcharges = r.totalSurcharges + sl;
        }
        
        if (dr.bh)
        {
            r.rateType = "PAYOR LIST SHIPMENT";
        }
        else
        {
            r.rateType = "PAYOR ACCOUNT SHIPMENT";
        }
    }
    
    
    /// This takes the total weight and the rated packages and builds up a
    /// new Package+ or Home Delivery rate that does not include any
    /// InternalPackageRateRewrite's and reports back that final rate.  We
    /// essentially proportionally split all those values back up
    /// via 'finishShipmentRate'.
    /// We are doing the smart post and / or fuel surcharge capping for the addition of
    /// each bundle because fuel surchage calculation is based on the base charge
    /// and if we do it after we get everything we run the risk of not castching surcharges
    /// that would be zeroed out becaure of reaching the cap limit.

    private BundleInfo getOneBundledPackageRate(long weight, InternalPackageRate[] perPackageRates, bool averagePackageWeightMinimumWasUsed)
    {
        DomesticRate rate = (DomesticRate)dr.loadRateScale();
        rate.dimDivisor = (int)dimWeigher.getDimDivisor();
        
        // bump up weight to minimum, shipment minimum for PurpleGround and ratable per average package
        
        int pieces = perPackageRates.Length;
        long newWeight = weight;
        // Integer division, so the average package weight is truncated.
        long averageWeight = newWeight / pieces;
        long minWeight;

        if (protectedCustomer || rate.productFlag == 'P' || rate.productFlag == 'Y')
        {
            if (rate.productFlag == 'P')
            {
                minWeight = rate.rsmatrix.getPurpleMinimum();
                
                if (averageWeight < minWeight)
                {
                    // For example, 4 packages under a minimum of 2000 are rated at 8000.
                    newWeight = minWeight * pieces;
                }
            }
        }
        
        bool averagePackageWeightMinimumIsUsedForThisShipment = false;
        // Product 'P' is only bundled at 15100 or more. Below that, null tells the caller to fall
        // back to the per-package rate.
        if (rate.productFlag == 'P' && newWeight < 15100)
        {
            // can't have PurpleGround if it isn't ratable-per-average
            return null;
        }
        
        InternalPackageRate bundleWeightRate = new InternalPackageRate();
        bundleWeightRate.billingWeight.amount = newWeight;
        bundleWeightRate.billingWeight.unitOfMeasure = "LBS";
        
        // do rate calculation and fill the new packagerate with the values
        dr.calculateNetFreight(rate, bundleWeightRate, 'H', pieces);
        
        // we need to do all the surcharging work first
        
        InternalPackageRate[] workingPackageRates = new InternalPackageRate[perPackageRates.Length];
        // Slot 0 holds the bundle-weight rate with the first package's request details. The other
        // slots are new rates built from each package's own request details.
        workingPackageRates[0] = bundleWeightRate;
        workingPackageRates[0].up = perPackageRates[0].up;
        Hashtable workingSurcharges = new Hashtable();
        
        long totDecVal = 0L;
        for (int i = 0; i < workingPackageRates.Length; ++i)
        {
            if (i != 0)
            {
                workingPackageRates[i] = new InternalPackageRate(perPackageRates[i].up);
            }
            
            if (averagePackageWeightMinimumWasUsed)
            {
                workingPackageRates[i].weightMethod = "APWM";
            }
            // Surcharges shared across the shipment build up in workingSurcharges, keyed by the
            // surcharger, and each is counted once. The bundle's billing weight is passed for
            // every package.
            dr.surcharger.applySurcharges(workingPackageRates[i], workingSurcharges, true, true, bundleWeightRate.billingWeight.amount);
            totDecVal += workingPackageRates[i].up.declaredValue;
        }
        
        // put them back together
        
        com.priravik.rate.service.@internal.Surcharge[] allSurcharges = new com.priravik.rate.service.@internal.Surcharge[workingPackageRates[0].surcharges.Length + workingSurcharges.size()];
        
        java.lang.System.arraycopy(workingPackageRates[0].surcharges, 0, allSurcharges, 0, workingPackageRates[0].surcharges.Length);
        Collection workingSurchargesValues = workingSurcharges.values();
        java.lang.System.arraycopy((com.priravik.rate.service.@internal.Surcharge[])((Object[])workingSurchargesValues.toArray(new com.priravik.rate.service.@internal.Surcharge[0])), 0, allSurcharges, workingPackageRates[0].surcharges.Length, workingSurcharges.size());
        
        workingPackageRates[0].surcharges = allSurcharges;
        rate.packageRates = workingPackageRates;  // Can't avoid it, the stupid surchager wants arrays per contract with rate
        
        // now apply the caps for the shipment as a whole (sums used to calculate percentages
        // are from the shipment as a whole, but they will persist when rates are supposedly
        // calulated for individual packages - they calib people excpect that,
        
        dr.surcharger.applyCaps(rate, true); // call this only once per shipment rate
        
        // now recalculate fuel surcharge for all the packages and the shipment as a whole since it depends on BC
        // seems that it has to be done for each surcharge injection so that it can be accounted for in
        // surcharge capping, however, seems cramed here in the middle of everything else, should be
        // isolated in the function
        
        ArrayList surlist = new ArrayList();
        for (int ppr = 0; ppr < workingPackageRates.Length; ++ppr)
        {
            surlist.addAll(java.util.Arrays.asList(workingPackageRates[ppr].surcharges));
        }
        
        // obtain new fuel surcharge
        com.priravik.rate.service.@internal.Surcharge fs = dr.surcharger.getFuelSurcharge(surlist, workingPackageRates[0]);
        com.priravik.rate.service.@internal.Surcharge dvs = dr.surcharger.getDeclaredValueCharge(totDecVal);
        
        allSurcharges = new com.priravik.rate.service.@internal.Surcharge[rate.packageRates[0].surcharges.Length + 2];
        allSurcharges[0] = fs;
        allSurcharges[1] = dvs;
        
        // the rest of the surcharges are not recalculated or capped for anything
        // (we could do it for non-percent-fuel ones but not smart post)
        
        java.lang.System.arraycopy(rate.packageRates[0].surcharges, 0, allSurcharges, 2, rate.packageRates[0].surcharges.Length);
        rate.packageRates[0].surcharges = allSurcharges;
        
        // Set rateScale
        // The rateScale needs to be set based on the logic in RateRequestExecutor.execute()
        // The ratescale can have 3 values:
        // PRIMARY - when rate.rateScaleType == PRIMARY, then rate.rateTable.getDetails().getPrimaryRatescale() is used
        // SECONDARY - when rate.rateScaleType == SECONDARY, then rate.rateTable.getDetails().getHvywtDetails().getPrimaryRatescale() is used
        // RATED - when rate.rtaes == RATED (or rate.rateTable == null), then "RATED" is used
        // The way how this code is written, it can never return RATED, so there is no need to test for that
        
        String rateScale = null;
        // Any scale type other than "PRIMARY" reads the heavyweight scale.
        if (String.Equals(rate.rateScaleType, "PRIMARY"))
        {
            rateScale = rate.rateTable.getDetails().getPrimaryRatescale();
        }
        else
        {
            rateScale = rate.rateTable.getHvywtDetails().getPrimaryRatescale();
        }
        rate.rateScale = rateScale;
        
        finishShipmentRate(rate, perPackageRates);
        
        // A zero bundle total makes the caller use the per-package rate instead.
        if (rate.totalNetCharge == 0L)
        {
            // may happen due to customer-specific zero discounyt on RATED
            return null;
        }
        
        // decide if shipping as one package results in cheaper rate than shipping as several packages
        
        long tnc = 0L;
        for (int i = 0; i < perPackageRates.Length; ++i)
        {
            tnc += perPackageRates[i].netCharge;
        }
        // This is true when the per-package net charges add up to less than the bundle's, and it
        // is passed to BundleInfo as perPackageIsBetter. The bundle is still returned either way.
        averagePackageWeightMinimumIsUsedForThisShipment = ((tnc < rate.totalNetCharge)? 1: 0) != 0;
        
        return new BundleInfo(this, rate, rate.rateScale, rate.productFlag, rate.displayZone, averagePackageWeightMinimumIsUsedForThisShipment);
    }
    
    /// The main method of this class that is actually called by RateRequestExecutor.
    /// This just orders the calling of the only bundle creation method for now, and
    /// then gathers up the bundles, and adds these to the 'master' bundled
    /// shipment rate, satisfying my task statement that we can run with
    /// one bundle or gazillion bundles.  This is also the only make me think
    /// statement I could come up with -- that maybe we don't need
    /// the extra mathematics if we just decide we need to bundle and don't
    /// really care about price constraints.
    public virtual DomesticRate getAllBundledPackageRates()
    {
        bool foundTrueBundle = false;
        createBundles();
        long b_twb = 0L;
        String b_twbM = null;
        long b_tdw = 0L;
        String b_tdwM = null;
        long b_tfd = 0L;
        long b_tnc = 0L;
        long b_tnf = 0L;
        long b_tsl = 0L;
        ArrayList bprs = new ArrayList();
        for (int bundleNum = 0; bundleNum < bundleList.size(); ++bundleNum)
        {
            InternalPackageRate[] packages = (InternalPackageRate[])bundleList.get(bundleNum);
            
            // Sums of the per-package values in this bundle, used for the bundle minimum checks.
            long bundleTotalBW = 0L;         // These totals do not apply to perPackagee rated rates, but do to bundled rates
            String bundleTotalBWMethod = null;
            long bundleTotalDim = 0L;
            String bundleTotalDimMethod = null;
            long bundleRatedWeight = 0L;
            long bundleNetCharge = 0L;
            
            for (int i = 0; i < packages.Length; ++i)
            {
                InternalPackageRate ipr = packages[i];
                bundleTotalBW += ipr.billingWeight.amount;
                if (bundleTotalBWMethod == null)
                {
                    bundleTotalBWMethod = ipr.billingWeight.unitOfMeasure;
                }
                bundleTotalDim += ipr.dimWeight.amount;
                if (bundleTotalDimMethod == null)
                {
                    bundleTotalDimMethod = ipr.dimWeight.unitOfMeasure;
                }
                bundleNetCharge += ipr.netCharge;
                bundleRatedWeight += ipr.ratedWeight.amount;
            }
            
            const String DG_MULTIPLIER_FEATURE = "offline.multiplier";
            const String AVERAGE_PACKAGE_WEIGHT_MINIMUM = "express.offline.apwm.swm";
            DomesticBundleRater.BundleInfo bi = null;

            if (dr.rs.productFlag == 'P' || dr.rs.productFlag == 'Y' || !com.priravik.rate.service.VersionController.isEnabled(DG_MULTIPLIER_FEATURE))
            {
                protectedCustomer = true;
            }
            
            long averagePackageWeightMinimum = 0L;
            long shipmentWeightMinimum = 0L;
            if (com.priravik.rate.service.VersionController.isEnabled(AVERAGE_PACKAGE_WEIGHT_MINIMUM))
            {
                averagePackageWeightMinimum = dr.rs.rateTable.getDetails().getAveragePackageWeightMinimum();
                shipmentWeightMinimum = dr.rs.rateTable.getDetails().getShipmentWeightMinimum();
            }
            // Customer-profile limits are used only when the rate table gives neither minimum.
            if (averagePackageWeightMinimum == 0L && shipmentWeightMinimum == 0L)
            {
                // load limits from customer profile
                // not quite sure why clients and customers are two objects, but they have to be
                averagePackageWeightMinimum = dr.customer.getAveragePackageWeight();
                shipmentWeightMinimum = dr.customer.getMinimumShipmentWeight();
            }
            
            // Protected customers ignore both sources and use these fixed limits.
            if (protectedCustomer)
            {
                // Long term, why not just call this only once
                averagePackageWeightMinimum = 0L;
                shipmentWeightMinimum = 10000L;
                // set values high enough so that no surcharges are triggered
            }
            
            bool useIndividualPackageRate = false;
            // Bundling is used only by protected customers or by bundles that reach the shipment
            // minimum. Otherwise this bundle stays per package.
            if (protectedCustomer || bundleTotalBW >= shipmentWeightMinimum)
            {
                bool useJiggle = false;
                long bigBundleRating = bundleRatedWeight;
                bool averagePackageWeightMinimumForThisBundle = false;
                if (!protectedCustomer && bundleTotalBW < shipmentWeightMinimum)
                {
                    bigBundleRating = packages.Length * averagePackageWeightMinimum;
                    averagePackageWeightMinimumForThisBundle = true;
                }
                else if (protectedCustomer && bundleTotalBW < shipmentWeightMinimum)
                {
                    bigBundleRating = shipmentWeightMinimum;
                    useJiggle = true;
                }
                
                // When a protected bundle is below the minimum, it is rated at the minimum. When a
                // bundle is not protected and its truncated average package weight is under the
                // minimum, it is rated at count times that minimum, which also marks the bundle as
                // using the average-weight minimum.
                if (protectedCustomer && bundleTotalBW < shipmentWeightMinimum)
                {
                    bigBundleRating = shipmentWeightMinimum;
                }
                else if (!protectedCustomer && (bundleTotalBW / packages.Length < averagePackageWeightMinimum))
                {
                    bigBundleRating = packages.Length * averagePackageWeightMinimum;
                    averagePackageWeightMinimumForThisBundle = true;
                }
                
                bi = getOneBundledPackageRate(bigBundleRating, packages, averagePackageWeightMinimumForThisBundle);
                if (bi == null)
                {
                    useIndividualPackageRate = true;
                }
                else
                {
                    if (useJiggle)
                    {
                        // When the bundle was rated at the raised minimum, the packages and the
                        // total are given back their real billing weights. Charges stay as they
                        // were rated.
                        if (bi.bundleRate.totalBillingWeight.amount == bigBundleRating)
                        {
                            bi.bundleRate.totalBillingWeight.amount = bundleTotalBW;
                            PackageRate[] innerPackages = bi.bundleRate.packageRates;
                            for (int i = 0; i < innerPackages.Length; ++i)
                            {
                                innerPackages[i].billingWeight.amount = packages[i].billingWeight.amount;
                            }
                        }
                    }
                    // Modify the billing weight amounts to be whole integers
                    if (!com.priravik.rate.service.VersionController.isEnabled("express.offline.decimalizedPackageBillingWeight"))
                    {
                        PackageRate[] innerPackages = bi.bundleRate.packageRates;
                        // Zero out decimal places on the amounts first
                        long prTotalBW = 0L;
                        for (int i = 0; i < innerPackages.Length; ++i)
                        {
                            long pr_bw_amount = innerPackages[i].billingWeight.amount;
                            pr_bw_amount = pr_bw_amount / 100;
                            pr_bw_amount = pr_bw_amount * 100;
                            innerPackages[i].billingWeight.amount = pr_bw_amount;
                            prTotalBW = prTotalBW + pr_bw_amount;
                        }
                        
                        long diff = bi.bundleRate.totalBillingWeight.amount - prTotalBW;
                        
                        innerPackages[0].billingWeight.amount = innerPackages[0].billingWeight.amount + diff;
                    }
                    if (bi.bundleRate.productFlag == 'N')
                    {
                        // Applies to shipments into Alaska or Hawaii from outside that state, and
                        // only when the bundle's net freight is higher than the per-package net
                        // freight.
                        if (dr.request.destination.isAlaska() && !dr.request.origin.isAlaska() || dr.request.destination.isHawaii() && !dr.request.origin.isHawaii())
                        {
                            long txNF = 0L;
                            for (int i = 0; i < packages.Length; ++i)
                            {
                                txNF += packages[i].netFreight;
                            }
                            if (txNF < bi.bundleRate.totalNetFreight)
                            {
                                ArrayList cpSltaD = null;
                                com.priravik.rate.service.@internal.Surcharge srch = null;
                                InternalPackageRate[] innerPackages = new InternalPackageRate[packages.Length];
                                for (int i = 0; i < packages.Length; ++i)
                                {
                                    // This works on copies of the per-package rates, so the
                                    // original packages are not modified.
                                    InternalPackageRate ipr = new InternalPackageRate(packages[i]);
                                    long surct = 0L;
                                    long allsurct = 0L;
                                    cpSltaD = new ArrayList(java.util.Arrays.asList(ipr.surcharges));
                                    // Every surcharge, index 0 included, is visited and counted.
                                    for (int j = cpSltaD.size() - 1; j >= 0; -- j)
                                    {
                                        srch = (com.priravik.rate.service.@internal.Surcharge)cpSltaD.get(j);
                                        allsurct += srch.amount;
                                        switch (com.priravik.rate.util.Text.parseInt(srch.code))
                                        {
                                            
                                            case 7: 
                                                
                                            case 31: 
                                                
                                            case 36: 
                                                cpSltaD.remove(j);
                                                break;
                                            
                                            default: 
                                                surct += srch.amount;
                                                break;
                                            
                                        }
                                    }
                                    
                                    // The amounts of the removed surcharges are taken out of the
                                    // copy's net charge.
                                    if (allsurct != surct)
                                    {
                                        long ipr_nc = ipr.netCharge;
                                        ipr_nc -= allsurct - surct;
                                        ipr.netCharge = ipr_nc;
                                    }
                                    ipr.surcharges = (com.priravik.rate.service.@internal.Surcharge[])((Object[])cpSltaD.toArray(new com.priravik.rate.service.@internal.Surcharge[0]));
                                    innerPackages[i] = ipr;
                                }
                                bi.bundleRate.packageRates = innerPackages;
                                bi.bundleRate.rateScaleType = "PRIMARY";
                                if (dr.bh)
                                {
                                    bi.bundleRate.rateType = "PAYOR LIST FAKE";
                                }
                                else
                                {
                                    bi.bundleRate.rateType = "PAYOR ACCOUNT FAKE";
                                }
                            }
                        }
                    }
                    foundTrueBundle = true;
                }
            }
            else
            {
                useIndividualPackageRate = true;
            }

            if (useIndividualPackageRate)
            {
                // Falling back copies the whole original rate, then keeps copies of only this
                // bundle's packages.
                DomesticRate newPerPack = new DomesticRate(perPackageRate);
                InternalPackageRate[] ownPackages = new InternalPackageRate[packages.Length];
                for (int i = 0; i < packages.Length; ++i)
                {
                    ownPackages[i] = new InternalPackageRate(packages[i]);
                }
                newPerPack.packageRates = ownPackages;
                bi = new DomesticBundleRater.BundleInfo(this, newPerPack, perPackageRate.rateScale, perPackageRate.productFlag, perPackageRate.rateZone[0], true);
            }
            
            // The first bundle's rate becomes the combined shipment rate, and its package list and
            // totals are replaced at the end.
            if (bundledPackageRate == null)
            {
                bundledPackageRate = bi.bundleRate;
            }

            // stock check plus premium gets ugly here
            if (!String.Equals(bundledPackageRate.rateType, bi.bundleRate.rateType))
            {
                if (dr.bh)
                {
                    bundledPackageRate.rateType = "PAYOR LIST SHIPMENT";
                }
                else
                {
                    bundledPackageRate.rateType = "PAYOR ACCOUNT SHIPMENT";
                }
            }
            // When bundles disagree on rate scale or zone, the combined value is cleared to an
            // empty string.
            if (bundledPackageRate.rateScale == null || !String.Equals(bundledPackageRate.rateScale, bi.bundleRateScale))
            {
                // get all here, and we will sort it out after combining them
                bundledPackageRate.rateScale = "";
            }
            if (bundledPackageRate.rateZone != null)
            {
                bundledPackageRate.rateZone = bundledPackageRate.rateZone.ToUpper();
            }
            // Shifting a lowercase ASCII letter down by 32 gives its uppercase form, which makes
            // the comparison with the uppercased rateZone case-insensitive.
            if (bi.bundleDisplayZone >= 'a' && bi.bundleDisplayZone <= 'z')
            {
                int z = bi.bundleDisplayZone - 32;
                bi.bundleDisplayZone = (char)z;
            }
            if (bundledPackageRate.rateZone == null || !String.Equals(bundledPackageRate.rateZone, "" + bi.bundleDisplayZone))
            {
                bundledPackageRate.rateZone = "";
            }
            
            InternalPackageRate[] eti = (InternalPackageRate[])bi.bundleRate.packageRates;
            bprs.addAll(java.util.Arrays.asList(eti));
            
            for (int j = 0; j < eti.Length; ++j)
            {
                // These totals are recomputed from the final package values of every bundle, so
                // they match whatever adjustments were made above.
                b_twb += eti[j].billingWeight.amount;
                if (b_twbM == null)
                {
                    b_twbM = eti[j].billingWeight.unitOfMeasure;
                }
                b_tdw += eti[j].dimWeight.amount;
                if (b_tdwM == null)
                {
                    b_tdwM = eti[j].dimWeight.unitOfMeasure;
                }
                com.priravik.rate.service.@internal.Discount[] pDiscounts = eti[j].discounts;
                if (pDiscounts != null)
                {
                    for (int l = 0; l < pDiscounts.Length; ++l)
                    {
                        b_tfd += pDiscounts[l].amount;
                    }
                }
                b_tnc += eti[j].netCharge;
                b_tnf += eti[j].netFreight;
                com.priravik.rate.service.@internal.Surcharge[] pSurcharges = eti[j].surcharges;
                if (pSurcharges != null)
                {
                    for (int l = 0; l < pSurcharges.Length; ++l)
                    {
                        b_tsl += pSurcharges[l].amount;
                    }
                }
            }
        }
        
        if (!foundTrueBundle)
        {
            // did not find any combos we could bundle, just return a null
            // Pick this one up higher up the call stack and use perPackage rates instead
            return null;
        }
        
        bundledPackageRate.totalBillingWeight = new com.priravik.rate.service.@internal.Weight();
        bundledPackageRate.totalBillingWeight.amount = b_twb;
        bundledPackageRate.totalBillingWeight.unitOfMeasure = b_twbM;
        bundledPackageRate.totalDimWeight = new com.priravik.rate.service.@internal.Weight();
        bundledPackageRate.totalDimWeight.amount = b_tdw;
        bundledPackageRate.totalDimWeight.unitOfMeasure = b_tdwM;
        bundledPackageRate.totalFreightDiscount = b_tfd;
        bundledPackageRate.totalNetCharge = b_tnc;
        bundledPackageRate.totalNetFreight = b_tnf;
        bundledPackageRate.totalSurcharges = b_tsl;
        bundledPackageRate.packageRates = (InternalPackageRate[])((Object[])bprs.toArray(new InternalPackageRate[0]));
        
        for (int i = 0; i < bundledPackageRate.packageRates.Length; ++i)
        {
            InternalPackageRate pr = (InternalPackageRate)bundledPackageRate.packageRates[i];
            // Each package id is taken from its request's id.
            pr.id = pr.up.id;
        }
        
        if (b_tfd == 0L && b_tnf == 0L)
        {
            // may happen due to customer-specific zero discounyt on RATED
            bundledPackageRate = null;
        }

        return bundledPackageRate;
    }

    private class BundleInfo
    {
        public String bundleRateScale;
        public char bundleDisplayZone;
        public char productFlag;
        public DomesticRate bundleRate;
        public bool perPackageIsBetter;
        private DomesticBundleRater rater;

        public BundleInfo(DomesticBundleRater rater, DomesticRate bundleRate, String bundleRateScale, char productFlag, char bundleDisplayZone, bool perPackageIsBetter)
        {
            this.rater = rater;
            this.bundleRate = bundleRate;
            this.bundleRateScale = bundleRateScale;
            this.productFlag = productFlag;
            this.bundleDisplayZone = bundleDisplayZone;
            this.perPackageIsBetter = perPackageIsBetter;
        }

        public BundleInfo(DomesticBundleRater rater, DomesticRate bundleRate, String bundleRateScale, char productFlag, int bundleDisplayZone, bool perPackageIsBetter)
        {
            this.rater = rater;
            this.bundleRate = bundleRate;
            this.bundleRateScale = bundleRateScale;
            this.productFlag = productFlag;
            // numeric zones of 10 and up map to letters, lower ones to digits
            if (bundleDisplayZone >= 10)
            {
                // For example, 10 becomes 'J', and 1 becomes '1'.
                this.bundleDisplayZone = (char)(bundleDisplayZone + 64);
            }
            else
            {
                this.bundleDisplayZone = (char)(bundleDisplayZone + 48);
            }
            this.perPackageIsBetter = perPackageIsBetter;
        }
    }
}
}
