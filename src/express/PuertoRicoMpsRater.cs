/*
 * Rates a multi-piece shipment two ways and returns both results, cheaper first. getRate splits
 * each user package into one request per piece. It rates every piece through the base
 * DomesticPackageRater with the work object marked as a Puerto Rico shipment, then folds the piece
 * rates into one Rate that carries per-package subtotals. Next it builds a single bundled request
 * from the per-piece total billing weight, the summed declared value and the summed count, rates
 * it as one package, and compares the two net charges. The per-piece step must run first, because
 * the bundled weight comes from its result.
 */
using System;

namespace com.priravik.rate.express
{
	public class PuertoRicoMpsRater : DomesticPackageRater
	{
		//constructors
		/// <exception cref="com.priravik.rate.RatingException">com.priravik.rate.RatingException</exception>
		public PuertoRicoMpsRater(System.String accntNumber, System.String meterNumber, service.DataAccessHelper dah, ExpressEngine expressEngine) : base(accntNumber, meterNumber, dah, expressEngine)
		{
		}
		//methods
		/// <exception cref="com.priravik.rate.RatingException">com.priravik.rate.RatingException</exception>
		public override RateResponse getRate(RateRequest request)
		{
			// Requests come out flattened in package order, piece by piece, and
			// consolidatePerPieceRates relies on that same order.
			RateRequest[] perPieceRequests = buildPerPieceRequests(request);
			Rate perPieceRate = rateMultiplePieces(perPieceRequests, request);
			RateRequest lumpRequest = buildLumpRequest(perPieceRate, request);
			Rate lumpRate = rateLump(lumpRequest);
			return comparePerPieceToLump(perPieceRate, lumpRate);
		}
		private RateRequest[] buildPerPieceRequests(RateRequest request)
		{
			// Sized by the sum of package counts, counting at least one for each package, since a
			// package with count zero or less still gets one request.
			RateRequest[] requests = new RateRequest[numberOfPackagesInRequest(request)];
			int requestIndex = 0;
			for (int packageIndex = 0; packageIndex < request.getUserPackages().Length; packageIndex++)
			{
				if (request.getUserPackages()[packageIndex].getPackageCount() <= 1)
				{
					// This branch shares the caller's UserPackage object instead of copying it.
					requests[requestIndex] = (RateRequest)request.MemberwiseClone();
					requests[requestIndex].setUserPackages(new UserPackage[1]);
					// do this b/c MPA has no advantage over per piece rating for 1 pkg
					requests[requestIndex].getUserPackages()[0] = request.getUserPackages()[packageIndex];
					requestIndex++;
					continue;
				}
				double pieceWeight = 0;
				double heavierPieceStart = 0;
				long pieceValue = 0;
				long higherValuePieceStart = 0;
				long totalWeight = 0;
				int count = 0;
				UserPackage userPackage = request.getUserPackages()[packageIndex];
				// Weight and declared value are truncated to whole numbers, and then split with
				// integer arithmetic so that the pieces add back to those totals.
				totalWeight = (long)userPackage.getWeight().getAmount();
				count = userPackage.getPackageCount();
				pieceWeight = totalWeight / count;
				// The last (total % count) pieces each get one extra unit. Example: weight 10 with
				// count 3 gives pieceWeight 3, remainder 1 and heavierPieceStart 2, so the pieces
				// weigh 3, 3 and 4. With a remainder of 0 the start equals count, and no piece is
				// raised.
				heavierPieceStart = count - totalWeight % count;
				pieceValue = (long)userPackage.getDeclaredValue() / count;
				// Same split for value: 100 with count 3 gives 33, 33 and 34.
				higherValuePieceStart = count - (long)userPackage.getDeclaredValue() % count;
				for (int piece = 0; piece < request.getUserPackages()[packageIndex].getPackageCount(); piece++)
				{
					requests[requestIndex] = (RateRequest)request.MemberwiseClone();
					UserPackage pieceUserPackage = new UserPackage(userPackage);
					requests[requestIndex].setUserPackages(new UserPackage[1]);
					requests[requestIndex].getUserPackages()[0] = pieceUserPackage;
					requests[requestIndex].getUserPackages()[0].getWeight().setAmount(pieceWeight);
					requests[requestIndex].getUserPackages()[0].setDeclaredValue(pieceValue);
					requests[requestIndex].getUserPackages()[0].setPackageCount(1);
					if (piece >= heavierPieceStart)
					{
						requests[requestIndex].getUserPackages()[0].getWeight().setAmount(pieceWeight + 1);
					}
					if (piece >= higherValuePieceStart)
					{
						requests[requestIndex].getUserPackages()[0].setDeclaredValue(pieceValue + 1);
					}
					requestIndex++;
				}
			}
			return requests;
		}
		/// <exception cref="com.priravik.rate.RatingException">com.priravik.rate.RatingException</exception>
		private Rate rateMultiplePieces(RateRequest[] requests, RateRequest originalRequest)
		{
			Rate[] rates = new Rate[requests.Length];

			DomesticRateWork drw = null;
			// Util and the payor-list flag come from the first request, which holds the same
			// account and meter as the rest because every request is a clone of one original. At
			// least one piece is required.
			Util util = new Util(dah, requests[0].getShipperAccountNumber(), requests[0].getMeterNumber(), logger);
			bool payorListCheck = requests[0].getShipperAccountNumber().Equals("999999999");
			for (int j = 0; j < requests.Length; j++)
			{
				drw = new DomesticRateWork(requests[j], util, payorListCheck, expressEngine);
                drw.transType = 'D';
                drw.isItPRShipment = true;
				// Each piece is rated on its own as transaction type 'D', and only the actual rate
				// is kept.
				rates[j] = base.getRate(drw).getActualRate();
				// The list rate type applies only when the meter and the account both match the
				// literals shown; any other pairing is rated as an account package.
				if (requests[j].getMeterNumber().Equals("9999999") && requests[j].getShipperAccountNumber().Equals("999999999"))
				{
					rates[j].setRateType("PAYOR LIST PACKAGE");
				}
				else
				{
					rates[j].setRateType("PAYOR ACCOUNT PACKAGE");
				}
			}
			// After the loop drw is the last piece's work object. Its request is switched back to
			// the whole original request before applyCaps sees it during consolidation.
			drw.request = originalRequest;
			return consolidatePerPieceRates(rates, originalRequest, drw);
		}
		/// <exception cref="com.priravik.rate.RatingException">com.priravik.rate.RatingException</exception>
		private Rate rateLump(RateRequest request)
		{
			Rate rate = new Rate();
			RateRequest tempRequest = (RateRequest)request.MemberwiseClone();
			RateResponse rateResponse = null;
			bool go = true;
			char ratingType = ' ';
			Util util = new Util(dah, request.getShipperAccountNumber(), request.getMeterNumber(), logger);
			bool payorListCheck = request.getShipperAccountNumber().Equals("999999999");
			DomesticRateWork drw = new DomesticRateWork(request, util, payorListCheck, expressEngine);
            drw.transType = 'D';
            drw.isItPRShipment = true;
			Weight combinedWeight = new Weight(request.getUserPackages()[0].getWeight());
			// To get scheme.
			base.getRate(drw);
			bool secScheme = false;
			// Schemes 'P' and 'Y' zero out both customer weight limits below, so no minimum weight
			// adjustment applies to them.
			if (drw.zr.ratingScheme == 'P' || drw.zr.ratingScheme == 'Y')
				secScheme = true;
			// Convert from 100th of lb to lb.
			long tempAvgWeight = _cust.getAveragePackageWeight() / 100;
			// Same conversion for the minimum shipment weight.
			long tempMinWeight = _cust.getMinimumShipmentWeight() / 100;
			if (secScheme)
			{
				tempAvgWeight = 0;
				tempMinWeight = 0;
			}
			// apply min weight to bundled shipment
			if ((secScheme || combinedWeight.getAmount() >= tempMinWeight) || (request.getUserPackages()[0].getPackageCount() * tempAvgWeight >= tempMinWeight))
			{
				if (!secScheme && combinedWeight.getAmount() < tempMinWeight)
				{
					combinedWeight.setAmount(request.getUserPackages()[0].getPackageCount() * tempAvgWeight);
				}
				else if (secScheme && combinedWeight.getAmount() < tempMinWeight)
				{
					combinedWeight.setAmount(tempMinWeight);
				}
			}
			// Determine sales code to use
			com.priravik.rate.express.Entities.DomesticRateTable_weightBreakCollection cList = drw.drt.getDetails().getWeightBreak();
			// The scan picks the rating type of the last weight break below the weight, or the
			// first break's type when the weight does not exceed it. Example: with breaks 150 'O'
			// and 500 'P', a weight of 300 gives 'O', 100 gives 'O', and 600 runs past every break
			// and gives 'P'.
			bool first = true;
			char lastRatingType = ' ';
			java.util.Iterator cIter = cList.iterator();
			while (cIter.hasNext())
			{
				com.priravik.rate.express.Entities.DomesticRateTable_weightBreak dwb = (com.priravik.rate.express.Entities.DomesticRateTable_weightBreak) cIter.next();
				if (combinedWeight.getAmount() > dwb.getWgtBreak())
				{
					lastRatingType = dwb.getRatingType();
					first = false;
					continue;
				}
				else
				{
					if (first)
					{
						ratingType = dwb.getRatingType();
						first = false;
					}
					else
						ratingType = lastRatingType;
					go = false;
					break;
				}
			}
			// go is still true only when no break was reached, so the final break's type applies.
			// An empty break list leaves ' ', which reaches the default case and throws 505.
			if (go)
				ratingType = lastRatingType;
			switch (ratingType)
			{
				case 'P':
					drw.overRidePrimaryRateScale = true;
					if (tempRequest.getDropOffType() == null)
						tempRequest.setDropOffType("N");
					tempRequest.getUserPackages()[0].setOverSize("");
					// Without heavyweight details no bundled rate is produced. rateLump then
					// returns null, and only the per-piece rate is offered.
					if (drw.drt.getHvywtDetails() != null)
						rateResponse = getSinglePieceRate(combinedWeight, drw);
					break;
				case 'O':
				case 'L':
				case 'T':
				case 'S':
				case 'F':
					if (tempRequest.getDropOffType() == null)
						tempRequest.setDropOffType("N");
					tempRequest.getUserPackages()[0].setOverSize("");
					rateResponse = getSinglePieceRate(combinedWeight, drw);
					break;
				default:
					System.String se = new System.Text.StringBuilder().Append("Invalid Rating type found in RateScale. It should be one of OSPTLF ").Append(drw.drt.getDetails().getPrimaryRatescale()).Append(" while rating as bundled single pkg for meterNbr:").Append(drw.meterNumber).ToString();
					throw new RatingException(505, new System.Text.StringBuilder().Append("Unknown pricing type").Append(se).ToString());
			}
			// A null here means there is no bundled alternative, and comparePerPieceToLump handles
			// that case.
			if (rateResponse == null)
				return null;
			rate = rateResponse.getActualRate();
			if (drw.meterNumber.Equals("9999999") && request.getShipperAccountNumber().Equals("999999999"))
			{
				rate.setRateType("PAYOR LIST SHIPMENT");
			}
			else
			{
				rate.setRateType("PAYOR ACCOUNT SHIPMENT");
			}
			return rate;
		}
		/// <exception cref="com.priravik.rate.RatingException">com.priravik.rate.RatingException</exception>
		private Rate consolidatePerPieceRates(Rate[] rates, RateRequest originalRequest, DomesticRateWork drw)
		{
			Rate consolidateRate = new Rate();
			PuertoRicoMpsRater.MPSAccumulatedValues runningRateValues = new PuertoRicoMpsRater.MPSAccumulatedValues();
			// First pass: shipment-wide totals across every piece rate, read from each piece's
			// single package rate and its overall totals.
			for (int pos = 0; pos < rates.Length; pos++)
			{
				Rate rate = rates[pos];
				runningRateValues.baseCharge = runningRateValues.baseCharge + rate.getPackageRates()[0].getBaseCharge();
				runningRateValues.totalDiscAmt = runningRateValues.totalDiscAmt + rate.getPackageRates()[0].getTotalFreightDiscount();
				runningRateValues.totalSurcharge = runningRateValues.totalSurcharge + rate.getTotalSurcharges();
				runningRateValues.totalRebateAmt = runningRateValues.totalRebateAmt + rate.getPackageRates()[0].getRebate();
				runningRateValues.totalNetCharge = runningRateValues.totalNetCharge + rate.getTotalNetCharge();
				runningRateValues.billedWeight = runningRateValues.billedWeight + rate.getTotalBillingWeight().getAmount();
				runningRateValues.totalMinCharge = runningRateValues.totalMinCharge + rate.getPackageRates()[0].getMinimumCharge();
				if (rate.getPackageRates()[0].getSurcharges() != null)
				{
					runningRateValues.surcharges = new Surcharge[rate.getPackageRates()[0].getSurcharges().Length];
					for (int surargeLoc = 0; surargeLoc < rate.getPackageRates()[0].getSurcharges().Length; surargeLoc++)
					{
						runningRateValues.surcharges[surargeLoc] = new Surcharge();
						runningRateValues.surcharges[surargeLoc].setAmount(rate.getPackageRates()[0].getSurcharges()[surargeLoc].getAmount());
						runningRateValues.surcharges[surargeLoc].setCode(rate.getPackageRates()[0].getSurcharges()[surargeLoc].getCode());
						runningRateValues.surcharges[surargeLoc].setDescription(rate.getPackageRates()[0].getSurcharges()[surargeLoc].getDescription());
					}
				}
			}
			// Setup a PackageRate section for each UserPackage
			PackageRate[] newPackageRate = new PackageRate[originalRequest.getUserPackages().Length];
			// The first piece's rate serves as the template, and its overall totals are then
			// replaced with the sums.
			consolidateRate = new Rate(rates[0]);
			consolidateRate.getPackageRates()[0].setBaseCharge(runningRateValues.baseCharge);
			// update the per-package level values to the accumulated total;
			consolidateRate.getPackageRates()[0].setBaseCharge(runningRateValues.baseCharge);
			consolidateRate.getPackageRates()[0].setTotalFreightDiscount(runningRateValues.totalDiscAmt);
			consolidateRate.getPackageRates()[0].setRebate(runningRateValues.totalRebateAmt);
			// update the overall values
			consolidateRate.setTotalSurcharges(runningRateValues.totalSurcharge);
			consolidateRate.setTotalNetCharge(runningRateValues.totalNetCharge);
			consolidateRate.getTotalBillingWeight().setAmount(runningRateValues.billedWeight);
			if (runningRateValues.surcharges != null)
			{
				consolidateRate.getPackageRates()[0].setSurcharges(new Surcharge[runningRateValues.surcharges.Length]);
				for (int surargeLoc = 0; surargeLoc < runningRateValues.surcharges.Length; surargeLoc++)
				{
					consolidateRate.getPackageRates()[0].getSurcharges()[surargeLoc] = new Surcharge();
					consolidateRate.getPackageRates()[0].getSurcharges()[surargeLoc].setAmount(runningRateValues.surcharges[surargeLoc].getAmount());
					consolidateRate.getPackageRates()[0].getSurcharges()[surargeLoc].setCode(runningRateValues.surcharges[surargeLoc].getCode());
					consolidateRate.getPackageRates()[0].getSurcharges()[surargeLoc].setDescription(runningRateValues.surcharges[surargeLoc].getDescription());
				}
			}
			// ratePosition walks the flat rates array. Each user package consumes packageCount
			// consecutive entries, matching the order in which buildPerPieceRequests created them.
			int ratePosition = 0;
			for (int userPos = 0; userPos < originalRequest.getUserPackages().Length; userPos++)
			{
				PuertoRicoMpsRater.MPSAccumulatedValues packageAccTotal = new PuertoRicoMpsRater.MPSAccumulatedValues();
				// Surcharge and discount templates are copied from the group's first piece with
				// their amounts set to zero, then summed by array position. The pieces of one
				// package are therefore expected to list surcharges and discounts in the same
				// order and count as that first piece.
				packageAccTotal.surcharges = new Surcharge[surchargeCount(rates[ratePosition].getPackageRates()[0])];
				packageAccTotal.discounts = new Discount[discountCount(rates[ratePosition].getPackageRates()[0])];
				for (int x = 0; x < surchargeCount(rates[ratePosition].getPackageRates()[0]); x++)
				{
					packageAccTotal.surcharges[x] = new Surcharge(rates[ratePosition].getPackageRates()[0].getSurcharges()[x]);
					packageAccTotal.surcharges[x].setAmount(0);
				}
				for (int x = 0; x < discountCount(rates[ratePosition].getPackageRates()[0]); x++)
				{
					packageAccTotal.discounts[x] = new Discount(rates[ratePosition].getPackageRates()[0].getDiscounts()[x]);
					packageAccTotal.discounts[x].setAmount(0);
				}
				for (int x = 0; x < originalRequest.getUserPackages()[userPos].getPackageCount(); x++)
				{
					// handle package level values
					packageAccTotal.baseCharge = packageAccTotal.baseCharge + rates[ratePosition].getPackageRates()[0].getBaseCharge();
					packageAccTotal.billedWeight = packageAccTotal.billedWeight + rates[ratePosition].getPackageRates()[0].getBillingWeight().getAmount();
					packageAccTotal.totalDiscAmt = packageAccTotal.totalDiscAmt + rates[ratePosition].getPackageRates()[0].getTotalFreightDiscount();
					packageAccTotal.totalMinCharge = packageAccTotal.totalMinCharge + rates[ratePosition].getPackageRates()[0].getMinimumCharge();
					packageAccTotal.totalNetCharge = packageAccTotal.totalNetCharge + rates[ratePosition].getPackageRates()[0].getNetCharge();
					packageAccTotal.totalRebateAmt = packageAccTotal.totalRebateAmt + rates[ratePosition].getPackageRates()[0].getRebate();
					for (int surargeLoc = 0; surargeLoc < surchargeCount(rates[ratePosition].getPackageRates()[0]); surargeLoc++)
					{
						packageAccTotal.surcharges[surargeLoc].setAmount(packageAccTotal.surcharges[surargeLoc].getAmount() + rates[ratePosition].getPackageRates()[0].getSurcharges()[surargeLoc].getAmount());
					}
					for (int discLoc = 0; discLoc < discountCount(rates[ratePosition].getPackageRates()[0]); discLoc++)
					{
						packageAccTotal.discounts[discLoc].setAmount(packageAccTotal.discounts[discLoc].getAmount() + rates[ratePosition].getPackageRates()[0].getDiscounts()[discLoc].getAmount());
					}
					ratePosition++;
				}
				// Non-summed fields come from the group's last piece, and so does the billing
				// weight unit. Example: piece weights 3, 3 and 4 give a package billing weight of
				// 10.
				PackageRate pr = new PackageRate(rates[ratePosition - 1].getPackageRates()[0]);
				pr.setBaseCharge(packageAccTotal.baseCharge);
				pr.setBillingWeight(new Weight(packageAccTotal.billedWeight, rates[ratePosition - 1].getPackageRates()[0].getBillingWeight().getUnitOfMeasure()));
				pr.setTotalFreightDiscount(packageAccTotal.totalDiscAmt);
				pr.setMinimumCharge(packageAccTotal.totalMinCharge);
				pr.setNetCharge(packageAccTotal.totalNetCharge);
				pr.setRebate(packageAccTotal.totalRebateAmt);
				pr.setDiscounts(packageAccTotal.discounts);
				pr.setSurcharges(packageAccTotal.surcharges);
				newPackageRate[userPos] = pr;
			}
			// This replaces the template's package rates with one subtotal entry per original user
			// package.
			consolidateRate.setPackageRates(newPackageRate);
			// continue with rate setup and caps
			if (originalRequest.getMeterNumber().Equals("9999999") && originalRequest.getShipperAccountNumber().Equals("999999999"))
			{
				consolidateRate.setRateType("PAYOR LIST PACKAGE");
			}
			else
			{
				consolidateRate.setRateType("PAYOR ACCOUNT PACKAGE");
			}
			// Caps are applied to the consolidated rate, using the last piece's work object that
			// now carries the original request.
			base.applyCaps(consolidateRate, drw);
			return consolidateRate;
		}
		private RateRequest buildLumpRequest(Rate perPieceRate, RateRequest request)
		{
			// The first user package serves as the template for every attribute that is not
			// overwritten below.
			RateRequest rr = (RateRequest)request.MemberwiseClone();
			double dv = 0.0;
			int count = 0;
			rr.setUserPackages(new UserPackage[1]);
			rr.getUserPackages()[0] = new UserPackage(request.getUserPackages()[0]);
			// Example: packages with count 3 and value 100, plus count 1 and value 50, become one
			// package with count 4 and value 150. A count of 0 adds nothing here, although it
			// still received one per-piece request.
			for (int i = 0; i < request.getUserPackages().Length; i++)
			{
				dv += request.getUserPackages()[i].getDeclaredValue();
				count += request.getUserPackages()[i].getPackageCount();
			}
			rr.getUserPackages()[0].setDeclaredValue(dv);
			// The bundled weight is the per-piece total billing weight, not the sum of the
			// declared package weights.
			rr.getUserPackages()[0].setWeight(new Weight(perPieceRate.getTotalBillingWeight().getAmount(), perPieceRate.getTotalBillingWeight().getUnitOfMeasure()));
			rr.getUserPackages()[0].setPackageCount(count);
			return rr;
		}
		private RateResponse comparePerPieceToLump(Rate perPieceRate, Rate lumpRate)
		{
			RateResponse rr = new RateResponse();
			if (lumpRate == null)
			{
				Rate[] rateList = new Rate[1];
				rateList[0] = perPieceRate;
				rr.setRateList(rateList);
				rr.setActualRate(perPieceRate);
			}
			else
			{
				rr.setRateList(new Rate[2]);
				// The comparison is strict, so a tie keeps the per-piece rate. Index 0 is always
				// the chosen rate, and its rate type becomes the indicator.
				if (lumpRate.getTotalNetCharge() < perPieceRate.getTotalNetCharge())
				{
					rr.getRateList()[0] = new Rate(lumpRate);
					rr.getRateList()[1] = new Rate(perPieceRate);
					rr.setActualRate(rr.getRateList()[0]);
				}
				else
				{
					rr.getRateList()[0] = new Rate(perPieceRate);
					rr.getRateList()[1] = new Rate(lumpRate);
					rr.setActualRate(rr.getRateList()[0]);
				}
			}
			rr.setActualRateIndicator(rr.getActualRate().getRateType());
			return rr;
		}
		private int numberOfPackagesInRequest(RateRequest request)
		{
			int i = 0;
			for (int pos = 0; pos < request.getUserPackages().Length; pos++)
			{
				// Example: counts 3, 0 and 1 give 3 + 1 + 1 = 5 requests.
				i += Math.Max(1, request.getUserPackages()[pos].getPackageCount());
			}
			return i;
		}
		private int surchargeCount(PackageRate packageRate)
		{
			// Treats a null surcharge array as empty, so the loops that size and sum the arrays
			// skip it.
			if (packageRate.getSurcharges() == null)
				return 0;
			return packageRate.getSurcharges().Length;
		}
		private int discountCount(PackageRate packageRate)
		{
			// Treats a null discount array as empty.
			if (packageRate.getDiscounts() == null)
				return 0;
			return packageRate.getDiscounts().Length;
		}
		/// <summary> Inner class </summary>
		private class MPSAccumulatedValues
		{
			/// <summary>
			/// Running totals shared by the shipment-wide pass and the per-package pass of
			/// consolidatePerPieceRates. The surcharge and discount arrays stay null until the
			/// caller sizes them.
			/// </summary>
			public double baseCharge;
			public double totalDiscAmt;
			public double totalSurcharge;
			public double totalRebateAmt;
			public double billedWeight;
			public double totalNetCharge;
			public double totalMinCharge;
			public Surcharge[] surcharges;
			public Discount[] discounts;
			public MPSAccumulatedValues() : base()
			{
				baseCharge = 0;
				totalDiscAmt = 0;
				totalSurcharge = 0;
				totalRebateAmt = 0;
				billedWeight = 0;
				totalNetCharge = 0;
				totalMinCharge = 0;
			}
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
