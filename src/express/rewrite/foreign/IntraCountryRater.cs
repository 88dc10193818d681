/*
 * Rates shipments within one country on top of ForeignRater. loadRateScale creates the
 * IntraCountryRate whose rateTable every calculation reads, so it must run before those
 * calculations. calculatePrimaryRate picks letter, pak or weight pricing from internalServiceCode.
 * calculateAlternateRate builds a separate heavyweight candidate from a copy of the package rate.
 * Each weight comparison multiplies a table weight by 10 before comparing it with
 * billingWeight.amount.
 */
namespace com.priravik.rate.express.rewrite.foreign
{

using System;
using RateRequest = com.priravik.rate.service.@internal.RateRequest;
using IntraCountryRateScale = com.priravik.rate.express.Entities.IntraCountryRateScale;

public abstract class IntraCountryRater : ForeignRater
{
	/// <summary>
	/// Field intraCountryRate </summary>
	protected internal IntraCountryRate intraCountryRate;

	public IntraCountryRater(Util util, RateRequest request) : base(util, request)
	{
		intraCountryRate = null;
	}

	/// <summary>
	/// Also stores the rate in the inherited rate field. The scale that is loaded is chosen by the
	/// request's ship date.
	/// </summary>
	public override ExpressRate loadRateScale()
	{
		intraCountryRate = new IntraCountryRate(this);
		rate = intraCountryRate;
		intraCountryRate.loadRateScale(request.shipDate);
		return intraCountryRate;
	}//loadRateScale

	/// <summary>
	/// The base checks run first. Then, unless natb is set, the customer's rating currency must
	/// equal the request currency exactly, or RatingException 506 is thrown.
	/// </summary>
	public override void validateRequest()
	{
		base.validateRequest();
		string orig = request.currencyCode;
		if (!natb && !customer.getRatingCurrency().Equals(orig))
		{
			throw new RatingException(506, "Currency Mismatch");
		}
	}/*validateRequest*/

	/// <summary>
	/// This works on a copy, so pr is left unchanged. Services 2 and 6, or a zero heavyweight base,
	/// return the copy untouched. For example, with a base of 15 (threshold 150) and a billing
	/// weight of 120, the copy is priced at the threshold weight of 150.
	/// </summary>
	public override InternalPackageRate calculateAlternateRate(ForeignRate rs, InternalPackageRate pr)
	{
		InternalPackageRate alt = new InternalPackageRate(pr);
		long rateWeightBreakCriteria = intraCountryRate.rateTable.getHeavyWeightBase() * 10;
		if (intraCountryRate.internalServiceCode == 2 || intraCountryRate.internalServiceCode == 6 || rateWeightBreakCriteria == 0)
		{
			return alt;
		}
		if (rateWeightBreakCriteria > pr.billingWeight.amount)
		{
			alt.rateMethod = "" + (Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_HEAVYWEIGHTALTERNATE));
			alt.baseCharge = getUnitRate(intraCountryRate.rateTable, rateWeightBreakCriteria);
		}
		else
		{
			getHeavyWeightNextStepRate(intraCountryRate.rateTable, alt);
		}
		return alt;
	}/*calculateAlternateRate*/

	private void getHeavyWeightNextStepRate(IntraCountryRateScale rate, InternalPackageRate pkgRate)
	{
		// With weight break 20 (threshold 200) and increment 300, a billing weight of 180 is
		// charged 200 * 300 / 100 = 600. A billing weight of 250 is charged 750. If no break is
		// found, the charge is 0.
		pkgRate.rateMethod = "" + (Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_HEAVYWEIGHTNEXTSTEP));
		Entities.IntraCountryRateScale_weightBreak weightBreak = rate.getWeightBreak(pkgRate.billingWeight.amount, true);
		if (weightBreak == null)
		{
			pkgRate.baseCharge = 0;
			return;
		}
		if (pkgRate.billingWeight.amount < weightBreak.getWgtBreak() * 10)
		{
			pkgRate.baseCharge = ((weightBreak.getWgtBreak() * 10 * weightBreak.getIncrement()) / 100);
		}
		else
		{
			pkgRate.baseCharge = (pkgRate.billingWeight.amount * weightBreak.getIncrement()) / 100;
		}
	}//getHeavyWeightNextStepRate

	public override bool calculatePrimaryRate(ForeignRate rs, InternalPackageRate pr)
	{
		bool status = true;
		// This switch reads the inherited internalServiceCode, not
		// intraCountryRate.internalServiceCode. Any code not listed throws RatingException 200.
		switch (internalServiceCode)
		{
			case 6:
			case 36:
			case 56:
			case 66:
				calculateOverNightLetter(pr);
				break;
			case 2:
			case 32:
			case 62:
				calculateCourierPak(pr);
				break;
			case 1:
			case 30:
			case 70:
			case 51:
			case 61:
				status = calcPrimary(pr);
				break;
			default:
				throw new RatingException(200, "Invalid service." + "Invalid Service Type [" + internalServiceCode + "] IntraCountry");
		}
		return status;
	}//calculatePrimaryRate

	/// <summary>
	/// A letter rate of zero or less is still stored as the base charge, but it is tagged with the
	/// plain rate method.
	/// </summary>
	protected internal virtual void calculateOverNightLetter(InternalPackageRate pr)
	{
		pr.baseCharge = intraCountryRate.rateTable.getOlRate();
		if (pr.baseCharge > 0)
		{
			pr.rateMethod = "" + (Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_LETTER));
		}
		else
		{
			pr.rateMethod = "" + (Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_RATE));
		}
	}/*calculateOverNightLetter*/

	/// <summary>
	/// The breakpoint is 100 when the unit is "LBS" and 50 for any other unit, and the test is
	/// inclusive. For example, 100 LBS gets tier 1 and 101 gets tier 2. Each tier also sets its own
	/// minimum charge.
	/// </summary>
	protected internal virtual void calculateCourierPak(InternalPackageRate pr)
	{
		long weightBreakpoint;
		string requestedUOM = pr.billingWeight.unitOfMeasure;
		IntraCountryRateScale rate = intraCountryRate.rateTable;
		if (requestedUOM.Equals("LBS"))
		{
			weightBreakpoint = 100;
		}
		else
		{
			weightBreakpoint = 50;
		}
		if (pr.billingWeight.amount <= weightBreakpoint)
		{
			pr.baseCharge = rate.getCpk1Rate();
			pr.minimumCharge = rate.getCpk1Minimum();
		}
		else
		{
			pr.baseCharge = rate.getCpk2Rate();
			pr.minimumCharge = rate.getCpk2Minimum();
		}
		pr.rateMethod = "" + Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_RATE);
	}/*calculateCourierPak*/

	/// <summary>
	/// Always returns true. Unit pricing applies only when the threshold is positive and the weight
	/// reaches it.
	/// </summary>
	private bool calcPrimary(InternalPackageRate pr)
	{
		long rateWeightBreakCriteria = intraCountryRate.rateTable.getHeavyWeightBase() * 10;
		if (rateWeightBreakCriteria > 0 && pr.billingWeight.amount >= rateWeightBreakCriteria)
		{
			pr.rateMethod = "" + (Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_UNITWEIGHT));
			pr.baseCharge = getUnitRate(intraCountryRate.rateTable, pr.billingWeight.amount);
		}
		else
		{
			pr.baseCharge = getBracketRate(intraCountryRate.rateTable, pr.billingWeight.amount);
			pr.rateMethod = "" + Convert.ToInt32(PRIRAVIK_RATE_METHOD_CODES.RMC_RATE);
		}
		return true;
	}//calcPrimary

	/// <summary>
	/// Example: accumAmt 1000, break 5 (50), increment unit 1 (10), increment 150, weight 73. The
	/// difference is 23, integer division gives 2 increments, and the amount is 1300.
	/// </summary>
	private long getBracketRate(IntraCountryRateScale rate, long billingWeight)
	{
		long amt = 0;
		Entities.IntraCountryRateScale_weightBreak weightBreak = rate.getWeightBreak(billingWeight);
		amt = weightBreak.getAccumAmt();
		long wgtDif = billingWeight - (weightBreak.getWgtBreak() * 10);
		long incrs = wgtDif / (weightBreak.getIncrUnit() * 10);
		amt += (incrs * weightBreak.getIncrement());
		return amt;
	}//getBracketRate

	/// <summary>
	/// Example: weight 1200 with increment 250 gives 300000, divided by 100 gives 3000. The integer
	/// division drops any remainder.
	/// </summary>
	private long getUnitRate(IntraCountryRateScale rate, long billingWeight)
	{
		long amt = 0;
		Entities.IntraCountryRateScale_weightBreak weightBreak = rate.getWeightBreak(billingWeight);
		amt = billingWeight * weightBreak.getIncrement();
		return (amt / 100);
	}//getUnitRate
}
}
