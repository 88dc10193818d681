/*
 * Works out the discounts and rebates for one international package rate. The constructor binds
 * the rate as an InternationalRate and starts empty discount and rebate lists. The apply methods
 * read amounts from that rate's table and either add entries to those lists through base-class
 * helpers or, for the per-piece minimum, rewrite the package rate directly. applyDiscounts copies
 * the lists into the package rate's arrays and rebate total, so anything added after that call
 * does not reach those arrays.
 */
using System;
using com.priravik.rate.logging;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.Entities;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using java.util;

namespace com.priravik.rate.express.rewrite.foreign
{
	using com.priravik.rate.service.@internal;
	
	public class InternationalDiscounter:ForeignDiscounter
	{
		private InternationalRate intlRate = null;
		
		public InternationalDiscounter(ForeignRate rate, InternalPackageRate pkgRate) : base(rate, pkgRate)
		{
			// The cast throws for any ForeignRate that is not an InternationalRate. Each
			// discounter gets its own fresh lists.
			intlRate = (InternationalRate) this.rate;
			discounts = new ArrayList();
			rebates = new ArrayList();
		}
		
		/// <summary>
		/// The discount equals the excess over the minimum, so base minus discount lands on the
		/// minimum: a base of 5000 with a minimum of 3000 gives a 2000 discount. A base at or below
		/// the minimum, or a zero minimum, adds nothing.
		/// </summary>
		private  void  applyMinimumChargeDiscount(long minCharge)
		{
			// if the rate is larger than the minimum charge, apply a tariffed minimum charge discount.
			// if the base charge is lowered to the minimum charge then the adjustment is capped
			if (pkgRate.baseCharge > minCharge && minCharge > 0)
			{
				com.priravik.rate.service.@internal.Discount discount = new com.priravik.rate.service.@internal.Discount();
				discount.amount = pkgRate.baseCharge - minCharge;
				discount.type = "" + 4;
				discounts.add(discount);
			}
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private  void  applyIPFSDiscounts()
		{
			int lbIpfsWeightMinTrigger = 151; // 151 lbs
			int kgIpfsWeightMinTrigger = 69; // 69 kg
			
			long iWeight = pkgRate.billingWeight.amount;
			String weightUnit = pkgRate.billingWeight.unitOfMeasure;
			
			// Both triggers are strict: 151 LBS or 69 KGS do not qualify, but 152 LBS or 70 KGS
			// do. Any other unit of measure gets no IPFS discount.
			if ((StringImpl.equals(weightUnit, "LBS") && iWeight > lbIpfsWeightMinTrigger)
					|| (StringImpl.equals(weightUnit, "KGS") && iWeight > kgIpfsWeightMinTrigger))
			{
				// Drop off, hold at location and BSO are checked separately, so one package can
				// earn up to three discounts.
				if (intlRate.dropOff)
				{
					// Each amount is the unit rate times the weight, rounded, then raised to the
					// flat amount if that is larger, then capped only when the maximum is
					// positive. For example, unit 10 at weight 200 gives 2000, a flat of 2500
					// raises it to 2500, and a maximum of 2200 brings it back to 2200.
					long dropUnitAmt = intlRate.rateTable.getIpfsDropUnitAmt();
					long dropAmt = dropUnitAmt * iWeight;
					dropAmt = ExpressRounding.round(dropAmt, 3, "USD");
					long dropFlat = intlRate.rateTable.getIpfsDropFlat();
					if (dropFlat > dropAmt)
					{
						dropAmt = dropFlat;
					}
					long dropMaximum = intlRate.rateTable.getIpfsDropMaximum();
					if (dropAmt > dropMaximum && dropMaximum > 0)
					{
						dropAmt = dropMaximum;
					}
					addDiscount(dropAmt, 0, "Drop Off", intlRate.currencyCode);
				}
				
				if (intlRate.holdAtLocation)
				{
					long halUnitAmt = intlRate.rateTable.getIpfsHalUnitAmt();
					long halAmt = halUnitAmt * iWeight;
					halAmt = ExpressRounding.round(halAmt, 3, "USD");
					long halFlat = intlRate.rateTable.getIpfsHalFlat();
					if (halFlat > halAmt)
					{
						halAmt = halFlat;
					}
					long halMaximum = intlRate.rateTable.getIpfsHalMaximum();
					if (halAmt > halMaximum && halMaximum > 0)
					{
						halAmt = halMaximum;
					}
					addDiscount(halAmt, 0, "Hold At Location", intlRate.currencyCode);
				}
				
				if (intlRate.bso)
				{
					long bsoAmt = intlRate.rateTable.getIpfsBsoUnitAmt() * iWeight;
					bsoAmt = ExpressRounding.round(bsoAmt, 3, "USD");
					long bsoMinimum = intlRate.rateTable.getIpfsBsoFlat();
					if (bsoMinimum > bsoAmt)
					{
						bsoAmt = bsoMinimum;
					}
					long bsoMaximum = intlRate.rateTable.getIpfsBsoMaximum();
					if (bsoAmt > bsoMaximum && bsoMaximum > 0)
					{
						bsoAmt = bsoMaximum;
					}
					addDiscount(bsoAmt, 0, "BSO", intlRate.currencyCode);
				}
			}
		}
		
		/// <summary>
		/// Example: 3 packages at a per-piece minimum of 1000 give 3000. A 4000 base with a 1500
		/// discount nets 2500, so the base becomes 3000 and both arrays are emptied. A net of
		/// exactly 3000 changes nothing.
		/// </summary>
		public override void  applyPerPieceMin()
		{
			// if the per piece minimum charge for all packages is greater than the base charge net of all discounts
			// and rebates, use it as the base charge and cancel all discounts and rebates
			long ppm = intlRate.request.userPackages.Length * intlRate.rateTable.getIesPerPieceMinimum();
			if (ppm > pkgRate.baseCharge - (pkgRate.totalFreightDiscount + pkgRate.rebate))
			{
				pkgRate.baseCharge = ppm;
				pkgRate.totalFreightDiscount = 0;
				pkgRate.discounts = new com.priravik.rate.service.@internal.Discount[0];
				pkgRate.rebate = 0;
				pkgRate.rebates = new com.priravik.rate.service.@internal.Discount[0];
			}
		}
		
		public override void  applyHubDiscountAndRebate()
		{
			// With no hub break nothing is added. Otherwise the hub's flat and percent discount
			// and rebate go into a discount break whose zoned minimum is the package's minimum
			// charge, and that break is applied as a bracket discount.
			IntlRateTable_hubBreak hubBreak = intlRate.rateTable.getHubBreak();
			if (hubBreak != null)
			{
				IntlRateTable_discountBreak discBreak = new IntlRateTable_discountBreak();
				discBreak.setDiscFlat(hubBreak.getDollDisc());
				discBreak.setDiscPct(hubBreak.getPercentDisc());
				discBreak.setRebAmt(hubBreak.getDollReb());
				discBreak.setRebPct(hubBreak.getPctReb());
				discBreak.setZonedMin(pkgRate.minimumCharge);
				DiscountBreak hub = new DiscountBreak(discBreak);
				applyBracketDiscount(hub, intlRate.currencyCode);
			}
		}
		
		public override void  applyMinimumCharge()
		{
			applyMinimumCharge(intlRate.rateTable.getMinimumCharge());
		}
		
		/// <summary>
		/// Documents paks and letters with a 100-200 minimum get only the tariffed minimum-charge
		/// discount. Otherwise the table's discount break for the billing weight applies: on the
		/// base charge for bracket rates, per unit of weight for heavyweight rates; frozen IPF
		/// packages add the IPFS amounts. The earned discount comes last. The collected discounts
		/// and rebates are then written to the package rate.
		/// </summary>
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public override void  applyDiscounts()
		{
			long minCharge = 0;
			discountMethod = com.priravik.rate.RateDefs.IPERCENT_DISCOUNT_METHOD;
			if (intlRate.docDiscount && (intlRate.internalServiceCode == com.priravik.rate.RateDefs.CPK || intlRate.internalServiceCode == com.priravik.rate.RateDefs.OL))
			{
				minCharge = intlRate.rateTable.get_100_200Minimum();
				// A zero 100-200 minimum keeps the percent method, so these shipments fall through
				// to the table discount.
				if (minCharge != 0)
					discountMethod = com.priravik.rate.RateDefs.MIN_CHARGE_DISCOUNT;
			}
			
			if (discountMethod == com.priravik.rate.RateDefs.MIN_CHARGE_DISCOUNT)
			{
				applyMinimumChargeDiscount(minCharge);
			}
			else if (intlRate.rateTable.getDiscount() != null && pkgRate.baseCharge > 0)
			{
				// The discount break is picked by billing weight. A zero base charge or a table
				// with no discount skips this whole branch, IPFS amounts included.
				DiscountBreak db = new DiscountBreak(intlRate.rateTable.getDiscount().getDiscountBreaks().getDiscountBreak(pkgRate.billingWeight.amount));
				if (StringImpl.equals(pkgRate.rateMethod, "" + com.priravik.rate.RateDefs.BRACKET_WEIGHT_METHOD))
				{
					applyBracketDiscount(db, intlRate.currencyCode);
				}
				else
				{
					discountMethod = com.priravik.rate.RateDefs.UNIT_DISCOUNT_METHOD;
					// The next-step flag changes which weight break the lookup returns. If none
					// matches, no unit discount is added, but discountMethod stays on unit.
					bool nextStep = StringImpl.equals(pkgRate.rateMethod, "" + com.priravik.rate.RateDefs.HW_NEXTSTEP_WEIGHT_METHOD);
					IntlRateTable_weightBreak weightBreak = intlRate.rateTable.getWeightBreaks().getWeightBreak(pkgRate.billingWeight.amount, nextStep);
					if (weightBreak != null)
						applyUnitDiscount(db, weightBreak.getIncrement(), intlRate.currencyCode);
				}
				if (intlRate.internalServiceCode == com.priravik.rate.RateDefs.IPF && intlRate.frozen)
					applyIPFSDiscounts();
			}
			
			// Runs on every path, after the minimum-charge or table discounts.
			applyEarnedDiscount(intlRate.edTable, intlRate.currencyCode);
			
			pkgRate.discounts = (com.priravik.rate.service.@internal.Discount[]) discounts.toArray(new com.priravik.rate.service.@internal.Discount[0]);
			pkgRate.rebates = (com.priravik.rate.service.@internal.Discount[]) rebates.toArray(new com.priravik.rate.service.@internal.Discount[0]);
			// The total is rebuilt from zero on each call rather than added to an earlier value;
			// rebates of 200 and 150 give 350.
			pkgRate.rebate = 0;
			for (int i = 0; i < pkgRate.rebates.Length; i++)
				pkgRate.rebate += pkgRate.rebates[i].amount;
		}
	}
}
