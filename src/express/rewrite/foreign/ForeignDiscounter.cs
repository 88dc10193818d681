/*
 * Base for foreign-rate discounters that build Discount records for a package rate. The apply
 * methods put volume discounts, rebates and earned or grace discounts into the discounts and
 * rebates lists, keeping only positive amounts. applyMinimumCharge works directly on pkgRate,
 * clawing back its discounts and rebate when the net charge falls under the minimum.
 * earnedDiscountMinAmt links the two: applyEarnedDiscount records it and applyMinimumCharge uses
 * it as the last fallback minimum, so the earned pass has to run first. Subclasses supply the hub
 * and per-piece rules.
 */
using System;
using java.util;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.rewrite.foreign{
	using com.priravik.rate.service.@internal;

	
	public abstract class ForeignDiscounter:Discounter
	{
		public int discountMethod;
		public ForeignRate foreignRate = null;


		public ArrayList discounts = null;
		public ArrayList rebates = null;
		/// <summary>
		/// Minimum taken from the selected earned-discount detail; stays 0 when no detail applies.
		/// </summary>
		public long earnedDiscountMinAmt = 0;


		public ForeignDiscounter(ForeignRate fr, InternalPackageRate pr):base(fr, pr)
		{
			foreignRate = fr;
			discounts = new ArrayList();  // -- stores each Discount
			rebates = new ArrayList();    // -- stores each Rebate
		}

		public abstract void  applyHubDiscountAndRebate();

		public abstract void  applyPerPieceMin();

		/// <summary>
		/// Percentages apply to the whole base charge. The larger of the flat amount and the
		/// percentage amount wins, a tie goes to the percentage, and percent is recorded only on
		/// that branch.
		/// </summary>
		public virtual void  applyBracketDiscount(DiscountBreak db, System.String currencyCode)
		{
			// The break's zoned minimum overwrites the package minimum, which applyMinimumCharge
			// reads first.
			pkgRate.minimumCharge = db.zonedMinimum;

			long dollarDiscount = db.dollarDiscount;
			long dollarRebate = db.dollarRebate;
			
			long percentDiscount = pkgRate.baseCharge * db.percentDiscount;
			percentDiscount = ExpressRounding.round(percentDiscount, 6, currencyCode);
			long percentRebate = pkgRate.baseCharge * db.percentRebate;
			percentRebate = ExpressRounding.round(percentRebate, 6, currencyCode);
			
			Discount discount = new Discount();
			
			if(dollarDiscount > percentDiscount)
			{
				discount.amount = dollarDiscount;
			}
			else
			{
				discount.amount = percentDiscount;
				discount.percent = db.percentDiscount;
			}
			
			Discount rebate = new Discount();
			
			if(dollarRebate > percentRebate)
			{
				rebate.amount = dollarRebate;
			}
			else
			{
				rebate.amount = percentRebate;
				rebate.percent = db.percentRebate;
			}
			
			discount.type = "Volume Discount";
			rebate.type = "Rebate";
			
			discount.currencyCode = currencyCode;
			rebate.currencyCode = discount.currencyCode;
			
			// Zero or negative results are dropped, so a break with nothing to give adds no
			// records.
			if(discount.amount > 0)
			{
				discounts.add(discount);
			}
			if(rebate.amount > 0)
			{
				rebates.add(rebate);
			}
			
		}
		
		/// <summary>
		/// Unlike the bracket form, the percentage is taken of the per-increment price and rounded,
		/// then multiplied by the billing weight and rounded again, so rounding happens per unit
		/// before scaling.
		/// </summary>
		public virtual void  applyUnitDiscount(DiscountBreak db, long weightIncrement, System.String currencyCode)
		{
			pkgRate.minimumCharge = db.zonedMinimum;

			long dollarDiscount = db.dollarDiscount;
			long dollarRebate = db.dollarRebate;
			
			long percentDiscount = weightIncrement * db.percentDiscount;
			percentDiscount = ExpressRounding.round(percentDiscount, 6, currencyCode);
			percentDiscount = percentDiscount * pkgRate.billingWeight.amount;
			percentDiscount = ExpressRounding.round(percentDiscount, 4, currencyCode);
			
			long percentRebate = weightIncrement * db.percentRebate;
			percentRebate = ExpressRounding.round(percentRebate, 6, currencyCode);
			percentRebate = percentRebate * pkgRate.billingWeight.amount;
			percentRebate = ExpressRounding.round(percentRebate, 4, currencyCode);
			
			Discount discount = new Discount();
			
			if(dollarDiscount > percentDiscount)
			{
				discount.amount = dollarDiscount;
			}
			else
			{
				discount.amount = percentDiscount;
				discount.percent = db.percentDiscount;
			}
			
			Discount rebate = new Discount();
			
			if(dollarRebate > percentRebate)
			{
				rebate.amount = dollarRebate;
			}
			else
			{
				rebate.amount = percentRebate;
				rebate.percent = db.percentRebate;
			}
			
			discount.type = "Volume Discount";
			rebate.type = "Rebate";
			
			discount.currencyCode = currencyCode;
			rebate.currencyCode = discount.currencyCode;
			
			if(discount.amount > 0)
			{
				discounts.add(discount);
			}
			if(rebate.amount > 0)
			{
				rebates.add(rebate);
			}
		}
		
		/// <summary>
		/// Selects one detail record for the rate's service code and ship date and adds a single
		/// GRACE or EARNED discount from it; nothing happens for a null record or for a flag other
		/// than Y or y.
		/// </summary>
		public virtual void  applyEarnedDiscount(com.priravik.rate.express.Entities.EarnedDiscount ed, System.String currencyCode)
		{
			if(ed == null)
				return ;
			
			if(ed.getEdEnabledFlag() == 'Y' || ed.getEdEnabledFlag() == 'y')
			{
				System.String edType = "EARNED";
				
				int index = - 1;
				
				// Seed for the latest-start search. Dates are compared as strings, so the order
				// only holds when they share a fixed-width, most-significant-first form.
				System.String thisDate = "00000000";
				
				int dllSrvCd = com.priravik.rate.express.InternationalRater.getDllServiceCode(this.rate.internalServiceCode);
					
				for(int j = 0; j < ed.getDetailRecords().size(); j++)
				{
					EarnedDiscount_dtl d = (EarnedDiscount_dtl) ed.getDetailRecord(j);

					int serviceCodeMatch = com.priravik.rate.util.Text.parseInt(d.getDllServiceCode());
					
					if(dllSrvCd == serviceCodeMatch)
					{
						// A grace window covering the ship date wins at once, even over an earned
						// match found earlier.
						if(com.ms.vjsharp.lang.StringImpl.compareTo(d.getGraceDiscountStartDate(), this.rate.request.shipDate) <= 0 && com.ms.vjsharp.lang.StringImpl.compareTo(d.getGraceDiscountEndDate(), this.rate.request.shipDate) >= 0)
						{
							index = j;
							edType = "GRACE";
							break;
						}
						else if(com.ms.vjsharp.lang.StringImpl.compareTo(d.getEarnedDiscountStartDate(), this.rate.request.shipDate) <= 0 && com.ms.vjsharp.lang.StringImpl.compareTo(d.getEarnedDiscountStartDate(), thisDate) > 0)
						{
							// Otherwise the detail with the latest earned start on or before the
							// ship date is kept; because the comparison is strict, equal start
							// dates leave the earlier index.
							index = j;
							thisDate = com.ms.vjsharp.lang.StringImpl.createString(d.getEarnedDiscountStartDate());
						}
					}
				}
						
				if(index >= 0)
				{
					if(com.ms.vjsharp.lang.StringImpl.equals(edType, "GRACE"))
					{
						long discountPercent = ed.getDetailRecord(index).getGraceDiscountPercentage();
						if(pkgRate != null)
						{
							// Percent has two implied decimals: percent*10*base/100000 with
							// +50000 for half-up rounding; e.g. 1250 (12.5%) on base 10000 gives
							// (1250*10000*10+50000)/100000 = 1250.
							long discountAmount = (ed.getDetailRecord(index).getGraceDiscountPercentage() * pkgRate.baseCharge * 10 + 50000) / 100000;
							addDiscount(discountAmount, discountPercent, edType, currencyCode);
						}
					}
					else
					{
						// A positive percentage uses the same half-up formula as grace; otherwise
						// the detail's fixed amount is added, and addDiscount drops it if it is
						// not positive.
						if(ed.getDetailRecord(index).getEarnedDiscountPercentage() > 0)
						{
							long discountPercent = ed.getDetailRecord(index).getEarnedDiscountPercentage();
							if(pkgRate != null)
							{
								long discountAmount = (ed.getDetailRecord(index).getEarnedDiscountPercentage() * pkgRate.baseCharge * 10  + 50000) / 100000;
								addDiscount(discountAmount, discountPercent, edType, currencyCode);
							}
						}
						else
						{
							if(pkgRate != null)
								addDiscount(ed.getDetailRecord(index).getEarnedDiscountAmount(), 0, edType, currencyCode);
						}
					}

					// Set whenever a detail was chosen, even when pkgRate is null and no discount
					// was added.
					earnedDiscountMinAmt = ed.getDetailRecord(index).getEarnedDiscountMinimumAmount();
				}
			}
		}
			
		/// <summary>
		/// Raises the net charge to the minimum by taking back amounts in this order: the earned or
		/// grace discount, then the rebate, then the other discount, and finally an increase to the
		/// base charge.
		/// </summary>
		public virtual void  applyMinimumCharge(long rateTableMinCharge)
		{
			long minCharge = pkgRate.minimumCharge;
			// Fallback order is the package's own minimum, then the table minimum, then the
			// earned-discount minimum.
			if(minCharge == 0)
				minCharge = rateTableMinCharge;
			if(minCharge == 0)
				minCharge =	earnedDiscountMinAmt;
			
			// Shortfall of the net charge under the minimum: minimum 5000, base 6000, discount
			// 1500 and rebate 0 give a net of 4500 and a charge of 500.
			long charge = minCharge - (pkgRate.baseCharge - pkgRate.totalFreightDiscount - pkgRate.rebate);

			if(charge > 0)
			{
				if(pkgRate.discounts == null || pkgRate.discounts.Length<1)
				{
					// With no discount records the base is set straight to the minimum, and the
					// rebate is left as it is.
					pkgRate.baseCharge = minCharge;
				}
				else
				{
					int ind = - 1; // -- index for "EARNED" discounts on pkgRate
					int oth = - 1; // -- index for "VOLUME" discounts on pkgRate
					// Each match overwrites the index, so only the last EARNED or GRACE entry and
					// the last other entry are adjusted.
					for(int i = 0; i < pkgRate.discounts.Length; i++)
					{
						if(com.ms.vjsharp.lang.StringImpl.equals(pkgRate.discounts[i].type, "EARNED") || com.ms.vjsharp.lang.StringImpl.equals(pkgRate.discounts[i].type, "GRACE"))
							ind = i;
						else
							oth = i;
					}

					if(ind >= 0 && pkgRate.discounts[ind].amount > 0) // -- "EARNED" discounted
					{
						// When the discount covers the shortfall it is reduced and its percent
						// recomputed: 1000 left on base 10000 gives (10000+5)/10, truncated to
						// 1000.
						if(pkgRate.discounts[ind].amount >= charge)
						{
							// -- reduce discount
							pkgRate.discounts[ind].amount = pkgRate.discounts[ind].amount - charge;
							// Recomputes percent from the reduced amount with two implied
							// decimals, rounded half up; divides by baseCharge.
							pkgRate.discounts[ind].percent = com.ms.vjsharp.util.Utilities.doubleToLong(((double)pkgRate.discounts[ind].amount / (double)pkgRate.baseCharge * (double)100000 + (double)5) / 10);
							// -- reduce total discount
							pkgRate.totalFreightDiscount = pkgRate.totalFreightDiscount - charge;
							// -- nothing to be done after this block
							charge = 0;
						}
						else
						{
							// -- reduce total discount
							pkgRate.totalFreightDiscount = pkgRate.totalFreightDiscount - pkgRate.discounts[ind].amount;
							// The discount cannot cover the shortfall, so it is zeroed but kept in
							// the array, and the remainder is carried to the rebate.
							charge = charge - pkgRate.discounts[ind].amount;
							// -- kill discount
							pkgRate.discounts[ind].amount = 0;
							pkgRate.discounts[ind].percent = 0;
						}
					}

					if(charge > 0 && pkgRate.rebate > 0)  // -- "EARNED" discount finished; try "REBATE"
					{
						if(pkgRate.rebate >= charge)
						{
							// -- reduce rebate
							pkgRate.rebate = pkgRate.rebate - charge;
							charge = 0;
						}
						else
						{
							charge = charge - pkgRate.rebate;
							// -- kill rebate
							pkgRate.rebate = 0;
						}
					}

					if(charge > 0 && oth >= 0 && pkgRate.discounts[oth].amount > 0)
					{
						// -- "EARNED" and "REBATE" finished; try "VOLUME", or whatever else
						if(pkgRate.discounts[oth].amount >= charge)
						{
							// -- reduce discount
							pkgRate.discounts[oth].amount = pkgRate.discounts[oth].amount - charge;
							// -- reduce total discount
							pkgRate.totalFreightDiscount = pkgRate.totalFreightDiscount - charge;
							charge = 0;
						}
						else
						{
							// -- reduce total discount
							pkgRate.totalFreightDiscount = pkgRate.totalFreightDiscount - pkgRate.discounts[oth].amount;
							charge = charge - pkgRate.discounts[oth].amount;
							// -- remove discount from list
							Discount[] remainingDiscounts;
            
							if(pkgRate.discounts.Length < 2)
							{
								remainingDiscounts = new Discount[0];
							}
							else
							{
								// An exhausted other discount is removed rather than zeroed: with
								// three entries and oth 1, remainingDiscounts holds entries 0 and
								// 2.
								remainingDiscounts = new Discount[pkgRate.discounts.Length - 1];

								int k = 0;
        
								while(k < oth)
								{
									remainingDiscounts[k] = pkgRate.discounts[k];
									k++;
								}
        
								while(k < remainingDiscounts.Length)
								{
									remainingDiscounts[k] = pkgRate.discounts[k + 1];
									k++;
								}
							}
							pkgRate.discounts = remainingDiscounts;
						}
					}
						
					// Whatever the discounts and rebate could not absorb is added to the base
					// charge.
					if(charge > 0)
						// -- no discount left, so go back to full price
						pkgRate.baseCharge = pkgRate.baseCharge + charge;
				}
					
				// The minimum is written back only when an adjustment was needed.
				pkgRate.minimumCharge = minCharge;

			}
			
		}

		/// <summary>
		/// Only positive amounts become records; the percentage is stored as given.
		/// </summary>
		public virtual void  addDiscount(long amount, long percentage, System.String desc, System.String currencyCode)
		{
			if(amount > 0)
			{
				Discount d = new Discount();
				d.amount = amount;
				d.currencyCode = currencyCode;
				d.percent = percentage;
				d.type = desc;
				discounts.add(d);
			}
		}
		
		/// <summary>
		/// Same as addDiscount, but the record goes to the rebates list.
		/// </summary>
		public virtual void  addRebate(long amount, long percentage, System.String desc, System.String currencyCode)
		{
			if(amount > 0)
			{
				Discount d = new Discount();
				d.amount = amount;
				d.currencyCode = currencyCode;
				d.percent = percentage;
				d.type = desc;
				rebates.add(d);
			}
		}
	}
}
