/*
 * Rates domestic express packages. The constructor opens the zone segment table and the
 * delivery-area data. bumpService remaps the service code by weight. Each package is then priced
 * from weight-break tables under a primary scale and a heavyweight scale, and the cheaper result
 * is kept on the package rate. loadRateScale must run before the rating methods, because it
 * creates the shared rs rate scale that bumpService and the net-freight path write to.
 * validateRequest adds special-service codes to each package, and surcharges, caps and bundle
 * rates are handed to helper objects built from this rater.
 */
namespace com.priravik.rate.express.rewrite.domestic
{
	using System;
	using RatingException = com.priravik.rate.RatingException;
	using DasTable = com.priravik.rate.express.Entities.DasTable;
	using DomesticRateTable = com.priravik.rate.express.Entities.DomesticRateTable;
	using DomesticRateTable_details = com.priravik.rate.express.Entities.DomesticRateTable_details;
	using DomesticRateTable_weightBreak = com.priravik.rate.express.Entities.DomesticRateTable_weightBreak;
	using ZoneSegment = com.priravik.rate.express.Entities.ZoneSegment;
	using ServiceConversionTable = com.priravik.rate.express.Entities.ServiceConversionTable;
	using DasTableDataComponent = com.priravik.rate.express.DataComponents.DasTableDataComponent;
	using ZoneSegmentDataComponent = com.priravik.rate.express.DataComponents.ZoneSegmentDataComponent;
	using Customer = com.priravik.rate.express.Entities.Customer;
	using DasTierTable = com.priravik.rate.service.DasTierTable;
	using RateBean = com.priravik.rate.service.RateBean;
	using VersionController = com.priravik.rate.service.VersionController;
	using InternalPackageRate = com.priravik.rate.express.rewrite.InternalPackageRate;
	using PackageRate = com.priravik.rate.service.@internal.PackageRate;
	using Surcharge = com.priravik.rate.service.@internal.Surcharge;
	using UserPackage = com.priravik.rate.service.@internal.UserPackage;
	using Conversions = com.priravik.rate.util.Conversions;
	using Text = com.priravik.rate.util.Text;
	using Arrays = java.util.Arrays;

    public class DomesticRater : ExpressRater
    {
        /// <summary>
        /// Per-service weight limits, read only when rs.PR is set. The array is read at
        /// internalServiceCode - 1, so it covers internal codes 1 through 11. The int.MaxValue
        /// entries leave those codes without a limit.
        /// </summary>
        private static int[] maxPuertoRicoPackageWeight = {150, 150, 150, 150, int.MaxValue, int.MaxValue, 150, 75, 68, 150, 150};

        /// <summary>
        /// Opened by the constructor and passed to each DomesticDimWeight.
        /// </summary>
        public ZoneSegment zoneSegment = null;
        /// <summary>
        /// The constructor fills at most one of das and dasTierTable, chosen by the
        /// dastiers.plc2010 flag. validateRequest checks the same flag to decide which one to read.
        /// </summary>
        public DasTable das = null;
        /// <summary>
        /// Created by loadRateScale. bumpService writes its bonus indicator, so rs must exist
        /// before bumpService runs.
        /// </summary>
        public DomesticRate rs = null;
        public DasTierTable dasTierTable = null;
        /// <summary>
        /// Created on first use by getFuelSurcharge or applySurcharges. applySurchargeCaps reads it
        /// without that check, so one of those two must run first.
        /// </summary>
        protected internal DomesticSurcharger surcharger = null;
        /// <summary>
        /// Commit code, origin (OPA) surcharge code, destination (ODA) surcharge code, as the express
        /// engine's paramount codes: H1, H2 and H3 take no surcharge.
        /// </summary>
        private static readonly object[] paramountInfo =
        {
            "H0", "1016", "1017",
            "H4", "1018", "1019",
            "H5", "1020", "1021",
            "H6", "1025", "1026",
            "H7", "1027", "1030" };

        /// <summary>
        /// Opens the zone segment table, then loads the delivery-area data under whichever scheme
        /// the version flag selects.
        /// </summary>
        public DomesticRater(Util util, com.priravik.rate.service.@internal.RateRequest request) : base(util, request)
        {
            zoneSegment = (ZoneSegment) util.openTable("ZONESEG", java.lang.Class.FromType(typeof(ZoneSegmentDataComponent)), true, 1004);
            if (!VersionController.isEnabled("dastiers.plc2010"))
            {
                das = (DasTable) util.openTable("DasTable", java.lang.Class.FromType(typeof(DasTableDataComponent)), false, 0, "");
                // A missing DasTable falls back to the table file name. If that also fails, das
                // stays null and the legacy delivery-area check in validateRequest is skipped.
                if (das == null)
                    das = (DasTable) util.openTable("DasTable.txt.tbl", java.lang.Class.FromType(typeof(DasTableDataComponent)), false, 0, "");
            }
            else
            {
                dasTierTable = RateBean.getDasTierTable(false, "express getRate()");
            }
        }

        public override int bumpService(int inputService, com.priravik.rate.service.@internal.Weight w)
        {
          // The limit starts at 5. Only bonus-weight envelopes on codes 6, 8 and 13 raise it to
          // 1000, and they also mark the rate scale with indicator B.
          long maxPkgWeight = 5;
          if( isBonusWeightEnvelope ) {
              switch(inputService) {
                  case 6:
                  case 8:
                  case 13: 
                      maxPkgWeight = 1000;
                      rs.bonusWeightIndicator = "B";
                      break;
                  default:
                      maxPkgWeight = 5;
                      break;
              }
          }
          int newService = inputService;
          // Above the limit, the listed codes are remapped and unlisted codes keep their value.
          // For example, a bonus envelope on code 8 weighing 1200 exceeds 1000 and becomes code 7.
          if( w.amount > maxPkgWeight ) {
              switch(inputService) {
                  case 6:
                      newService = 1;
                      break;
                  case 19:
                      newService = 16;
                      break;
                  case 10:
                      newService = 5;
                      break;
                  case 8:
                      newService = 7;
                      break;
                  case 13:
                      newService = 14;
                      break;
              }
          }
          // Any remap clears the B indicator set above, so a package moved off its bonus code
          // never keeps it.
          if( newService != inputService ) {
              inputService = newService;
              rs.bonusWeightIndicator = "";
          }
          // This second table reads the possibly remapped code, so both steps can chain. For
          // example, code 2 at weight 250 passes the first table unchanged and becomes code 1
          // here.
          if (w.amount > 200)
          {
              switch (inputService)
              {
                  case 2:
                      inputService = 1;
                      break;
                  case 18:
                      inputService = 16;
                      break;
                  case 9:
                      inputService = 5;
                      break;
                  case 20:
                      inputService = 7;
                      break;
              }
          }
          return inputService;
        }

        public override ExpressRate loadRateScale()
        {
          // rs is built before bumpService because bumpService writes to it.
          rs = new DomesticRate(request, util, customer);
          // The remap uses only the first package's weight. The result is stored on both the rater
          // and the rate scale, so the rate table load and later lookups see the same code.
          int newInternalServiceCode = bumpService(internalServiceCode, request.userPackages[0].weight);
          rs.internalServiceCode = newInternalServiceCode;
          internalServiceCode = newInternalServiceCode;
          rs.loadRateScale(util);
          return rs;
        }

        /// <summary>
        /// Dim weight uses the request endpoints, the customer and the zone segment table opened in
        /// the constructor.
        /// </summary>
        public override DimWeight createDimWeightObject()
        {
          return new DomesticDimWeight(request.origin, request.destination, customer, zoneSegment);
        }

        /// <summary>
        /// Finds the weight break for pr's billing weight, sets pr's base charge from that break's
        /// rating type, and returns the break for the discounter. pr.billingWeight is changed when
        /// it lies below the first break on primary pricing, or when the Puerto Rico limit applies.
        /// </summary>
        private DomesticRateTable_weightBreak calculateBaseCharge(DomesticRate rs, DomesticRateTable_details rateTableDetails, InternalPackageRate pr, int pkgCount, bool isHWT) {
          com.priravik.rate.express.Entities.DomesticRateTable_weightBreakCollection weightBreaks = rateTableDetails.getWeightBreak();
          long mp_minimum_charge = 0;
          long mp_overage_charge = 0;
          int pr_bestBreak = 0;
          // The table's weight breaks are whole pounds and the billing weight is in hundredths, so
          // each break is scaled by 100 where the two meet.
          // Below the first weight break: pr_bestBreak is set to 1 so the decrement after the loop
          // selects break 0. Only primary pricing raises the billing weight to that break;
          // heavyweight pricing leaves it as is.
          if (weightBreaks != null && (pr.billingWeight.amount < weightBreaks.get(0).getWgtBreak() * 100))
          {
            pr_bestBreak = 1;
            if (isHWT == false)
            {
              pr.billingWeight.amount = weightBreaks.get(0).getWgtBreak() * 100;
            }
          }
          else
          {
              pr_bestBreak = 0;
              // Stops at the first break heavier than the billing weight. After the decrement this
              // picks the last break at or below it, so with breaks 0, 5 and 10 and weight 700
              // the loop ends at 2 and break 1 (5) is used.
              for (; weightBreaks != null && (pr_bestBreak < weightBreaks.size()); pr_bestBreak++)
              {
                  if (weightBreaks.get(pr_bestBreak).getWgtBreak() * 100 <= pr.billingWeight.amount)
                  {
                      continue;
                  }
                  break;
              }
          }
          // After this step pr_bestBreak indexes the chosen break. A negative value arises only
          // when weightBreaks is null, since otherwise both branches leave the counter at 1 or
          // more.
          pr_bestBreak--;
          DomesticRateTable_weightBreak pr_weightBreak = null;
          if (pr_bestBreak < 0)
          {
              throw new RatingException(500, "Bad Weight" + "Unable to find the billed weight: " + pr.billingWeight.amount + " in: " + rateTableDetails + " weight break line for meterNbr:" + util.meterNumber);
          }
          pr_weightBreak = weightBreaks.get(pr_bestBreak);
          // For types O, S, P and F, the accumulated amount is the charge at the break and the
          // increment is added per whole unit above it. Types L and T use only the increment.
          mp_minimum_charge = pr_weightBreak.getAccumAmt();
          mp_overage_charge = pr_weightBreak.getIncrement();
          char weightRateScaleCode = pr_weightBreak.getRatingType();
          long overweightFee = 0;
          // With a limit of 150 and two packages, a billing weight of 400 is 100 over. Most types
          // cut the weight to 300 and add a fee of 100 * 225 = 22500. Type P spreads the fee as
          // 22500 / 2 = 11250 and sets the weight to the single-package limit of 150.
          if (rs.PR)
          {
            long maxDimForPR = 225;
            int maxWgtForPR = maxPuertoRicoPackageWeight[rs.internalServiceCode-1];
            long overweightPackageAmount = pr.billingWeight.amount - maxWgtForPR * pkgCount;
            if (pr.billingWeight.amount > maxWgtForPR * pkgCount)
            {
              if (weightRateScaleCode != 'P')
              {
                pr.billingWeight.amount = pr.billingWeight.amount - overweightPackageAmount;
                overweightFee = overweightPackageAmount * maxDimForPR;
              }
              else
              {
                overweightFee = (overweightPackageAmount*maxDimForPR)/pkgCount;
                pr.billingWeight.amount = maxWgtForPR;
              }
            }
          }

          util.logger.debug("found weight break: " + pr_weightBreak + ", type: " + weightRateScaleCode);

          switch (weightRateScaleCode)
          {
          case 'O':
          case 'S':
          case 'P':
          case 'F':
            {
              // The billing weight is in hundredths. The overage is charged per whole unit above
              // the break, so the division by 100 truncates. For example, 1050 over a break of
              // 10 bills 0 extra units.
              long weightOver = pr.billingWeight.amount - weightBreaks.get(pr_bestBreak).getWgtBreak() * 100;
              if (weightOver < 0) {
                  weightOver = 0;
              }
              pr.baseCharge = mp_minimum_charge + (mp_overage_charge * (weightOver / 100));
              break;
            }
          case 'L':
            {
              // Linear pricing multiplies the weight in hundredths by the per-unit rate and
              // divides by 100 with truncation. For example, 1250 at a rate of 300 gives 3750.
              pr.baseCharge = (pr.billingWeight.amount * mp_overage_charge) / 100;
              break;
            }
          case 'T':
            {
              // The same product as L, then +50 and /100 round it to the nearest whole after a
              // further division by 100. For example, 1234 at a rate of 500 gives 6170, then 6220,
              // then 62.
              pr.baseCharge = (pr.billingWeight.amount * mp_overage_charge) / 100;
              pr.baseCharge += 50;
              pr.baseCharge /= 100;
              break;
            }
          default:
            {
              // Any rating type other than the six handled above stops rating with error 505.
              throw new RatingException(505, "Unknown pricing type" + "Rating Type: " + weightRateScaleCode + " (OSPFLT) not found in RateScale Table for meterNbr:" + util.meterNumber);
            }
          }
          // The Puerto Rico overweight fee is added after the per-type charge, so the L and T
          // arithmetic never scales it. Net freight starts equal to the base charge, before any
          // discounts.
          pr.baseCharge += overweightFee;
          pr.netFreight = pr.baseCharge;
          pr.netCharge = pr.netCharge;
          return pr_weightBreak;
        }


        /// <summary>
        /// Prices pr on the primary rate table, then applies discounts and the primary minimum
        /// charge. It returns false without pricing pr when the weight falls outside what the
        /// primary scale serves. calculateNetFreight then ignores the primary result.
        /// </summary>
        private bool calculatePrimaryRate(DomesticRate rs,  InternalPackageRate pr, int pkgCount)
        {
          // The table minimum is in whole units, so it is scaled to hundredths to match
          // billingWeight.
          long minimumWeight = 100 * rs.rateTable.getDetails().getMinimumWeight();
          if (rs.productFlag == 'P')
          {
              if (rs.internalServiceCode == 11
                  || rs.internalServiceCode == 12
                  || rs.internalServiceCode == 17)
              {
                  if (pr.billingWeight.amount < minimumWeight)
                  {
                      pr.billingWeight.amount = minimumWeight;
                  }
              }
          }
          if ((rs.internalServiceCode == 12)
              && (pr.billingWeight.amount > 9900) && (rs.productFlag == 'Y') && (rs.defaultZone != rs.zone))
          {
            // This condition isn't applying defaultzone and 
            // we will be showing a blank rate as if the service is not available
            return false;
          }
          // Flag P limits the primary scale to weights below 15100, so heavier packages get no
          // primary rate.
          if (rs.productFlag == 'P' && pr.billingWeight.amount >= 15100)
          {
              return false;
          }
          // Every flag gets the table minimum here. For example, a weight of 300 against a minimum
          // of 5 is billed as 500.
          if (pr.billingWeight.amount < minimumWeight) {
              pr.billingWeight.amount = minimumWeight;
          }
          com.priravik.rate.express.Entities.DomesticRateTable_weightBreak weightBreak = null;
          pr.ratedWeight = new com.priravik.rate.service.@internal.Weight(pr.billingWeight);
          // Passing isHWT as false lets calculateBaseCharge raise the billing weight to the first
          // break.
          weightBreak = this.calculateBaseCharge(rs, rs.rateTable.getDetails(), pr, pkgCount, false);

          DomesticDiscounter discounter = new DomesticDiscounter(pr,
                                              holdAtLocation,
                                              weightBreak,
                                              rs, rs.rateTable,
                                              ed,
                                              request.shipDate);
          discounter.applyDiscounts();
          // false selects the primary form of the minimum charge; the heavyweight path passes
          // true.
          discounter.applyMinimumCharge(false, pkgCount);
          return true;
        }


        /// <summary>
        /// Decides whether a multi-package heavyweight rate should be billed at the per-package
        /// ship minimum instead. It rates one package of a copy on the primary scale at the minimum
        /// weight and compares that with hwtPr's per-package net freight. When the minimum is
        /// higher, it writes the scaled-up minimum into hwtPr and returns true.
        /// </summary>
        private bool calculateFivePoundMinimumRate(DomesticRate rs, InternalPackageRate hwtPr, int pkgCount)
        {
          bool retVal = false; 
          InternalPackageRate pr = new InternalPackageRate(hwtPr);
          // The copy is rated with isHWT true only to learn the heavyweight break's rating type.
          // The copy's billing weight is replaced afterwards.
          com.priravik.rate.express.Entities.DomesticRateTable_weightBreak weightBreak = this.calculateBaseCharge(rs, rs.rateTable.getDetails(), pr, pkgCount, true);
          char weightRateScaleCode = weightBreak.getRatingType();
          long fpsMinimum = rs.rsmatrix.getShipMinimum();
          // 999 marks no ship minimum. A minimum of 0 counts only for type O, which later forces a
          // minimum of 1.
          if (fpsMinimum == 999 || (fpsMinimum == 0 && weightRateScaleCode != 'O'))
          {
            return retVal;
          }
          // HWT and PG don't have minimums per package...so divide by the number of packages rounding up.
          if (weightRateScaleCode == 'F')
          {
            // Example: a billing weight of 2345 over 3 packages gives 234, then 78, then 87, then
            // 8 whole units per package. A ship minimum of 10 becomes 8, while a minimum of 5
            // stays 5.
            long average = pr.billingWeight.amount / 10;
            average /= pkgCount;                        // We need to find the average per package weight
            average += 9; //int /10 rounds down... so if we want to round up, we want +9 before we /10
            average /= 10;
            if(average < fpsMinimum){
              fpsMinimum = average;
            }
          }
          else if (weightRateScaleCode == 'O')
          {
            fpsMinimum = 1;
          }

          // Converts back to hundredths, so a minimum of 5 bills each package at 500.
          fpsMinimum *= 100;
          pr.billingWeight.amount = fpsMinimum;

          // Notice the 1 for pkgCount. This is necessary since we are calling calculate primary Rate
          // and getting back primary rate...but we want the special 5 pound minimum rate (which is accurate for one package
          // but we must divide by package count later.
          calculatePrimaryRate(rs, pr, 1);
  
          // Per-package heavyweight net freight, rounded to the nearest whole. For example, 10000
          // over 3 packages is 1000000 / 3 = 333333, then +50 and /100 give 3333.
          long hwtPkgNetFreight = (hwtPr.netFreight*100) / pkgCount;
          hwtPkgNetFreight += 50;
          hwtPkgNetFreight /= 100;
          if (pr.netFreight > hwtPkgNetFreight)
          {
            // Apply the minimum to each package.
            long totalDiscounts = 0;
            if (pr.discounts != null)
            {
              for (int i=0; i<pr.discounts.Length; i++)
              {
                // The discounts are scaled in place on the copy's array, and hwtPr then takes over
                // that array.
                pr.discounts[i].amount = pr.discounts[i].amount * pkgCount;
                totalDiscounts += pr.discounts[i].amount;
              }
            }
            hwtPr.baseCharge = pr.baseCharge * pkgCount;
            hwtPr.totalFreightDiscount = totalDiscounts * pkgCount;
            hwtPr.discounts = pr.discounts;
            hwtPr.rebate = pr.rebate*pkgCount;
            // Net freight is the scaled base charge less the scaled rebate and discounts. Net
            // charge is set equal to it here, so it includes no surcharges yet.
            hwtPr.netFreight = hwtPr.baseCharge - (hwtPr.rebate + totalDiscounts);
            hwtPr.netCharge = hwtPr.netFreight;
            retVal = true;
          }
          return retVal;
        }

        /// <summary>
        /// Rates hwtPr on the heavyweight table. For flags P, Y and R on codes 11, 12 and 17, it
        /// also rates a copy at the next weight tier up and keeps whichever has the lower net
        /// charge.
        /// </summary>
        private void calculateHWTRate(DomesticRate rs, InternalPackageRate hwtPr, int pkgCount, bool excludedFromMulitplier)
        {
            _calculateHWTRate(rs, hwtPr, pkgCount, excludedFromMulitplier);
          if( (rs.productFlag == 'P' || rs.productFlag == 'Y' || rs.productFlag == 'R')
              && (rs.internalServiceCode == 11
              || rs.internalServiceCode == 12
              || rs.internalServiceCode == 17) )
          {
              InternalPackageRate pr15k = new InternalPackageRate(hwtPr);
              long bw = pr15k.billingWeight.amount;
              // The tiers are in hundredths: 16000 moves up to 50000 and 75000 moves up to 100000.
              // Weights of 15000 or less, or above 1000000, keep only the first rate.
              if( bw > 15000 && bw <= 50000 ) bw = 50000;
              else if( bw > 50000 && bw <= 100000 ) bw = 100000;
              else if( bw > 100000 && bw <= 200000 ) bw = 200000;
              else if( bw > 200000 && bw <= 500000 ) bw = 500000;
              else if( bw > 500000 && bw <= 1000000 ) bw = 1000000;
              else return;   // nothing to bump to!
              pr15k.billingWeight.amount = bw;
              _calculateHWTRate(rs, pr15k, pkgCount, excludedFromMulitplier);
              if( pr15k.netCharge < hwtPr.netCharge ) {
                  // Only the base charge is multiplied by pkgCount. The other fields, including
                  // the tier billing weight, are taken from the copy as they are.
                  hwtPr.baseCharge = pr15k.baseCharge * pkgCount;
                  hwtPr.totalFreightDiscount = pr15k.totalFreightDiscount;
                  hwtPr.discounts = pr15k.discounts;
                  hwtPr.rebate = pr15k.rebate;
                  hwtPr.netFreight = pr15k.netFreight;
                  hwtPr.netCharge = pr15k.netCharge;
                  hwtPr.surcharges = pr15k.surcharges;
                  hwtPr.minChargeCode = pr15k.minChargeCode;
                  hwtPr.minimumCharge = pr15k.minimumCharge;
                  hwtPr.rebates = pr15k.rebates;
                  hwtPr.billingWeight = pr15k.billingWeight;
              }
          }
        }

        /// <summary>
        /// Heavyweight counterpart of calculatePrimaryRate. It raises the weight to the heavyweight
        /// minimum and prices it with isHWT true, so the weight is not raised to the first break.
        /// It then applies discounts and the heavyweight minimum charge across pkgCount.
        /// </summary>
        private void _calculateHWTRate(DomesticRate rs, InternalPackageRate hwtPr, int pkgCount, bool excludedFromMulitplier)
        {
          long minimumWeight = 100 * rs.rateTable.getHvywtDetails().getMinimumWeight();
          if (hwtPr.billingWeight.amount < minimumWeight)
          {
              hwtPr.billingWeight.amount = minimumWeight;
          }
          hwtPr.ratedWeight = new com.priravik.rate.service.@internal.Weight(hwtPr.billingWeight);
          com.priravik.rate.express.Entities.DomesticRateTable_weightBreak weightBreak = this.calculateBaseCharge(rs, rs.rateTable.getHvywtDetails(), hwtPr, pkgCount, true);

          DomesticDiscounter discounter = new DomesticDiscounter(hwtPr, 
                                      holdAtLocation,
                                      weightBreak,
                                      rs,
                                      rs.rateTable,
                                      ed,
                                      request.shipDate);
          discounter.applyDiscounts();
          discounter.applyMinimumCharge(true, pkgCount);
        }

        public override void calculateNetFreight(ExpressRate rateScale, InternalPackageRate pr)
        {
            // The default mode B rates both scales.
            calculateNetFreight(rateScale, pr, 'B');
        }

        public virtual void calculateNetFreight(ExpressRate rateScale, InternalPackageRate pr, char hwtMode)
        {
            // The single-package form passes a package count of 1.
            calculateNetFreight(rateScale, pr, hwtMode, 1);
        }

        /// <summary>
        /// Chooses primary or heavyweight pricing for pr and records the choice on rs. Mode H skips
        /// primary, mode P skips heavyweight, and mode B tries both. The winner's figures end up in
        /// pr. When a default zone is set, a cheaper primary rate in that zone may then replace
        /// them.
        /// </summary>
        public virtual void calculateNetFreight(ExpressRate rateScale, InternalPackageRate pr,
                                                char hwtMode, int pkgCount)
        {
          long primaryNetFreight = 0;
          long hwtNetFreight = 0;
          long minNetFreight = 0;
          InternalPackageRate hwtPr = null;
          bool calculatePrimary = false;
          DomesticRate rs = (DomesticRate) rateScale;
          if (hwtMode != 'H')
          {
              // calculatePrimaryRate may raise pr.billingWeight. hwtPr is copied from pr
              // afterwards, so heavyweight rating starts from the raised weight.
              calculatePrimary = calculatePrimaryRate(rs, pr, pkgCount);
          }
          if (calculatePrimary)
          {
              primaryNetFreight = pr.netCharge;
          }
          bool fpsFMApplied = false;

          // Multiplier-protected customers and flags P and Y skip the customer minimum shipment
          // weight check below.
          bool excludeFromMultiplier = customer.getMultiplierProtectionFlag() ||
                                       rs.productFlag == 'P' || rs.productFlag == 'Y';
          if (rs.rsmatrix.getHwtFlag() != 'N' && rs.rateTable.getHvywtDetails() != null && hwtMode != 'P'
              && (excludeFromMultiplier || pr.billingWeight.amount >= customer.getMinimumShipmentWeight()))
          {
              hwtPr = new InternalPackageRate(pr);
              this.calculateHWTRate(rs, hwtPr, pkgCount, excludeFromMultiplier);
            // Only multi-package shipments check the per-package minimum; a single package keeps
            // the heavyweight result.
            if (pkgCount > 1)
            {
              if (excludeFromMultiplier == true ||
                  rs.productFlag == 'P' || rs.productFlag == 'Y')
              {
                fpsFMApplied = calculateFivePoundMinimumRate(rs, hwtPr, pkgCount);
              }
            }
            hwtNetFreight = hwtPr.netCharge;
          }
          else
          {
            // Without a heavyweight rate the mode falls back to P. This also ensures hwtPr is
            // non-null whenever the comparison below reads it.
            hwtMode = 'P';
          }
          // Primary wins only when it was priced and its net freight is strictly lower, so ties go
          // to heavyweight.
          if (hwtMode == 'P' || (pr.netFreight < hwtPr.netFreight && calculatePrimary != false))
          {
            rs.rateScale = rs.rateTable.getDetails().getPrimaryRatescale();
            rs.rateScaleType = "PRIMARY";
          }
          else
          {
            if (fpsFMApplied == false)
            {
              rs.rateScale = rs.rateTable.getDetails().getHvywtRatescale();
              rs.rateScaleType = "HWT";
            }
            else
            {
              rs.rateScale = rs.rateTable.getDetails().getPrimaryRatescale();
              rs.rateScaleType = "PRIMARY";
              rs.fiveLbMinimumApplied = true;
            }
            // If HWT rate is less than PRIMARY rate
            // Copy HWT to the package rate
            // Copy the HWT billing weight
            pr.updateFromAnotherPackageRate(hwtPr);
          }

          if (rs.defaultZone > 0)
          {
              // A default zone is tried when it lies above the current zone, or when the zone is
              // 10.
              if (rs.defaultZone > rs.zone || rs.zone == 10)
            {
              InternalPackageRate pkgRate = new InternalPackageRate(pr);
              int origZone  = rs.zone;
              int origDisc  = rs.discZone;
              string origRS = rs.rateScale;
              DomesticRateTable origTable = rs.rateTable;
              // rs is switched to the default zone before rating, because calculatePrimaryRate
              // reads its table and zone. If the result is not kept, every field is restored so
              // that later steps see the original zone.
              rs.rateTable = rs.loadRateTable(rs.defaultZoneRateScale, util);
              rs.zone = rs.defaultZone;
              rs.discZone = rs.getDiscountZone(rs.zone);
              rs.rateScale = rs.defaultZoneRateScale;
              this.calculatePrimaryRate(rs, pkgRate, pkgCount);
              // A default-zone net freight equal to or below the current one wins, so ties move
              // the package to the default zone.
              if (pkgRate.netFreight <= pr.netFreight)
              {
                pr.updateFromAnotherPackageRate(pkgRate);
              }
              else
              {
                rs.zone = origZone;
                rs.discZone = origDisc;
                rs.rateScale = origRS;
                rs.rateTable = origTable;
              }
              minNetFreight = pkgRate.netCharge;
            }
          }
        }

        protected internal virtual com.priravik.rate.service.@internal.Surcharge getFuelSurcharge(java.util.ArrayList surcharges, InternalPackageRate ipr)
        {
            // Both surcharge entry points create the surcharger on first use and hand it this
            // rater.
            if (surcharger == null)
                surcharger = new DomesticSurcharger(this);
            return surcharger.getFuelSurcharge(surcharges, ipr);
        }

        public override void applySurcharges(InternalPackageRate[] ipr, java.util.Hashtable shipmentSurcharges)
        {
            if (surcharger == null)
                surcharger = new DomesticSurcharger(this);
            surcharger.applySurcharges(ipr, shipmentSurcharges);
        }

        /// <summary>
        /// Applies the surcharger's caps, using the heavyweight form when the rate scale type is
        /// HWT. It then refreshes the fuel surcharge on the first package and rebuilds each
        /// package's net charge and the shipment totals from the capped amounts.
        /// </summary>
        public override string[] applySurchargeCaps(ExpressRate rate)
        {
            DomesticRate packageRate = (DomesticRate)rate;
            string[] cappedSurcharges = this.surcharger.applyCaps(packageRate, packageRate.rateScaleType.Equals("HWT"));
            // Fuel surcharges are recalculated after the surcharge caps
            java.util.ArrayList cappedPkg = new java.util.ArrayList();
            cappedPkg.addAll(Arrays.asList(packageRate.packageRates[0].surcharges));
            Surcharge fuelSurcharge = this.surcharger.getFuelSurcharge(cappedPkg, (InternalPackageRate) packageRate.packageRates[0]);
            bool fuelChargeAppliedAlready = false;
            int fuelChargeIndex;
            // Only the first surcharge with code 24 on the first package takes the new fuel
            // amount; other packages keep theirs.
            for (fuelChargeIndex = 0; fuelChargeIndex < packageRate.packageRates[0].surcharges.Length; fuelChargeIndex++)
            {
                if (packageRate.packageRates[0].surcharges[fuelChargeIndex].code
                        .Equals("24"))
                {
                    fuelChargeAppliedAlready = true;
                    packageRate.packageRates[0].surcharges[fuelChargeIndex].amount = fuelSurcharge.amount;
                    break;
                }
            }
            if (!fuelChargeAppliedAlready)
            {
                Surcharge[] surchargesForPRSWithFuelSurcharge = new Surcharge[packageRate.packageRates[0].surcharges.Length + 1];
                surchargesForPRSWithFuelSurcharge[0] = fuelSurcharge;
                Array.Copy(packageRate.packageRates[0].surcharges, 0, surchargesForPRSWithFuelSurcharge, 1, packageRate.packageRates[0].surcharges.Length);
            }

            long shipmentSurcharges = 0;
            long shipmentNetCharge = 0;
            // Each package's net charge is rebuilt as net freight plus all of its surcharges, and
            // the totals sum over every package. For example, net freight 1000 with surcharges 50
            // and 25 gives 1075.
            for (int packageRatesIndex = 0; packageRatesIndex < packageRate.packageRates.Length; packageRatesIndex++)
            {
                PackageRate pkgRate = packageRate.packageRates[packageRatesIndex];
                long packageSurcharges = 0;
                for (fuelChargeIndex = 0; fuelChargeIndex < pkgRate.surcharges.Length; fuelChargeIndex++)
                {
                    packageSurcharges += pkgRate.surcharges[fuelChargeIndex].amount;
                }
                pkgRate.netCharge = pkgRate.netFreight + packageSurcharges;
                shipmentSurcharges += packageSurcharges;
                shipmentNetCharge += pkgRate.netCharge;
            }
            packageRate.totalNetCharge = shipmentNetCharge;
            packageRate.totalSurcharges = shipmentSurcharges;

            return cappedSurcharges;

        }

        /// <summary>
        /// Appends s only when no element equals it, and otherwise returns the same array. Elements
        /// are compared with Equals, so the array and its entries must be non-null.
        /// </summary>
        private string[] addUniqueStringToArray(string[] array, string s)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].Equals(s))
                {
                    return array;
                }
            }
            string[] newArray = new string[array.Length + 1];
            Array.Copy(array, 0, newArray, 0, array.Length);
            newArray[array.Length] = s;
            return newArray;
        }

        /// <summary>
        /// Returns the three dimensions in inches, sorted ascending, so index 2 is the longest
        /// side. A package without a dimension gives 0, 0, 0.
        /// </summary>
        private static int[] getSortedDims(com.priravik.rate.service.@internal.UserPackage up)
        {
          com.priravik.rate.service.@internal.Dimension d = up.dimension;
          int[] returnVal = new int[]{0, 0, 0};
          if (d != null)
          {
            // The unit match ignores case, and any unit other than CM is taken as inches.
            if (d.unitOfMeasure.ToUpper().Equals("CM"))
            {
              returnVal[0] = Conversions.cmToIn(d.length);
              returnVal[1] = Conversions.cmToIn(d.height);
              returnVal[2] = Conversions.cmToIn(d.width);
            }
            else
            {
              returnVal[0] = d.length;
              returnVal[1] = d.height;
              returnVal[2] = d.width;
            }
          }
          Arrays.sort(returnVal);
          return returnVal;
        }

        /// <summary>
        /// Returns the first input code, in input order, that matches a destination-column entry of
        /// paramountInfo, parsed as an int. 0 means nothing matched. For example, 1017 returns
        /// 1017, while 1016 appears only in the origin column and gives 0.
        /// </summary>
        static public int getODACode(string[] ss)
        {
            for (int i = 0; i < ss.Length; i++)
            {
                for (int j = 0; j < paramountInfo.Length; j += 3)
                {
                    if (ss[i].Equals(paramountInfo[j + 2]))
                    {
                        return Text.parseInt((string) paramountInfo[j + 2]);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The same scan against the origin column, returning 0 when nothing matches.
        /// </summary>
        static public int getOPACode(string[] ss)
        {
            for (int i = 0; i < ss.Length; i++)
            {
                for (int j = 0; j < paramountInfo.Length; j += 3)
                {
                    if (ss[i].Equals(paramountInfo[j + 1]))
                    {
                        return Text.parseInt((string) paramountInfo[j + 1]);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Gathers shipment-level codes into cannedResponse. Then, for each package, it sets the
        /// oversize and handling codes and merges in the gathered codes the package does not
        /// already carry.
        /// </summary>
        public override void validateRequest()
        {
          base.validateRequest();
          java.util.ArrayList cannedResponse = new java.util.ArrayList();
          // Each paramount row adds its origin code when the origin commit code matches and there
          // is no drop-off. It adds its destination code when the destination commit code matches
          // and there is no hold at location.
          for (int i = 0; i < paramountInfo.Length; i += 3)
          {
            if (!dropOff && request.origin.commitCode.Equals(paramountInfo[i]))
            {
              cannedResponse.add(paramountInfo[i+1]);
            }
            if (!holdAtLocation && request.destination.commitCode.Equals(paramountInfo[i]))
            {
              cannedResponse.add(paramountInfo[i+2]);
            }
          }
          // Check CORA
          if (request.destination.stateOrProvinceCode.Equals("AK") && !request.origin.stateOrProvinceCode.Equals("AK"))
          {
            // Only shipments entering the state from outside qualify; a shipment within Alaska, or
            // within Hawaii below, adds nothing.
            cannedResponse.add(""+36);
          }
          if (request.destination.stateOrProvinceCode.Equals("HI") && !request.origin.stateOrProvinceCode.Equals("HI"))
          {
            cannedResponse.add(""+31);
          }
          // Prepare DAS
          if (!holdAtLocation)
          {
              // The tier lookup replaces the legacy zip table when the flag is on, matching the
              // choice made in the constructor.
              if (VersionController.isEnabled("dastiers.plc2010"))
              {
                  switch (Text.parseInt(request.service)) {
                      case 70:
                      case 71:
                      case 83:
                          break;
                      default:
                          if (dasTierTable != null)
                          {
                              int dasTier = dasTierTable.lookupDasTier(request.origin.postalCode, request.destination.postalCode, request.service);
                              if (dasTier > 0)
                              {
                                  // Tier codes are offset by 6000, so tier 2 becomes 6002. A tier
                                  // of 0 or below adds nothing.
                                  cannedResponse.add("" + (6000 + dasTier));
                              }
                          }
                          else
                          {
                              this.util.logger.error("(express getRate()) dasTable is null");
                          }
                          break;
                  }
              }
              else
              {
                  switch(Text.parseInt(request.service)) {
                      case 11:
                      case 12:
                      case 13:
                      case 14:
                      case 16:
                      case 51:
                      case 52:
                      case 56:
                      case 30:
                      case 31:
                      case 32:
                      case 36:                  
                      case 33:
                      case 34:
                      case 53:
                      case 54:
                      case 20:
                      case 22:
                      case 26:
                          // A non-PR origin shipping to an Alaska destination with commit code O#
                          // gets 49 directly, without the zip lookup.
                          if (!request.origin.stateOrProvinceCode.Equals("PR")
                          && request.destination.stateOrProvinceCode.Equals("AK")
                          && request.destination.commitCode.Equals("O#")) {
                              cannedResponse.add(""+49);
                          } else {
                              if (das != null)
                              {
                                        int[] zips = das.getZipCodeList();
                                        if (zips != null)
                                        {
                                    // The parsed destination postal code indexes the zip list
                                    // directly. Codes beyond the list's length, or whose entry is
                                    // 0, add nothing.
                                    int destZip = Text.parseInt(request.destination.postalCode);
                                    if ( (destZip < zips.Length) && zips[destZip] != 0)
                                    {
                                                cannedResponse.add("" + 49);
                                    }
                                }
                              }
                          }
                          break;
                  }
              }
          }
          // Create oversized codes
          for (int i = 0; i < request.userPackages.Length; i++)
          {
            com.priravik.rate.service.@internal.UserPackage pkg = request.userPackages[i];
            int[] sortedDims = getSortedDims(pkg);
            // A null overSize becomes empty so the Equals checks below can run.
            if (pkg.overSize == null)
            {
                pkg.overSize = "";
            }
            // Oversize uses the sorted dimensions: the longest side over 108, or the longest side
            // plus twice each other side over 130. For 20, 30 and 50 that is 50 + 40 + 60 = 150,
            // so EO is set.
            if (sortedDims[2] > 108 ||
                (sortedDims[2] + (sortedDims[0]*2) + (sortedDims[1]*2) > 130))
            {
              // The negated OR covers every shipment except PR to PR. Codes 11, 12 and 17 are
              // never marked.
              if (!request.origin.stateOrProvinceCode.Equals("PR")
                  || !request.destination.stateOrProvinceCode.Equals("PR")) {
                switch(internalServiceCode) {
                  case 11:
                  case 12:
                  case 17:
                    break;
                  default:
                    pkg.overSize = "EO";
                    break;
                }
              }
            }
            // overSize is never cleared here, so an EO value set earlier also counts. Any EO
            // package outside these exclusions gets code 53.
            if (!request.origin.stateOrProvinceCode.Equals("PR")
                || !request.destination.stateOrProvinceCode.Equals("PR")) {
              switch(internalServiceCode) {
                case 11:
                case 12:
                case 17:
                  break;
                default:
                  if (pkg.overSize.Equals("EO")) {
                    pkg.specialServices = addUniqueStringToArray(pkg.specialServices,
                       ""+53);
                  }
                  break;
              }
            }

            if( VersionController.isEnabled("express.ahs.dim")
                || VersionController.isEnabled("express.ahs.weight")) {  // Enhanced AHS is on. Use that.
              // && binds tighter than ||, so this means US to US, or natb alone.
              if( request.origin.countryCode.ToUpper().Equals("US") &&
                  request.destination.countryCode.ToUpper().Equals("US")
                  || natb == true ) {
                if( !request.origin.isPuertoRico() && !request.destination.isPuertoRico() ) {

                  if( AHS_WEIGHT_Applies(pkg) && VersionController.isEnabled("express.ahs.weight")) {
                    pkg.specialServices = addUniqueStringToArray(pkg.specialServices,
                       ""+62);
                  }
                  if( AHS_DIM_Applies(pkg) && VersionController.isEnabled("express.ahs.dim")) {
                    pkg.specialServices = addUniqueStringToArray(pkg.specialServices,
                       ""+61);
                  }
                }
              }
            } else {

              int service = Text.parseInt(request.service);
              if( request.origin.countryCode.ToUpper().Equals("US") &&
                  request.destination.countryCode.ToUpper().Equals("US") &&
                  !request.origin.isPuertoRico() &&
                  !request.destination.isPuertoRico() &&
                  (service == 11 ||
                   service == 20 ||
                   service == 30 ||
                   service == 31 ||
                   service == 51 ||
                   service == 74) ) {
                // A longest side of 61 or more adds 16 unless the package is EO. Otherwise the
                // first 16 already present is blanked rather than removed, which leaves an empty
                // entry.
                if (sortedDims[2] >= 61 && !pkg.overSize.Equals("EO")) {                // Applies for 61"+
                  pkg.specialServices = addUniqueStringToArray(pkg.specialServices,
                         ""+16);
                } else {  // Designed to fix the reverse
                  for (int j = 0; j < pkg.specialServices.Length; j++) {
                    if (pkg.specialServices[j].Equals(
                            "" + 16)) {
                      pkg.specialServices[j] = "";
                      break;
                    }
                  }
                }
              }
            }

            // Add SS codes
            string[] cannedResponses = (string[])cannedResponse.toArray(new string[0]);
            // The loop runs over a snapshot, so removals don't shift it. The removals do change
            // the shared list, so a code already on one package is also left off every later
            // package.
            for (int j = 0; j < cannedResponses.Length; j++)
            {
              for (int k = 0; k < pkg.specialServices.Length; k++)
              {
                if (pkg.specialServices[k].Equals(cannedResponses[j]))
                {
                  cannedResponse.remove(cannedResponse.indexOf(cannedResponses[j]));
                }
              }
            }
            // The remaining gathered codes are appended after the package's own codes.
            string[] newSpecialServices = new string[pkg.specialServices.Length + cannedResponse.size()];
            Array.Copy(pkg.specialServices, 0, newSpecialServices, 0, pkg.specialServices.Length);
            Array.Copy((string[])cannedResponse.toArray(new string[0]), 0, newSpecialServices, pkg.specialServices.Length, cannedResponse.size());
            pkg.specialServices = newSpecialServices;
          }
        }

        public override void applyAdjustments(InternalPackageRate pr)
        {
        }

        private void dumpPackageIds(ExpressRate dr) {
      }

        /// <summary>
        /// Shipments whose origin state is PR, in any letter case, get no bundle rate. Others are
        /// rebundled by DomesticBundleRater from the package rate, the capped surcharges and the
        /// dim weigher.
        /// </summary>
        public override ExpressRate getBundleRate(ExpressRate packageRate, string[] cappedSurcharges, DimWeight dimWeigher)
        {
          dumpPackageIds(packageRate);
          if (request.origin.stateOrProvinceCode.Equals("PR", StringComparison.OrdinalIgnoreCase))
              return null;          
          DomesticBundleRater bundleRater = new DomesticBundleRater(this, packageRate, cappedSurcharges, dimWeigher);
          DomesticRate allBundledPackageRates = bundleRater.getAllBundledPackageRates();
          dumpPackageIds(allBundledPackageRates);
          return allBundledPackageRates;
        }

        /// <summary>
        /// Each of these predicates tests whether an internal service code is in a fixed set. A
        /// code outside every set returns false from all of them.
        /// </summary>
        public static bool isItFreightService(int internalSvcType)
        {
        switch(internalSvcType) {
          case 11:
          case 12:
          case 17:
            return true;
        }

        return false;
      }

        public static bool isItPakService(int internalSvcType) {
        switch(internalSvcType) {
          case 2:
          case 9:
          case 18:
            return true;
        }
       
      return false;
      }

        public static bool isItFirstOvernightService(int internalSvcType) {
        switch(internalSvcType) {
          case 13:
          case 14:
          case 24:
          case 61:
          case 62:
          case 66:
            return true;
        }
        return false;
      }

        public static bool isItPriorityOvernightService(int internalSvcType) {
        if(internalSvcType == 1 || 
            internalSvcType == 2) {
          return true;
        }
        return false;
      }
        public static bool isItStandardOvernightService(int internalSvcType) {
        switch (internalSvcType) {
          case 7:
          case 8:
          case 20:
          case 22:
            return true;
        }
        return false;
      }

        public static bool isItExpressSecondDayService(int internalSvcType) {
        if(internalSvcType == 5 ||
            internalSvcType == 9 ||
            internalSvcType == 23) {
          return true;
        }
        return false;
      }

        public static bool isItExpressSaverService(int internalSvcType) {
        switch(internalSvcType) {
          case 16:
          case 18:
          case 19:
          case 25:
            return true;
        }
       return false;
      }

        /// <summary>
        /// The conversion is delegated to ServiceConversionTable, which receives the whole request.
        /// </summary>
        public override int getInternalServiceType()
        {
          return ServiceConversionTable.getInternalServiceType(request);
        }

        /// <summary>
        /// Dimensional handling applies when the longest side is above 60 and at most 108, or the
        /// middle side exceeds 30, and the package is not EO.
        /// </summary>
        private bool AHS_DIM_Applies(com.priravik.rate.service.@internal.UserPackage up) {
           int[] sortedDims = getSortedDims(up);
           if( (sortedDims[2] >   60 && sortedDims[2] <= 108) ||
               (sortedDims[1] >   30) ) {
             if( !up.overSize.Equals("EO") ) {
               return true;
             }
           }
           return false;
        }

        private bool AHS_WEIGHT_Applies(UserPackage up) {
           // Weight in LB gt 70 lb
           Weight wgt = new Weight();
           wgt.setAmount(up.weight.amount);
           wgt.setUnitOfMeasure(up.weight.unitOfMeasure);
           // Kilogram weights are converted to pounds first. The threshold 70 * 100 treats the
           // amount as hundredths.
           if( wgt.isKGS() ) wgt = wgt.toLB('e'); 
           if( wgt.getAmount() > 70d * 100 ) return true;
           return false;
        }
    }
}
