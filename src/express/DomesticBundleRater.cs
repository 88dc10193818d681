/*
 * Rates a multi-package domestic shipment two ways and returns both rates, the cheaper one first.
 * getRate first rates each package on its own through the base rater. It then groups those package
 * rates into bundles split by the isDG surcharge test and rates each bundle as one piece of the
 * combined weight. Bundle-level charges, surcharges and fuel are then spread back onto the member
 * packages in whole units, with rounding corrections. One DomesticRateWork in drw is shared by
 * every step, and the steps in getRate must run in order because each reads fields the previous
 * one fills.
 */
using stringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express
{
	public class DomesticBundleRater : DomesticPackageRater
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public  DomesticBundleRater(string accountNumber, string meterNumber, com.priravik.rate.service.DataAccessHelper dah, ExpressEngine expressEngine) : base(accountNumber, meterNumber, dah, expressEngine)
		{
			{
				this.accountNumber = null;
				this.meterNumber = null;
				request = null;
				perPackageRate = null;
				bundledPackageRate = null;
				bundleList = null;
				drw = null;
				protectedCustomer = false;
				this.accountNumber = accountNumber;
				this.meterNumber = meterNumber;
				// Seeded from the customer's multiplier protection flag read through the inherited
				// _cust. getAllBundledPackageRates may later force it to true, and nothing here
				// sets it back to false.
				protectedCustomer = _cust.getMultiplierProtectionFlag();
			}
			
		}
		
		/// <summary>
		/// Returns true when any surcharge on the package has code "43" or "10", compared without
		/// case; the first match ends the scan. createBundles uses this to keep such packages in a
		/// bundle apart from the rest.
		/// </summary>
		private bool isDG(PackageRate pr)
		{
			Surcharge[] arrS = pr.getSurcharges();
			for (int i = 0; i < arrS.Length; i++)
			{
				if (StringImpl.equalsIgnoreCase(arrS[i].getCode(), new stringBuffer().append("").append(43 /* 0x2B */).ToString()) || StringImpl.equalsIgnoreCase(arrS[i].getCode(), new stringBuffer().append("").append(10).ToString()))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// True only when the account number given to the constructor is non-empty and equals
		/// "999999999". The result picks the "PAYOR LIST" rather than "PAYOR ACCOUNT" labels and is
		/// passed to the zone lookup. getRate derives its own list flag from the request's shipper
		/// account instead.
		/// </summary>
		private bool isList()
		{
			return (((StringImpl.length(accountNumber) > 0) && (StringImpl.equals(accountNumber, "999999999") || StringImpl.equals(accountNumber, "999999999")))?1:0) != 0;
		}
		
		/// <summary>
		/// Splits perPackageRate's package rates, keeping their order, into those that pass isDG
		/// and those that do not, then cuts each group into bundles in bundleList with the isDG
		/// bundles first. Each element is an InternalBundlePackageRate array, which holds because
		/// getPerPackageRate builds every package rate as that type. With no packages, bundleList
		/// ends empty.
		/// </summary>
		private void  createBundles()
		{
			
			java.util.ArrayList orderedDGPackageCharges = new java.util.ArrayList();
			java.util.ArrayList orderedNonDGPackageCharges = new java.util.ArrayList();
			PackageRate[] pkgRates = perPackageRate.getPackageRates();
			
			for (int i = 0; i < pkgRates.Length; i++)
			{
				if (this.isDG(pkgRates[i]))
				{
					orderedDGPackageCharges.@add(pkgRates[i]);
				}
				else
				{
					orderedNonDGPackageCharges.@add(pkgRates[i]);
				}
			}
			
			bundleList = new java.util.ArrayList();
			
			java.util.ArrayList currentBundle = new java.util.ArrayList();
			for (int i = 0; i < orderedDGPackageCharges.size(); i++)
			{
				currentBundle.@add(orderedDGPackageCharges.@get(i));
				// A bundle is closed only once it holds more than maxBundleSize entries, so a
				// closed bundle has maxBundleSize + 1 packages. With int.MaxValue this never
				// fires, and the step after the loop adds the whole group.
				if (currentBundle.size() > maxBundleSize)
				{
					bundleList.@add((PackageRate[]) currentBundle.toArray(new InternalBundlePackageRate[0]));
					currentBundle = new java.util.ArrayList();
				}
			}
			// Adds the remaining partial bundle. An empty group adds nothing, so a shipment with
			// no isDG packages yields a single bundle.
			if (currentBundle.size() > 0)
			{
				bundleList.@add((PackageRate[]) currentBundle.toArray(new InternalBundlePackageRate[0]));
			}
			
			currentBundle = new java.util.ArrayList();
			for (int i = 0; i < orderedNonDGPackageCharges.size(); i++)
			{
				currentBundle.@add(orderedNonDGPackageCharges.@get(i));
				if (currentBundle.size() > maxBundleSize)
				{
					bundleList.@add((PackageRate[]) currentBundle.toArray(new InternalBundlePackageRate[0]));
					currentBundle = new java.util.ArrayList();
				}
			}
			if (currentBundle.size() > 0)
			{
				bundleList.@add((PackageRate[]) currentBundle.toArray(new InternalBundlePackageRate[0]));
			}
		}
		
		/// <summary>
		/// Spreads the single-piece rate of a bundle, held as the only package rate of r, over
		/// copies of the bundle's packages in proportion to each package's billing weight. All
		/// arithmetic is in long with a 100000 fixed-point ratio, and 50000 is added before
		/// dividing, so each share rounds half up. Example: weights 30 and 70 with a bundle base
		/// charge of 1001 give ratios 30000 and 70000 and shares (50000 + 30000 × 1001) / 100000 =
		/// 300 and 701. Rounding excess is trimmed in a second pass.
		/// </summary>
		private PackageRate[] proRate(Rate r, PackageRate[] packageRateList)
		{
			
			PackageRate bundle = r.getPackageRates()[0];
			long totalBilledWeight = Utilities.doubleToLong(bundle.getBillingWeight().getAmount());
			long totalBaseFr = Utilities.doubleToLong(bundle.getBaseCharge());
			long perPacakgeTotalBilledWeight = 0;
			long totalFuelAmt = 0;
			
			// The bundle's fuel amount is the first surcharge with code "2"; if there is none it
			// stays 0.
			for (int i = 0; i < bundle.getSurcharges().Length; i++)
			{
				if (StringImpl.equals(bundle.getSurcharges()[i].getCode(), new stringBuffer().append("").append(2).ToString()))
				{
					totalFuelAmt = Utilities.doubleToLong(bundle.getSurcharges()[i].getAmount());
					break;
				}
			}
			
			InternalBundlePackageRate[] packageRates = new InternalBundlePackageRate[packageRateList.Length];
			for (int i = 0; i < packageRates.Length; i++)
			{
				// The cast selects the InternalBundlePackageRate constructor, so each copy keeps
				// its ratedWeight and decValInputAmount.
				packageRates[i] = new InternalBundlePackageRate(this, (InternalBundlePackageRate) packageRateList[i]);
				// The whole bundle fuel amount goes on the last package and every other package
				// gets 0 for code "2", so the total needs no rounding. addOrReplaceSurcharge
				// appends the code to packages that lack it.
				if (i != packageRates.Length - 1)
				{
					this.addOrReplaceSurcharge(packageRates[i], new stringBuffer().append("").append(2).ToString(), 0);
				}
				else
				{
					this.addOrReplaceSurcharge(packageRates[i], new stringBuffer().append("").append(2).ToString(), totalFuelAmt);
				}
				perPacakgeTotalBilledWeight += Utilities.doubleToLong(packageRates[i].getBillingWeight().getAmount());
			}
			
			// When the packages' own weights already sum to the bundle's billing weight, those
			// weights are kept. Otherwise each package is rescaled to its rounded share of the
			// bundle weight.
			bool checkBilling = (perPacakgeTotalBilledWeight != totalBilledWeight)?true:false;
			
			long actualTotalBilledWght = 0;
			long actualTotalBaseCharge = 0;
			long actualTotalNetFrght = 0;
			long actualTotalDiscountAmt = 0;
			Discount[] bundleDiscounts = bundle.getDiscounts();
			// testDiscounts starts as zeroed copies of the bundle discounts. It collects, per
			// discount index, the sum of the prorated shares, so the rounding excess can be
			// measured afterwards.
			Discount[] testDiscounts = null;
			if (bundleDiscounts != null)
			{
				testDiscounts = new Discount[bundleDiscounts.Length];
				for (int n = 0; n < bundleDiscounts.Length; n++)
				{
					testDiscounts[n] = new Discount(bundleDiscounts[n]);
					testDiscounts[n].setAmount(0);
				}
			}
			
			long bdlRebateAmount = Utilities.doubleToLong(bundle.getRebate());
			for (int i = 0; i < packageRates.Length; i++)
			{
				InternalBundlePackageRate pr = packageRates[i];
				long pWght = Utilities.doubleToLong(pr.getBillingWeight().getAmount());
				long scale = 100000;
				long adjuster = 50000;
				// pkgRatio is the package's share of the summed package weights in units of
				// 1/100000; 30 of 100 gives 30000. That sum is the divisor, so it must be above
				// zero.
				long pkgRatio = pWght * scale / perPacakgeTotalBilledWeight;
				
				if (checkBilling)
				{
					long gaj = (adjuster + pkgRatio * totalBilledWeight) / scale;
					pr.getBillingWeight().setAmount(gaj);
					actualTotalBilledWght += gaj;
				}
				else
				{
					actualTotalBilledWght = Utilities.doubleToLong(actualTotalBilledWght + pr.getBillingWeight().getAmount());
				}
				
				long bml = (adjuster + pkgRatio * totalBaseFr) / scale;
				pr.setBaseCharge(bml);
				actualTotalBaseCharge += bml;
				
				long totalDisc = 0;
				if (bundleDiscounts != null)
				{
					Discount[] arrD = new Discount[bundleDiscounts.Length];
					for (int n = 0; n < bundleDiscounts.Length; n++)
					{
						arrD[n] = new Discount(bundleDiscounts[n]);
						// Each bundle discount is copied, and its amount is replaced with this
						// package's rounded share. The value is converted to long before the
						// division by scale.
						long b = Utilities.doubleToLong(adjuster + bundleDiscounts[n].getAmount() * pkgRatio) / scale;
						arrD[n].setAmount(b);
						testDiscounts[n].setAmount(Utilities.doubleToLong(testDiscounts[n].getAmount() + b));
						totalDisc += b;
					}
					pr.setDiscounts(arrD);
				}
				
				// The bundle rebate is prorated the same way and counted with the discounts in the
				// package's total freight discount. Net freight is therefore the base charge minus
				// both.
				long bdlR = (adjuster + pkgRatio * bdlRebateAmount) / scale;
				pr.setRebate(bdlR);
				
				long pTotalDisc = totalDisc + bdlR;
				pr.setTotalFreightDiscount(pTotalDisc);
				actualTotalDiscountAmt += pTotalDisc;
				
				long pNetFrght = bml - pTotalDisc;
				pr.setNetFreight(pNetFrght);
				actualTotalNetFrght += pNetFrght;
				
				// The per-package minimum charge data is cleared on each copy, so no
				// single-package minimum carries into the prorated charges.
				pr.setMinChargeCode("");
				pr.setMinimumCharge(0);
				packageRates[i] = pr;
			}
			
			// Each difference is the prorated sum minus the bundle figure; a positive value means
			// rounding handed out that many units too many.
			long weightRoundingDiffn = actualTotalBilledWght - Utilities.doubleToLong(bundle.getBillingWeight().getAmount());
			long baseRoundingDiffn = actualTotalBaseCharge - Utilities.doubleToLong(bundle.getBaseCharge());
			
			long[] discountRoundingDiffn = new long[(bundleDiscounts != null) ? bundleDiscounts.Length : 0];
			
			for (int i = 0; i < discountRoundingDiffn.Length; i++)
			{
				discountRoundingDiffn[i] = Utilities.doubleToLong(testDiscounts[i].getAmount()) - Utilities.doubleToLong(bundle.getDiscounts()[i].getAmount());
			}
			
			
			// Excess units are removed one per package, starting with the first, until each
			// difference reaches 0; a negative difference is left unchanged. Example: three equal
			// weights and a base charge of 1001 give shares of 334 each, a difference of 1, so the
			// first package becomes 333.
			for (int i = 0; i < packageRates.Length; i++)
			{
				if (weightRoundingDiffn > 0)
				{
					Weight w = packageRates[i].getBillingWeight();
					w.setAmount(Utilities.doubleToLong(w.getAmount()) - 1);
					packageRates[i].setBillingWeight(w);
					weightRoundingDiffn += - 1;
				}
				if (baseRoundingDiffn > 0)
				{
					packageRates[i].setBaseCharge(Utilities.doubleToLong(packageRates[i].getBaseCharge()) - 1);
					baseRoundingDiffn += - 1;
				}
				for (int n = 0; n < discountRoundingDiffn.Length; n++)
				{
					if (discountRoundingDiffn[n] > 0)
					{
						packageRates[i].getDiscounts()[n].setAmount(Utilities.doubleToLong(packageRates[i].getDiscounts()[n].getAmount()) - 1);
						discountRoundingDiffn[n] = discountRoundingDiffn[n] + - 1;
					}
				}
				// Totals are rebuilt here because the trims above may have changed the base charge
				// and discounts set in the first pass.
				long totalD = Utilities.doubleToLong(packageRates[i].getRebate());
				
				if (packageRates[i].getDiscounts() != null)
				{
					for (int a = 0; a < packageRates[i].getDiscounts().Length; a++)
					{
						totalD = Utilities.doubleToLong(totalD + packageRates[i].getDiscounts()[a].getAmount());
					}
				}
				packageRates[i].setTotalFreightDiscount(totalD);
				// Net freight is rebuilt from the prorated rebate and the trimmed discounts.
				packageRates[i].setNetFreight(packageRates[i].getBaseCharge() - totalD);
				
				// A null surcharge array becomes an empty one. Each returned package then has a
				// non-null array and a net charge of net freight plus all its surcharges,
				// including the fuel amount set earlier.
				if (packageRates[i].getSurcharges() == null)
				{
					packageRates[i].setSurcharges(new Surcharge[0]);
				}
				long totalS = 0;
				
				if (packageRates[i].getSurcharges() != null)
				{
					for (int a = 0; a < packageRates[i].getSurcharges().Length; a++)
					{
						totalS = Utilities.doubleToLong(totalS + packageRates[i].getSurcharges()[a].getAmount());
					}
				}
				packageRates[i].setNetCharge(Utilities.doubleToLong(packageRates[i].getNetFreight()) + totalS);
			}
			
			
			return packageRates;
		}
		
		/// <summary>
		/// Recomputes each package's total freight discount, net freight and net charge from its
		/// base charge, discounts and surcharges, then writes the shipment totals onto r. Rebates
		/// are not part of these sums, and null packages, discounts and surcharges are skipped.
		/// Shipment-level surcharges count toward the surcharge total but toward no package. When r
		/// has no package array, its existing totals are reused and only the net charge is
		/// recomputed.
		/// </summary>
		private void  fillTotals(Rate r)
		{
			double billingWeightAmount = 0;
			string billingWeightUnit = "LBS";
			double dimWeightAmount = 0;
			string dimWeightUnit = "LBS";
			long totalDiscounts = 0;
			long totalNetCharge = 0;
			long totalNetFrght = 0;
			long totalSurchrg = 0;
			long totalBaseCharge = 0;
			bool hasWeights = false;
			
			PackageRate[] packageRates = r.getPackageRates();
			if (packageRates != null)
			{
				for (int i = 0; i < packageRates.Length; i++)
				{
					PackageRate pr = packageRates[i];
					if (pr != null)
					{
						Weight billW = pr.getBillingWeight();
						Weight dimW = pr.getDimWeight();
						
						// Units come from the first non-null package. An empty unit there keeps
						// the "LBS" default, and later packages' units are not checked.
						if (!hasWeights)
						{
							if (!StringImpl.equals(billW.getUnitOfMeasure(), ""))
								billingWeightUnit = billW.getUnitOfMeasure();
							if (!StringImpl.equals(dimW.getUnitOfMeasure(), ""))
								dimWeightUnit = dimW.getUnitOfMeasure();
							hasWeights = true;
						}
						
						billingWeightAmount += billW.getAmount();
						dimWeightAmount += dimW.getAmount();
						
						long discounts = 0;
						Discount[] discs = pr.getDiscounts();
						bool discountIsNull = (discs == null);
						if (!discountIsNull)
						{
							for (int j = 0; j < discs.Length; j++)
							{
								Discount disc = discs[j];
								discountIsNull = (disc == null);
								if (!discountIsNull)
									discounts = Utilities.doubleToLong(discounts + disc.getAmount());
							}
						}
						pr.setTotalFreightDiscount(discounts);
						totalDiscounts += discounts;
						
						long surcharges = 0;
						Surcharge[] surchgs = pr.getSurcharges();
						discountIsNull = (surchgs == null);
						if (!discountIsNull)
						{
							for (int j = 0; j < surchgs.Length; j++)
							{
								Surcharge surchg = surchgs[j];
								discountIsNull = (surchg == null);
								if (!discountIsNull)
									surcharges = Utilities.doubleToLong(surcharges + surchg.getAmount());
							}
						}
						totalSurchrg += surcharges;
						
						long pBaseCge = Utilities.doubleToLong(pr.getBaseCharge());
						
						// Example: base 1000, discounts 150 and surcharges 80 give net freight 850
						// and net charge 930.
						long pNetCharge = pBaseCge - discounts + surcharges;
						
						long pNFrght = pBaseCge - discounts;
						totalNetFrght += pNFrght;
						pr.setNetFreight(pNFrght);
						
						pr.setNetCharge(pNetCharge);
						totalBaseCharge += pBaseCge;
					}
				}
				
				Surcharge[] shipmentSurcharges = r.getShipmentSurcharges();
				if (shipmentSurcharges != null)
				{
					for (int i = 0; i < shipmentSurcharges.Length; i++)
					{
						Surcharge surchg = shipmentSurcharges[i];
						if (surchg != null)
							totalSurchrg = Utilities.doubleToLong(totalSurchrg + surchg.getAmount());
					}
				}
			}
			else
			{
				billingWeightAmount = r.getTotalBillingWeight().getAmount();
				billingWeightUnit = r.getTotalBillingWeight().getUnitOfMeasure();
				dimWeightAmount = r.getTotalDimWeight().getAmount();
				dimWeightUnit = r.getTotalDimWeight().getUnitOfMeasure();
				totalDiscounts = Utilities.doubleToLong(r.getTotalFreightDiscount());
				totalNetFrght = Utilities.doubleToLong(r.getTotalNetFreight());
				totalSurchrg = Utilities.doubleToLong(r.getTotalSurcharges());
			}
			
			totalNetCharge = totalNetFrght + totalSurchrg;
			
			r.setTotalBillingWeight(new Weight(billingWeightAmount, billingWeightUnit));
			r.setTotalDimWeight(new Weight(dimWeightAmount, dimWeightUnit));
			r.setTotalFreightDiscount(totalDiscounts);
			r.setTotalNetFreight(totalNetFrght);
			r.setTotalSurcharges(totalSurchrg);
			r.setTotalNetCharge(totalNetCharge);
		}
		
		
		/// <summary>
		/// Rates every user package through the base rater as a one-package copy of the request,
		/// and gathers the results in perPackageRate. drw.request points at each copy during its
		/// call and is restored afterwards. The copies come from MemberwiseClone, so they share all
		/// but the package array with the original request. Shipment-level fields are taken from
		/// the first response, so at least one package is required.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void  getPerPackageRate()
		{
			UserPackage[] requests = request.getUserPackages();
			RateResponse[] responses = new RateResponse[requests.Length];
			InternalBundlePackageRate[] retrnPkgRates = new InternalBundlePackageRate[requests.Length];
			
			perPackageRate = new Rate();
			for (int i = 0; i < requests.Length; i++)
			{
				RateRequest currentRequest = (RateRequest) request.MemberwiseClone();
				UserPackage[] arrU = new UserPackage[1];
				arrU[0] = requests[i];
				currentRequest.setUserPackages(arrU);
				drw.request = currentRequest;
				
				responses[i] = base.getRate(drw);
				Rate dr = responses[i].getActualRate();
				
				// Import pricing and minimum charge flags are set on the shipment if any package's
				// rating applied them.
				if (dr.getImportPricingApplied())
				{
					perPackageRate.setImportPricingApplied(true);
				}
				if (dr.getMinimumChargeApplied())
				{
					perPackageRate.setMinimumChargeApplied(true);
				}
				// Only the first package rate of each response is kept. It is wrapped with the
				// rated weight that drw holds after the call and with the declared value times 100
				// as a long, so 250 becomes 25000; both values feed the bundle steps.
				retrnPkgRates[i] = new InternalBundlePackageRate(this, dr.getPackageRates()[0]);
				
				retrnPkgRates[i].ratedWeight = Utilities.doubleToLong(drw.ratedWeight.getAmount());
				retrnPkgRates[i].decValInputAmount = Utilities.doubleToLong(100 * requests[i].getDeclaredValue());
			}
			
			
			drw.request = request;
			
			perPackageRate.setBonusWeightIndicator(responses[0].getActualRate().getBonusWeightIndicator());
			perPackageRate.setCurrencyCode(responses[0].getActualRate().getCurrencyCode());
			perPackageRate.setCurrencyExchangeRate(responses[0].getActualRate().getCurrencyExchangeRate());
			perPackageRate.setDimDivisor(responses[0].getActualRate().getDimDivisor());
			perPackageRate.setErrorCode(0);
			perPackageRate.setFixedFuelIndicator(responses[0].getActualRate().getFixedFuelIndicator());
			perPackageRate.setFuelPercent(responses[0].getActualRate().getFuelPercent());
			perPackageRate.setShipmentSurcharges(new Surcharge[0]);
			perPackageRate.setPricingCode(
				responses[0].getActualRate().getPricingCode());
			perPackageRate.setRateScale(responses[0].getActualRate().getRateScale());
			perPackageRate.setRateType(responses[0].getActualRate().getRateType());
			perPackageRate.setRateZone(responses[0].getActualRate().getRateZone());
			perPackageRate.setPackageRates(retrnPkgRates);
			// fillTotals builds the shipment totals from the wrapped package rates. The rate type
			// copied from the first response is then replaced by the list or account package
			// label.
			this.fillTotals(perPackageRate);
			
			if (this.isList())
				perPackageRate.setRateType("PAYOR LIST PACKAGE");
			else
				perPackageRate.setRateType("PAYOR ACCOUNT PACKAGE");
		}
		
		/// <summary>
		/// Turns a single-piece bundle rate into a shipment rate over the bundle's packages.
		/// Weight, discount and net freight totals come from its only package rate. proRate then
		/// replaces the package rates with prorated copies, and the surcharge total is summed from
		/// those copies. The net charge is the single piece's net freight plus that surcharge
		/// total, and the discount total leaves out the rebate. Returns the list or account
		/// shipment label.
		/// </summary>
		private string  finishShipmentRate(Rate bundleRate, PackageRate[] bundle)
		{
			
			PackageRate singlePackageTotal = bundleRate.getPackageRates()[0];
			bundleRate.setTotalBillingWeight(singlePackageTotal.getBillingWeight());
			bundleRate.setTotalDimWeight(singlePackageTotal.getDimWeight());
			
			long totalDiscounts = 0;
			Discount[] bundleDiscounts = singlePackageTotal.getDiscounts();
			if (bundleDiscounts != null)
			{
				for (int i = 0; i < bundleDiscounts.Length; i++)
				{
					totalDiscounts = Utilities.doubleToLong(totalDiscounts + bundleDiscounts[i].getAmount());
				}
			}
			bundleRate.setTotalFreightDiscount(totalDiscounts);
			bundleRate.setTotalNetFreight(singlePackageTotal.getNetFreight());
			
			PackageRate[] finalPackageRates = this.proRate(bundleRate, bundle);
			bundleRate.setPackageRates(finalPackageRates);
			long totalSurchrg = 0;
			for (int i = 0; i < finalPackageRates.Length; i++)
			{
				Surcharge[] surchgs = finalPackageRates[i].getSurcharges();
				if (surchgs != null)
				{
					for (int j = 0; j < surchgs.Length; j++)
					{
						totalSurchrg = Utilities.doubleToLong(totalSurchrg + surchgs[j].getAmount());
					}
				}
			}
			
			bundleRate.setTotalSurcharges(totalSurchrg);
			bundleRate.setTotalNetCharge(singlePackageTotal.getNetFreight() + totalSurchrg);
			
			
			if (this.isList())
				return "PAYOR LIST SHIPMENT";
			else
				return "PAYOR ACCOUNT SHIPMENT";
		}
		
		/// <summary>
		/// Rates one bundle as a single package of bundleRequest's weight and decides whether the
		/// bundle keeps that rate or falls back to its per-package rates. perPackageNetCharge is
		/// the sum of the bundle's per-package net charges, the figure the single-piece rate is
		/// compared against. drw's service type, zone and rate table may change for the bundle
		/// weight; the saved ones are restored before returning.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private BundleInfo  getOneBundledPackageRate(RateRequest bundleRequest, PackageRate[] bundle, long perPackageNetCharge)
		{
			
			// This local shadows the field of the same name; the field is not touched here.
			Rate bundledPackageRate = null;
			string bundleRateScale = null;
			
			
			// Save the current state of the service type and zone/rate scale
			int currentSvcType = drw.internalSvcType;
			Zone_RatingScheme_RateScale currentZR = drw.zr;
			DomesticRateTable currentDRT = drw.drt;
			
			// bumpService may move the bundle to another service type for its weight. When it
			// does, the cached zone is dropped so that the zone and rate scale are looked up again
			// for the new service.
			drw.internalSvcType = bumpService(bundleRequest.getUserPackages()[0].getWeight(), drw.internalSvcType);
			
			if (currentSvcType != drw.internalSvcType)
				drw.zr = null;
			
			if (drw.zr == null)
			{
				string originZipStr = request.getOrigin().getPostalCode();
				string destZipStr = request.getDestination().getPostalCode();
				string destStateStr = request.getDestination().getStateOrProvinceCode();
				string origStateStr = request.getOrigin().getStateOrProvinceCode();
				
				drw.getZone(origStateStr, destStateStr, originZipStr, destZipStr, isList());
				// displayZone is the digit character for defaultZone, so zone 5 becomes '5'; this
				// maps single-digit zones only.
				drw.zr.displayZone = (char) ('0' + drw.zr.defaultZone);
				
				drw.getRateScale();
			}
			
			if (bundleRequest.getDropOffType() == null)
				bundleRequest.setDropOffType("N");
			
			checkOversize(bundleRequest.getUserPackages()[0]);
			
			int bundlePackageCount = bundle.Length;
			long totalBundleWeight = Utilities.doubleToLong(bundleRequest.getUserPackages()[0].getWeight().getAmount());
			long avgPkgWgt = totalBundleWeight / bundlePackageCount;
			long purpleMinimum;
			// Only scheme 'P' changes the weight here. When the average package weight is below
			// the minimum from _rs, the bundle is rated as that minimum times the package count.
			// Example: minimum 10 and three packages totalling 18 (average 6) give 30.
			if (protectedCustomer || drw.zr.ratingScheme == 'P' || drw.zr.ratingScheme == 'Y')
			{
				if (drw.zr.ratingScheme == 'P')
				{
					purpleMinimum = _rs.getPurpleMinimum();
					if (avgPkgWgt < purpleMinimum)
						totalBundleWeight = (purpleMinimum) * bundlePackageCount;
				}
			}
			
			bool firstRatingTypeFound = true;
			char firstRatingType = ' ';
			// Walks the weight breaks in collection order, remembering the rating type of each
			// break the bundle weight exceeds. At the first break not exceeded, the result is that
			// break's own type if it is the first break, otherwise the last exceeded break's type.
			// A weight above every break keeps the last break's type. Example: breaks 100, 500 and
			// 1000 with weight 300 give the 100 break's type.
			DomesticRateTable_weightBreakCollection wbc = drw.drt.getDetails().getWeightBreak();
			bool isHeavy = true;
			char ratingType = ' ';
			java.util.Iterator wbi = wbc.iterator();
			
			while (wbi.hasNext())
			{
				DomesticRateTable_weightBreak wb = (DomesticRateTable_weightBreak) wbi.next();
				if (totalBundleWeight > wb.getWgtBreak())
				{
					ratingType = wb.getRatingType();
					continue;
				}
				else
				{
					if (firstRatingTypeFound)
					{
						firstRatingType = wb.getRatingType();
						firstRatingTypeFound = false;
					}
					else
						firstRatingType = ratingType;
					isHeavy = false;
					break;
				}
			}
			
			if (isHeavy)
				firstRatingType = ratingType;
			
			RateResponse bundleRateResponse = null;
			
			bool fakeShipment = false;
			
			PackageRate[] packageRates;
			
			// Scheme 'P' at 151 or more is rated as one heavyweight piece with the primary scale
			// overridden. This branch keeps that rate without comparing it to perPackageNetCharge.
			if (drw.zr.ratingScheme == 'P' && totalBundleWeight >= 151)
			{
				drw.overRidePrimaryRateScale = true;
				if (drw.drt.getHvywtDetails() != null)
					bundleRateResponse = getSinglePieceRate(new Weight(totalBundleWeight, bundleRequest.getUserPackages()[0].getWeight().getUnitOfMeasure()), drw, true);
				
				bundledPackageRate = bundleRateResponse.getActualRate();
				bundleRateScale = this.finishShipmentRate(bundledPackageRate, bundle);
			}
			else if (drw.zr.ratingScheme == 'N' && (((StringImpl.equalsIgnoreCase(request.getDestination().getStateOrProvinceCode(), "AK") && !StringImpl.equalsIgnoreCase(request.getOrigin().getStateOrProvinceCode(), "AK")) || (StringImpl.equalsIgnoreCase(request.getDestination().getStateOrProvinceCode(), "HI") && !StringImpl.equalsIgnoreCase(request.getOrigin().getStateOrProvinceCode(), "HI")))) )
			{
				// Scheme 'N' shipments into AK or HI from outside that state are not rated as one
				// piece. Each package copy drops surcharges with codes 7, 31 and 36, and its net
				// charge is lowered by their sum. The loop runs backwards so removing an entry
				// does not shift the entries still to visit.
				fakeShipment = true;
				packageRates = new InternalBundlePackageRate[bundle.Length];
				
				for (int j = 0; j < bundle.Length; j++)
				{
					// bundle is typed PackageRate[], so this copy goes through the PackageRate
					// constructor and its ratedWeight and decValInputAmount start at 0.
					PackageRate bndlePkg = new InternalBundlePackageRate(this, bundle[j]);
					long totalCharges = 0;
					long totalSurcharges = 0;
					java.util.ArrayList surcharges = new java.util.ArrayList((java.util.Collection) java.util.Arrays.asList(bndlePkg.getSurcharges()));
					for (int i = surcharges.size() - 1; i >= 0; i += - 1)
					{
						Surcharge surcharge = (Surcharge) surcharges.@get(i);
						totalSurcharges = Utilities.doubleToLong(totalSurcharges + surcharge.getAmount());
						switch (com.priravik.rate.util.Text.parseInt(surcharge.getCode()))
						{
							
							
							case 7: 
							// FALL THROUGH
							
							case 31: 
							// FALL THROUGH
							
							case 36: 
							
								surcharges.@remove(i);
								break;
							
							
							default: 
								totalCharges = Utilities.doubleToLong(totalCharges + surcharge.getAmount());
								break;
							
						}
					}
					
					// totalSurcharges minus totalCharges is the sum of the removed codes;
					// surcharges of 40, 15 and 25 with the 15 removed lower the net charge by 15.
					// fillTotals below recomputes net charges from base charge, discounts and the
					// kept surcharges.
					if (totalSurcharges != totalCharges)
					{
						long charge = Utilities.doubleToLong((bndlePkg.getNetCharge()));
						charge = charge - (totalSurcharges - totalCharges);
						bndlePkg.setNetCharge(charge);
					}
					bndlePkg.setSurcharges((Surcharge[]) surcharges.toArray(new Surcharge[0]));
					packageRates[j] = bndlePkg;
				}
				
				bundledPackageRate = new Rate();
				bundledPackageRate.setPackageRates(packageRates);
				this.fillTotals(bundledPackageRate);
				
				if (this.isList())
					bundleRateScale = "PAYOR LIST FAKE";
				else
					bundleRateScale = "PAYOR ACCOUNT FAKE";
			}
			else
			{
				
				// With a heavyweight table, the bundle is rated as one piece carrying the package
				// count and the summed declared value. decValInputAmount is in hundredths, so each
				// value is divided by 100.0 before summing. drw.request is swapped to the bundle
				// request only for that call.
				if (drw.drt.getHvywtDetails() != null)
				{
					bundleRequest.getUserPackages()[0].setPackageCount(bundle.Length);
					long totalBundleDecVal = 0;
					for (int i = 0; i < bundle.Length; i++)
					{
						totalBundleDecVal = Utilities.doubleToLong(totalBundleDecVal + ((InternalBundlePackageRate) bundle[i]).decValInputAmount / 100.0);
					}
					bundleRequest.getUserPackages()[0].setDeclaredValue(totalBundleDecVal);
					RateRequest currRequest = drw.request;
					drw.request = bundleRequest;
					bundleRateResponse = getSinglePieceRate(new Weight(totalBundleWeight, bundleRequest.getUserPackages()[0].getWeight().getUnitOfMeasure()), drw, true);
					drw.request = currRequest;
				}
				else
				{
					bundleRateResponse = null;
				}
				// The per-package rates are kept when there is no single-piece rate, when it costs
				// more than the packages' own net charges, or when the scheme is 'P' (weight under
				// 151 here). Example: per-package charges of 5000 against a quote of 5200 keep the
				// per-package rates, while a quote of 5000 or 4800 takes the bundle rate.
				if ((bundleRateResponse == null) || ((bundleRateResponse.getActualRate().getTotalNetCharge() > perPackageNetCharge) || (drw.zr.ratingScheme == 'P')))
				{
					bundledPackageRate = new Rate();
					packageRates = new InternalBundlePackageRate[bundle.Length];
					for (int i = 0; i < bundle.Length; i++)
					{
						// As in the branch above, these copies start with ratedWeight and
						// decValInputAmount at 0.
						packageRates[i] = new InternalBundlePackageRate(this, bundle[i]);
					}
					bundledPackageRate.setPackageRates(packageRates);
					
					if (this.isList())
						bundleRateScale = "PAYOR LIST PACKAGE";
					else
						bundleRateScale = "PAYOR ACCOUNT PACKAGE";
					bundledPackageRate.setRateScale(perPackageRate.getRateScale());
					bundledPackageRate.setRateZone(perPackageRate.getRateZone());
					this.fillTotals(bundledPackageRate);
				}
				else
				{
					bundledPackageRate = bundleRateResponse.getActualRate();
					bundleRateScale = this.finishShipmentRate(bundledPackageRate, bundle);
				}
			}
			
			// The scale is read before drw.drt is restored, so it reflects the bundle's rate
			// table. A rateScaleType of "PRIMARY" selects the regular details; anything else
			// selects the heavyweight details.
			string bundleScale = null;
			if (StringImpl.equals(drw.zr.rateScaleType, "PRIMARY"))
				bundleScale = drw.drt.getDetails().getPrimaryRatescale();
			else
				bundleScale = drw.drt.getHvywtDetails().getPrimaryRatescale();
			
			// Restore the current state of the service type and zone/rate scale
			drw.internalSvcType = currentSvcType;
			// Zone and rate table are put back only when both the saved and the current values are
			// non-null. The display zone passed on below is read after this restore.
			if (drw.zr != null && currentZR != null)
				drw.zr = currentZR;
			if (drw.drt != null && currentDRT != null)
				drw.drt = currentDRT;
			
			bundledPackageRate.setRateType(bundleRateScale);
			// The fakeShipment flag is passed as BundleInfo's perPackageIsBetter value.
			return new BundleInfo(this, bundledPackageRate, bundleScale, firstRatingType, drw.zr.displayZone, fakeShipment);
		}
		
		/// <summary>
		/// Rates every bundle in bundleList and merges their package rates and totals into the
		/// bundledPackageRate field, then re-spreads surcharges across all packages with
		/// prorateSurcharges. Finally it sets a fuel surcharge with code "24" on each package and
		/// recomputes net charges and totals. cappedSurcharges are the codes capped on the
		/// per-package rate and are passed on for re-spreading. createBundles must run first.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void  getAllBundledPackageRates(string[] cappedSurcharges)
		{
			
			long totalBilledWeightAmount = 0;
			string totalBilledWeightUnit = null;
			long totalDimWeightAmount = 0;
			string totalDimWeightUnit = null;
			long totalDiscounts = 0;
			long totalNetCharge = 0;
			long totalNetFrght = 0;
			long totalSurchrg = 0;
			
			java.util.ArrayList packageRateList = new java.util.ArrayList();
			
			for (int i = 0; i < bundleList.size(); i++)
			{
				InternalBundlePackageRate[] bundle = (InternalBundlePackageRate[]) bundleList.@get(i);
				
				long unroundedWeight = 0;
				string weightUnit = null;
				long unroundedDimWeight = 0;
				string dimUnit = null;
				long packageNetcharge = 0;
				long bundleRatedWeight = 0;
				
				// Sums the bundle's per-package billing and dim weights, net charges and rated
				// weights; units come from the first package.
				for (int j = 0; j < bundle.Length; j++)
				{
					unroundedWeight = Utilities.doubleToLong(unroundedWeight + bundle[j].getBillingWeight().getAmount());
					if (weightUnit == null)
						weightUnit = bundle[j].getBillingWeight().getUnitOfMeasure();
					unroundedDimWeight = Utilities.doubleToLong(unroundedDimWeight + bundle[j].getDimWeight().getAmount());
					if (dimUnit == null)
						dimUnit = bundle[j].getDimWeight().getUnitOfMeasure();
					packageNetcharge = Utilities.doubleToLong(packageNetcharge + bundle[j].getNetCharge());
					bundleRatedWeight += bundle[j].ratedWeight;
				}
				
				BundleInfo bundleInfo = null;
				
				// Schemes 'P' and 'Y' mark the customer protected, and the field stays true for
				// later bundles.
				if (drw.zr.ratingScheme == 'P' || drw.zr.ratingScheme == 'Y')
					protectedCustomer = true;
				
				// The customer's average and minimum weights are divided by 100 with truncation. A
				// protected customer gets an average of 0 and a minimum of 100 instead.
				long averagePackageWeight = _cust.getAveragePackageWeight() / 100;
				long minimumShipmentWeight = _cust.getMinimumShipmentWeight() / 100;
				if (protectedCustomer)
				{
					averagePackageWeight = 0;
					minimumShipmentWeight = 100;
				}
				
				// Below the minimum shipment weight, a bundle is rated as one piece only for a
				// protected customer. The weight starts as the summed rated weight. A protected
				// bundle under the minimum is raised to the minimum, and an unprotected bundle
				// whose average package weight is under the customer average is raised to count
				// times that average. Example: average 20 and three packages totalling 45 give 60;
				// a protected bundle of 80 gives 100.
				if (protectedCustomer || unroundedWeight >= minimumShipmentWeight)
				{
					
					long weight = bundleRatedWeight;
					if ((!protectedCustomer) && (unroundedWeight < minimumShipmentWeight))
						weight = bundle.Length * averagePackageWeight;
					else if ((protectedCustomer) && (unroundedWeight < minimumShipmentWeight))
						weight = (long)(minimumShipmentWeight);
					
					
					if ((protectedCustomer) && (unroundedWeight < minimumShipmentWeight))
						weight = (long)minimumShipmentWeight;
					else if ((!protectedCustomer) && ((unroundedWeight / bundle.Length) < averagePackageWeight))
						weight = bundle.Length * averagePackageWeight;
					
					// The bundle is sent as one package of that weight with empty dimensions, on a
					// shallow copy of the request.
					UserPackage bundleUserPackage = new UserPackage(new Weight(weight, weightUnit), new Dimension("", 0, 0, 0));
					
					RateRequest fxBundledRequest = (RateRequest) request.MemberwiseClone();
					UserPackage[] arrU = new UserPackage[1];
					arrU[0] = bundleUserPackage;
					fxBundledRequest.setUserPackages(arrU);
					
					bundleInfo = this.getOneBundledPackageRate(fxBundledRequest, bundle, packageNetcharge);
				}
				else
				{
					// An unprotected bundle under the minimum keeps copies of its per-package
					// rates. Its rating type and zone are the first characters of perPackageRate's
					// rate type and zone, and the flag is true.
					Rate fr = new Rate(perPackageRate);
					PackageRate[] packageRates = new InternalBundlePackageRate[bundle.Length];
					for (int n = 0; n < packageRates.Length; n++)
					{
						packageRates[n] = new InternalBundlePackageRate(this, bundle[n]);
					}
					fr.setPackageRates(packageRates);
					bundleInfo = new BundleInfo(this, fr, perPackageRate.getRateScale(), StringImpl.charAt(perPackageRate.getRateType(), 0), StringImpl.charAt(perPackageRate.getRateZone(), 0), true);
				}
				// The first bundle's rate seeds the combined rate. Any later bundle with a
				// different rate type turns the type into the shipment label. A scale that is null
				// or differs from the bundle's scale is blanked, as is a zone that differs from
				// the bundle's display zone; this can happen even for the first bundle.
				if (bundledPackageRate == null)
					bundledPackageRate = new Rate(bundleInfo.bundleRate);
				
				if (!StringImpl.equals(bundledPackageRate.getRateType(), bundleInfo.bundleRate.getRateType()))
					if (this.isList())
						bundledPackageRate.setRateType("PAYOR LIST SHIPMENT");
					else
						bundledPackageRate.setRateType("PAYOR ACCOUNT SHIPMENT");
				
				if (bundledPackageRate.getRateScale() == null || !StringImpl.equals(bundledPackageRate.getRateScale(), bundleInfo.bundleRateScale))
					bundledPackageRate.setRateScale("");
				
				if (bundledPackageRate.getRateZone() == null || !StringImpl.equals(bundledPackageRate.getRateZone(), new stringBuffer().append("").append(bundleInfo.bundleDisplayZone).ToString()))
					bundledPackageRate.setRateZone("");
				
				// All package rates are collected in bundle order and the totals summed; the
				// discount total counts discounts only, not rebates.
				PackageRate[] bundleChrgs = bundleInfo.bundleRate.getPackageRates();
				packageRateList.addAll((java.util.Collection) java.util.Arrays.asList(bundleChrgs));
				for (int n = 0; n < bundleChrgs.Length; n++)
				{
					totalBilledWeightAmount = Utilities.doubleToLong(totalBilledWeightAmount + bundleChrgs[n].getBillingWeight().getAmount());
					if (totalBilledWeightUnit == null)
						totalBilledWeightUnit = bundleChrgs[n].getBillingWeight().getUnitOfMeasure();
					totalDimWeightAmount = Utilities.doubleToLong(totalDimWeightAmount + bundleChrgs[n].getDimWeight().getAmount());
					if (totalDimWeightUnit == null)
						totalDimWeightUnit = bundleChrgs[n].getDimWeight().getUnitOfMeasure();
					Discount[] discounts = bundleChrgs[n].getDiscounts();
					if (discounts != null)
					{
						for (int a = 0; a < discounts.Length; a++)
						{
							totalDiscounts = Utilities.doubleToLong(totalDiscounts + discounts[a].getAmount());
						}
					}
					totalNetCharge = Utilities.doubleToLong(totalNetCharge + bundleChrgs[n].getNetCharge());
					totalNetFrght = Utilities.doubleToLong(totalNetFrght + bundleChrgs[n].getNetFreight());
					Surcharge[] surcharges = bundleChrgs[n].getSurcharges();
					if (surcharges != null)
					{
						for (int a = 0; a < surcharges.Length; a++)
						{
							totalSurchrg = Utilities.doubleToLong(totalSurchrg + surcharges[a].getAmount());
						}
					}
				}
			}
			
			bundledPackageRate.setTotalBillingWeight(new Weight(totalBilledWeightAmount, totalBilledWeightUnit));
			bundledPackageRate.setTotalDimWeight(new Weight(totalDimWeightAmount, totalDimWeightUnit));
			bundledPackageRate.setTotalFreightDiscount(totalDiscounts);
			bundledPackageRate.setTotalNetCharge(totalNetCharge);
			bundledPackageRate.setTotalNetFreight(totalNetFrght);
			bundledPackageRate.setTotalSurcharges(totalSurchrg);
			bundledPackageRate.setPackageRates((PackageRate[]) packageRateList.toArray(new PackageRate[0]));
			// prorateSurcharges re-spreads surcharge totals by code over every package of the
			// merged rate, so the per-bundle split is replaced by one over the whole shipment.
			this.prorateSurcharges(cappedSurcharges, bundledPackageRate, drw);
			
			/*
			* Get the fuel surcharge for the bundle
			*/
			totalNetCharge = 0;
			totalSurchrg = 0;
			for (int j = 0; j < bundledPackageRate.getPackageRates().Length; j++)
			{
				PackageRate pr = bundledPackageRate.getPackageRates()[j];
				
				// Fuel is computed per package after the other surcharges are final, from its net
				// freight, billing weight and current surcharges, and it replaces or adds code
				// "24". Net charge and the shipment totals are then rebuilt from zero.
				DomesticPackageRater.FuelData fsd = getFuelSurcharge(pr.getNetFreight(), pr.getBillingWeight(), request.getOrigin().getCountryCode(), drw, pr.getSurcharges());
				this.addOrReplaceSurcharge(pr, new stringBuffer().append("").append(24).ToString(), Utilities.doubleToLong(fsd.surChrAmt));
				
				Surcharge[] surchgs = pr.getSurcharges();
				long ch = 0;
				
				for (int q = 0; q < surchgs.Length; q++)
				{
					ch = Utilities.doubleToLong(ch + surchgs[q].getAmount());
				}
				
				totalSurchrg += ch;
				
				long pNetCharge = Utilities.doubleToLong(pr.getNetFreight()) + ch;
				pr.setNetCharge(pNetCharge);
				totalNetCharge += pNetCharge;
			}
			
			bundledPackageRate.setTotalSurcharges(totalSurchrg);
			bundledPackageRate.setTotalNetCharge(totalNetCharge);
		}
		
		/// <summary>
		/// Sets the amount of the first surcharge on pr with the given code, or appends a surcharge
		/// with that code, an empty second field and the amount when none matches. A null array is
		/// treated as empty. Appending stores a new array one longer on pr, while replacing changes
		/// the existing Surcharge in place.
		/// </summary>
		private void  addOrReplaceSurcharge(PackageRate pr, string surchargeCode, long amount)
		{
			Surcharge[] surcharges = pr.getSurcharges();
			if (surcharges == null)
			{
				surcharges = new Surcharge[0];
			}
			
			for (int i = 0; i < surcharges.Length; i++)
			{
				if (StringImpl.equals(surcharges[i].getCode(), surchargeCode))
				{
					(surcharges[i]).setAmount(amount);
					return ;
				}
			}
			Surcharge[] fakeSurcharges = new Surcharge[surcharges.Length + 1];
			if (surcharges.Length > 0)
				java.lang.System.arraycopy(surcharges, 0, fakeSurcharges, 0, surcharges.Length);
			fakeSurcharges[surcharges.Length] = new Surcharge(surchargeCode, "", amount);
			pr.setSurcharges(fakeSurcharges);
		}
		
		/// <summary>
		/// Splits amount across r's packages by billing weight, rounding each share half up in
		/// 1/100000 steps, and adds the leftover to the last package so the shares sum exactly to
		/// amount. The ratios are computed from r's total billing weight when none are passed in,
		/// and are returned so later codes on the same rate reuse them. Example: 100 over three
		/// equal weights gives ratios of 33333 and shares of 33, 33 and 34.
		/// </summary>
		private long[] prorateSurchargeByWeight(long amount, string surchargeCode, Rate r, long[] ratios)
		{
			
			long scale = 100000;
			long adjuster = 50000;
			
			PackageRate[] packageRates = r.getPackageRates();
			long totalBilledWeight;
			if (ratios == null)
			{
				totalBilledWeight = Utilities.doubleToLong(r.getTotalBillingWeight().getAmount());
				ratios = new long[packageRates.Length];
				for (int i = 0; i < packageRates.Length; i++)
				{
					ratios[i] = Utilities.doubleToLong(packageRates[i].getBillingWeight().getAmount()) * scale / totalBilledWeight;
				}
			}
			
			long currTotal = 0;
			long reduced = 0;
			for (int i = 0; i < packageRates.Length; i++)
			{
				reduced = (adjuster + ratios[i] * (amount)) / scale;
				currTotal += reduced;
				this.addOrReplaceSurcharge(packageRates[i], surchargeCode, reduced);
			}
			
			if (currTotal != amount)
			{
				long dif = amount - currTotal;
				// reduced still holds the last package's share from the loop, so the last package
				// absorbs the difference, up or down.
				reduced += dif;
				this.addOrReplaceSurcharge(packageRates[packageRates.Length - 1], surchargeCode, reduced);
			}
			
			return ratios;
		}
		
		/// <summary>
		/// Splits amount evenly across r's packages; the units left by integer division go one each
		/// to the first packages. Example: 100 over three packages gives 34, 33 and 33.
		/// </summary>
		private void  prorateSurchargeByQuantity(long amount, string surchargeCode, Rate r)
		{
			
			PackageRate[] packageRates = r.getPackageRates();
			long newRate = amount / packageRates.Length;
			long remainder = amount - (newRate * packageRates.Length);
			for (int i = 0; i < packageRates.Length; i++)
			{
				if (remainder > 0)
				{
					this.addOrReplaceSurcharge(packageRates[i], surchargeCode, newRate + 1);
					remainder += - 1;
				}
				else
					this.addOrReplaceSurcharge(packageRates[i], surchargeCode, newRate);
			}
		}
		
		/// <summary>
		/// Splits amount in proportion to decValInputAmount (in hundredths). Packages without a
		/// positive value get 0, and the rounding difference goes to the last package that got a
		/// share. If no package has a positive value, every package gets 0 and amount is not
		/// placed. Example: values 30000 and 10000 with amount 100 give ratios 75000 and 25000 and
		/// shares 75 and 25.
		/// </summary>
		private void  prorateSurchargeByDecValAmount(long amount, string surchargeCode, Rate r)
		{
			
			long scale = 100000;
			long adjuster = 50000;
			
			PackageRate[] packageRates = r.getPackageRates();
			
			long totalDecVal = 0;
			for (int i = 0; i < packageRates.Length; i++)
			{
				totalDecVal += ((InternalBundlePackageRate) packageRates[i]).decValInputAmount;
			}
			
			long currTotal = 0;
			long lastReduced = 0;
			int lastIndex = - 1;
			for (int i = 0; i < packageRates.Length; i++)
			{
				long pkgDecVal = ((InternalBundlePackageRate) packageRates[i]).decValInputAmount;
				if (pkgDecVal > 0)
				{
					long ratio = pkgDecVal * scale / totalDecVal;
					long reduced = (adjuster + ratio * (amount)) / scale;
					currTotal += reduced;
					this.addOrReplaceSurcharge(packageRates[i], surchargeCode, reduced);
					lastIndex = i;
					lastReduced = reduced;
				}
				else
					this.addOrReplaceSurcharge(packageRates[i], surchargeCode, 0);
			}
			
			if (currTotal != amount && lastIndex >= 0)
			{
				long dif = amount - currTotal;
				lastReduced += dif;
				this.addOrReplaceSurcharge(packageRates[lastIndex], surchargeCode, lastReduced);
			}
		}
		
		/// <summary>
		/// Applies caps to r through applyCaps and totals each surcharge code across all packages.
		/// Each total is then re-spread according to SurchargeMap's type for the code. Type 2 is
		/// spread evenly by package, type 3 by declared value, and types 0 and 5 by billing weight.
		/// Type 1 is spread by weight only when the code is capped now or was capped on the
		/// per-package rate; type 4 and other types stay as they are. Weight ratios are shared
		/// across codes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void  prorateSurcharges(string[] previouslyCappedSurcharges, Rate r, DomesticRateWork drw)
		{
			
			PackageRate[] packageRates = r.getPackageRates();
			long[] ratios = null;
			
			string[] cappedSurcharges = applyCaps(r, drw);
			java.util.Hashtable packageSurchargesTotals = new java.util.Hashtable();
			
			for (int i = 0; i < packageRates.Length; i++)
			{
				Surcharge[] surcharges = packageRates[i].getSurcharges();
				if (surcharges != null)
				{
					for (int j = 0; j < surcharges.Length; j++)
					{
						string code = surcharges[j].getCode();
						// Totals are keyed by code, so a code on several packages is summed; 40
						// and 60 give 100 to re-spread.
						java.lang.Long val = (java.lang.Long) packageSurchargesTotals.@get(code);
						if (val == null)
							packageSurchargesTotals.put(code, new java.lang.Long(Utilities.doubleToLong(surcharges[j].getAmount())));
						else
							packageSurchargesTotals.put(code, new java.lang.Long(Utilities.doubleToLong(surcharges[j].getAmount()) + val.longValue()));
					}
				}
			}
			
			java.util.Set es = packageSurchargesTotals.entrySet();
			java.util.Iterator it = es.iterator();
			while (it.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) it.next();
				string code = (string) entry.getKey();
				long val = ((java.lang.Long) entry.getValue()).longValue();
				switch (SurchargeMap.getSurchargeType(code))
				{
					
					
					case 1: 
						// A code in both capped lists is spread twice with the same total and
						// ratios, which gives the same amounts.
						for (int j = 0; j < cappedSurcharges.Length; j++)
						{
							if (StringImpl.equals(cappedSurcharges[j], code))
							{
								ratios = this.prorateSurchargeByWeight(val, code, r, ratios);
								break;
							}
						}
						for (int j = 0; j < previouslyCappedSurcharges.Length; j++)
						{
							if (StringImpl.equals(previouslyCappedSurcharges[j], code))
							{
								ratios = this.prorateSurchargeByWeight(val, code, r, ratios);
								break;
							}
						}
						break;
					
					
					case 2: 
						this.prorateSurchargeByQuantity(val, code, r);
						break;
					
					
					case 3: 
						this.prorateSurchargeByDecValAmount(val, code, r);
						break;
					
					
					case 4: 
						break;
					
					
					case 0: 
					// FALL THROUGH
					
					case 5: 
						ratios = this.prorateSurchargeByWeight(val, code, r, ratios);
						break;
					
				}
			}
		}
		
		/// <summary>
		/// Sets up drw for the request, then runs per-package rating, caps on the per-package
		/// result, bundling and bundle rating in that order. The bundled rate becomes the actual
		/// rate only when its total net charge is strictly below the per-package total; a tie keeps
		/// the per-package rate. The rate list puts the actual rate first and includes the bundled
		/// rate only when one exists.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public override RateResponse getRate(RateRequest request)
		{
			
			this.request = request;
			
			bool isList = StringImpl.equals(request.getShipperAccountNumber(), "999999999");
			drw = new DomesticRateWork(request, new Util(dah, request.getShipperAccountNumber(), request.getMeterNumber(), logger), isList, expressEngine);
			drw.transType = 'D';
			// The service type lookup uses the meter number given to the constructor, not the
			// request's.
			drw.internalSvcType = base.getInternalSvcType(request.getService(), meterNumber, false);
			
			getPerPackageRate();
			// Caps are applied to the per-package rate with drw set for the whole request. The
			// returned codes let prorateSurcharges re-spread those surcharges over the bundled
			// packages.
			string[] cappedSurcharges = applyCaps(perPackageRate, drw);
			createBundles();
			getAllBundledPackageRates(cappedSurcharges);
			
			Rate actual = perPackageRate;
			string actualIndicator = null;
			bool perPackageActual = true;
			if (bundledPackageRate != null && bundledPackageRate.getTotalNetCharge() < perPackageRate.getTotalNetCharge())
			{
				actual = bundledPackageRate;
				perPackageActual = false;
			}
			actualIndicator = actual.getRateType();
			
			RateResponse rateResponse = new RateResponse();
			rateResponse.setActualRate(actual);
			rateResponse.setActualRateIndicator(actualIndicator);
			java.util.ArrayList rateList = new java.util.ArrayList();
			
			if (perPackageActual)
			{
				rateList.@add(perPackageRate);
				if (bundledPackageRate != null)
					rateList.@add(bundledPackageRate);
			}
			else
			{
				rateList.@add(bundledPackageRate);
				rateList.@add(perPackageRate);
			}
			rateResponse.setRateList((Rate[]) rateList.toArray(new Rate[0]));
			
			return rateResponse;
		}

		/// <summary>
		/// Set by the constructor; isList and the service type lookup read these rather than the
		/// request.
		/// </summary>
		private string accountNumber;
		private string meterNumber;
		// int.MaxValue: no bundle is closed for its package count, so the DG packages make one bundle and the others another.
		private static int maxBundleSize = int.MaxValue;
		/// <summary>
		/// The request being rated, set at the start of getRate and read by every later step.
		/// </summary>
		private RateRequest request;
		/// <summary>
		/// perPackageRate holds every package rated alone; bundledPackageRate holds the merged
		/// bundle result and is null until bundles are rated.
		/// </summary>
		private Rate perPackageRate;
		private Rate bundledPackageRate;
		private static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(DomesticBundleRater).FullName);
		/// <summary>
		/// Each element is an InternalBundlePackageRate array built by createBundles.
		/// </summary>
		private java.util.ArrayList bundleList;
		/// <summary>
		/// Shared rating state; the steps above change its request, service type, zone and rate
		/// table and restore them.
		/// </summary>
		private DomesticRateWork drw;
		private bool protectedCustomer;
		/// <summary>
		/// Result of rating one bundle, read back in getAllBundledPackageRates: the chosen rate,
		/// its rate scale, the rating type from the weight breaks, the display zone and a flag. bo
		/// holds the rater that built it.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(34)]
		private class BundleInfo
		{
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public BundleInfo(DomesticBundleRater enclosing_instance, Rate bundleRate, string bundleRateScale, char ratingType, char bundleDisplayZone, bool perPackageIsBetter)
			{
				bo = enclosing_instance;
				if (enclosing_instance == null)
					ObjectImpl.getClass(enclosing_instance);
				this.bundleRateScale = null;
				this.bundleDisplayZone = (char) 0;
				this.ratingType = (char) 0;
				this.bundleRate = null;
				this.perPackageIsBetter = false;
				this.bundleRate = bundleRate;
				this.bundleRateScale = bundleRateScale;
				this.ratingType = ratingType;
				this.bundleDisplayZone = bundleDisplayZone;
				this.perPackageIsBetter = perPackageIsBetter;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			public string bundleRateScale;
			public char bundleDisplayZone;
			public char ratingType;
			public Rate bundleRate;
			public bool perPackageIsBetter;
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private DomesticBundleRater bo;
		}
		
		/// <summary>
		/// A PackageRate copy that also carries ratedWeight, the rated weight from the per-package
		/// call, and decValInputAmount, the declared value in hundredths. The constructor is chosen
		/// by the argument's static type: a PackageRate argument sets both values to 0, while an
		/// InternalBundlePackageRate argument keeps them.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(34)]
		private class InternalBundlePackageRate : PackageRate
		{
			
			[com.ms.vjsharp.cor.JavaFlags(24)]
			public const long serialVersionUID = 1L;
			
			public InternalBundlePackageRate(DomesticBundleRater enclosing_instance, PackageRate pr) : base(pr)
			{
				bp = enclosing_instance;
				if (enclosing_instance == null)
					ObjectImpl.getClass(enclosing_instance);
				this.ratedWeight = 0;
				this.decValInputAmount = 0;
			}
			
			/// <summary>
			/// Copies both extra values from pr after the base copy, so prorating by declared value
			/// still has them.
			/// </summary>
			public InternalBundlePackageRate(DomesticBundleRater enclosing_instance, InternalBundlePackageRate pr) : base(pr)
			{
				bp = enclosing_instance;
				if (enclosing_instance == null)
					ObjectImpl.getClass(enclosing_instance);
				this.ratedWeight = 0;
				this.decValInputAmount = 0;
				this.ratedWeight = pr.ratedWeight;
				this.decValInputAmount = pr.decValInputAmount;
			}
			
			public long ratedWeight;
			public long decValInputAmount;
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DomesticBundleRater bp;
		}
	}
}
