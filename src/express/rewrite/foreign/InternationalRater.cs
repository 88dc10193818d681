/*
 * Rates international shipments on top of ForeignRater. loadRateScale builds the InternationalRate
 * and stores it both in intlRate and in the inherited rate field. getDiscounter, getSurcharger and
 * getCPKMaxWeight outside "CA" read intlRate, so they depend on loadRateScale having run first.
 * The primary rate is either a weight-bracket rate or a per-unit heavyweight rate, and the choice
 * depends on a cutoff. The alternate rate reprices a copy of the primary rate around that same
 * cutoff. validateRequest adds checks for special service "19" to the base validation.
 */
namespace com.priravik.rate.express.rewrite.foreign
{
	using com.priravik.rate.express.Entities;
	using com.priravik.rate.service;
	using com.priravik.rate.service.@internal;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System;

	public class InternationalRater : ForeignRater
	{
		private InternationalRate intlRate;

		public InternationalRater(Util util, RateRequest request) : base(util, request)
		{
			// Stays null until loadRateScale runs.
			intlRate = null;
		}

		public override ForeignDiscounter getDiscounter(InternalPackageRate pr)
		{
			return new com.priravik.rate.express.rewrite.foreign.InternationalDiscounter(intlRate, pr);
		}

		public override ForeignSurcharger getSurcharger(InternalPackageRate pr)
		{
			return new com.priravik.rate.express.rewrite.foreign.InternationalSurcharger(intlRate, pr);
		}

		public override InternalPackageRate calculateAlternateRate(ForeignRate rs, InternalPackageRate primaryRate)
		{
			InternationalRate ratingScale = (InternationalRate) rs;
			InternalPackageRate calcRate = new InternalPackageRate(primaryRate);

			// Table weights are multiplied by 10 before being compared with billingWeight.amount,
			// which puts them on the same scale. A heavyweight base of 0 gives a cutoff of 0.
			long cutOffWeight = ratingScale.rateTable.getHeavyWgtBase() * 10L;

			// Service codes 2 and 6, or a zero cutoff, return an unchanged copy of the primary
			// rate.
			if (ratingScale.internalServiceCode == 2 || ratingScale.internalServiceCode == 6 || cutOffWeight == 0)
			{
				return calcRate;
			}
			// A package lighter than the cutoff is priced at the unit rate for the cutoff weight
			// itself, with method "22". For example, a cutoff of 1000 against a weight of 800
			// charges for 1000.
			if (cutOffWeight > primaryRate.billingWeight.amount)
			{
				calcRate.rateMethod = "22";
				calcRate.baseCharge = getUnitRate(ratingScale, cutOffWeight);
			}
			else
			{
				// At or above the cutoff, the copy is repriced by the next-step heavyweight rule
				// with method "23".
				getHeavyWeightNextStepRate(ratingScale, calcRate);
			}
			return calcRate;
		}

		private void  getHeavyWeightNextStepRate(InternationalRate rate, InternalPackageRate pkgRate)
		{
			pkgRate.rateMethod = "23";

			IntlRateTable_weightBreak bracket = rate.rateTable.getWeightBreaks().getWeightBreak(pkgRate.billingWeight.amount, true);

			// When no bracket is returned for the weight, the base charge is set to 0.
			if (bracket == null)
			{
				pkgRate.baseCharge = 0;
				return ;
			}

			// A weight below the bracket's break, scaled by 10, is charged as if it were at the
			// break. For example, a break of 100 scales to 1000, so a weight of 950 is charged
			// 1000 times the increment.
			if (pkgRate.billingWeight.amount < bracket.getWgtBreak() * 10L)
			{
				pkgRate.baseCharge = bracket.getWgtBreak() * 10L * bracket.getIncrement();
			}
			else
			{
				pkgRate.baseCharge = pkgRate.billingWeight.amount * bracket.getIncrement();
			}

			// The heavyweight charges are rounded with precision argument 4, and the bracket and
			// flat rates use 2.
			pkgRate.baseCharge = ExpressRounding.round(pkgRate.baseCharge, 4, rate.currencyCode);

			return ;
		}

		private long getBracketRate(InternationalRate rate, long billingWeight)
		{
			long u2Rate = 0;

			IntlRateTable_weightBreak weightBreak = rate.rateTable.getWeightBreaks().getWeightBreak(billingWeight);

			// The result starts from the bracket's accumulated amount plus the table's list-rate
			// differential, and then whole extra units are added.
			u2Rate = weightBreak.getAccumAmt() + rate.rateTable.getListRateDifferencial();

			long poundsPerUnit = weightBreak.getIncrUnit() * 10L;
			long extraWeight = billingWeight - weightBreak.getWgtBreak() * 10L;
			// Integer division counts only whole units past the break. With a break of 10 (100)
			// and an increment unit of 1 (10), a weight of 135 has 35 extra, which gives 3 units.
			long units = extraWeight / poundsPerUnit;
			u2Rate = u2Rate +(units * weightBreak.getIncrement());

			u2Rate = ExpressRounding.round(u2Rate, 2, rate.currencyCode);

			return u2Rate;
		}

		private long getUnitRate(InternationalRate rate, long billingWeight)
		{
			long u2Rate = 0;

			IntlRateTable_weightBreak weightBreak = rate.rateTable.getWeightBreaks().getWeightBreak(billingWeight);

			// The charge is the weight times the bracket increment, with no accumulated amount
			// added.
			u2Rate = billingWeight * weightBreak.getIncrement();

			u2Rate = ExpressRounding.round(u2Rate, 4, rate.currencyCode);

			return u2Rate;
		}

		private long getFlatRate(InternationalRate rate)
		{
			long u2Rate = 0;

			// Uses only the lowest weight break's accumulated amount, whatever the weight.
			IntlRateTable_weightBreak weightBreak = rate.rateTable.getWeightBreaks().getLowestWeightBreak();
			u2Rate = weightBreak.getAccumAmt();
			u2Rate = ExpressRounding.round(u2Rate, 2, rate.currencyCode);

			return u2Rate;
		}

		public override bool calculatePrimaryRate(ForeignRate rs, InternalPackageRate pr)
		{
			bool isRateable = true;
			InternationalRate ratingScale = (InternationalRate) rs;

			long cutOffWeight = ratingScale.rateTable.getHeavyWgtBase() * 10L;
			// A positive cutoff that the billing weight reaches selects the unit rate with method
			// "25". Otherwise, including when the cutoff is 0, the bracket rate with method "21"
			// is used.
			if (cutOffWeight > 0 && pr.billingWeight.amount >= cutOffWeight)
			{
				pr.rateMethod = "25";
				pr.baseCharge = getUnitRate(ratingScale, pr.billingWeight.amount);
			}
			else
			{
				pr.baseCharge = getBracketRate(ratingScale, pr.billingWeight.amount);
				pr.rateMethod = "21";
			}
			return isRateable;
		}

		public override ExpressRate loadRateScale()
		{
			// Both fields point to the same object, so later uses of rate and intlRate see the
			// same loaded scale.
			intlRate = new InternationalRate(this);
			this.rate = intlRate;

			intlRate.loadRateScale(request.shipDate);

			return intlRate;
		}

		public override void  validateRequest()
		{
			// Base validation runs first, and the checks below apply only if it does not throw.
			base.validateRequest();
			java.util.ArrayList alSpecialServices = new java.util.ArrayList();
			UserPackage[] packages = null;

			// A summary request is checked through its single shipmentSummary package. Otherwise
			// every user package is checked.
			if (request.isSummary())
			{
				packages = new UserPackage[1];
				packages[0] = request.shipmentSummary;
			}
			else
			{
				packages = request.userPackages;
			}
			for (int i = 0; i < packages.Length; i++)
			{
				for (int j = 0; j < packages[i].specialServices.Length; j++)
				{
					alSpecialServices.add(packages[i].specialServices[j]);
				}
			}

			// Code "19" anywhere in any package requires service "11" or "70", otherwise error 583
			// is thrown. When a payor is present, it also requires payor type "1" or "3",
			// otherwise error 584 is thrown. A missing payor skips the payor check.
			if (alSpecialServices.contains("19"))
			{
				if (!StringImpl.equals(request.service, "11") && !StringImpl.equals(request.service, "70"))
				{
					throw new RatingException(583, new java.lang.StringBuffer().append("MeterNbr:").append(request.meterNumber).append("Error: ").append("Third Party Consignee is not valid for this service").ToString());
				}
				if (request.payor != null)
				{
					String paymentType = request.payor.payorType;
					if (!StringImpl.equals(paymentType, "1") && !StringImpl.equals(paymentType, "3"))
					{
						throw new RatingException(584, new java.lang.StringBuffer().append("MeterNbr:").append(request.meterNumber).append("Error: ").append("Payment type Shipper not valid for Third Party Consignee").ToString());
					}
				}
			}
		}

		public override long getCPKMaxWeight()
		{
			long cpkWeight = 0;
			// Origin "CA" always gives 200, and every other origin uses the cpkWeightLimit from
			// the loaded scale.
			if (StringImpl.equalsIgnoreCase(request.origin.countryCode, "CA"))
			{
				cpkWeight = 200;
			}
			else
				return intlRate.cpkWeightLimit;

			return (cpkWeight);
		}

		public override long getLetterMaxWeight(String weightUnitOfMeasure)
		{
			long letterWeight = 0;
			// Any unit other than "LBS", compared without regard to case, takes the second value:
			// 23 for "US", and 50 for "CA" and all other origins.
			if (StringImpl.equalsIgnoreCase(rate.request.origin.countryCode, "US"))
			{
				if (StringImpl.equalsIgnoreCase(weightUnitOfMeasure, "LBS"))
					letterWeight = 50;
				else
					letterWeight = 23;
			}
			else if (StringImpl.equalsIgnoreCase(rate.request.origin.countryCode, "CA"))
			{
				if (StringImpl.equalsIgnoreCase(weightUnitOfMeasure, "LBS"))
					letterWeight = 100;
				else
					letterWeight = 50;
			}
			else
			{
				if (StringImpl.equalsIgnoreCase(weightUnitOfMeasure, "LBS"))
					letterWeight = 100;
				else
					letterWeight = 50;
			}

			// A bonus weight envelope overrides the origin-based limit with 1000 or 450 and marks
			// the rate with bonusWeightIndicator "B".
			if (isBonusWeightEnvelope)
			{
				rate.bonusWeightIndicator = "B";
				if (StringImpl.equalsIgnoreCase(weightUnitOfMeasure, "LBS"))
					letterWeight = 1000;
				else
					letterWeight = 450;
			}

			return (letterWeight);
		}
	}
}
