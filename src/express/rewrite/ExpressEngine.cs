/*
 * Builds an express rate response for a rate request. getRate calls internalGetRate once, or twice
 * when includeExtraListRate asks for it, swapping in a fixed shipper account number for the second
 * pass and joining both rate lists. internalGetRate picks a rater from the service code and the
 * countries, loads the rate scale, rates each package, applies surcharges and caps, totals and
 * restores request order. Multi-package requests are also rated as a bundle. The util and rater
 * fields are reassigned on every internalGetRate call, so each pass replaces those of the one
 * before.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express.rewrite
{
	
	/// <summary> Title: Express Engine  <p> Description: The main method called to get an express rate.
	/// 
	/// 
	/// </summary>
	
	
	public class ExpressEngine
	{
		[JavaFlags(12)]
		public static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(ExpressEngine).FullName);
		[JavaFlags(0)]
		public Util util;
		[JavaFlags(0)]
		public ExpressRounding er;
		public char transType;
		public int internalServiceType;
		[JavaFlags(0)]
		public ExpressRater rater;
		[JavaFlags(0)]
		public com.priravik.rate.express.Entities.Customer customer;
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.service.@internal.RateResponse getRate(com.priravik.rate.service.DataAccessHelper dah, com.priravik.rate.service.@internal.RateRequest request)
		{
			// The request is changed in place: after the extra pass its shipperAccountNumber keeps
			// the fixed value and is not restored.
			if (includeExtraListRate(request))
			{
				
				com.priravik.rate.service.@internal.RateResponse firstResponse = internalGetRate(dah, request);
				// The value chosen here matches the one includeExtraListRate compares against for
				// the same service kind.
				if (request.isSmartPost())
					request.shipperAccountNumber = "000000000";
		    	else
		    		request.shipperAccountNumber = "999999999";
			    
				com.priravik.rate.service.@internal.RateResponse listResponse = internalGetRate(dah, request);
				
				// The combined array holds firstResponse's entries followed by listResponse's. For example, 2 + 2
				// entries give 4, with listResponse's entries starting at index 2.
				com.priravik.rate.service.@internal.Rate[] rateList = new com.priravik.rate.service.@internal.Rate[firstResponse.rateList.Length + listResponse.rateList.Length];
				java.lang.System.arraycopy(firstResponse.rateList, 0, rateList, 0, firstResponse.rateList.Length);
				java.lang.System.arraycopy(listResponse.rateList, 0, rateList, firstResponse.rateList.Length, listResponse.rateList.Length);
				// Only rateList is replaced, so actualRate and actualRateIndicator still describe
				// firstResponse's own first rate.
				firstResponse.rateList = rateList;
				return firstResponse;
			}
			else
			{
				return internalGetRate(dah, request);
			}
		}
		
		/// <summary>
		/// XOR with true negates the equality, so the result is true only when rateType contains
		/// "01" and the account is not already the fixed number. For example, rateType "01", not
		/// SmartPost and account "123456789" gives false ^ true = true, while account "999999999"
		/// gives false.
		/// </summary>
		private bool includeExtraListRate(com.priravik.rate.service.@internal.RateRequest request)
		{
			
			bool invert = true;
			bool includeExtra = false;
			// Without the braces, the if/else pair binds entirely to this condition, so a null or
			// non-"01" rateType leaves includeExtra false.
			if (request.rateType != null && StringImpl.indexOf(request.rateType, "01") >= 0)
				if (request.isSmartPost())
					includeExtra = StringImpl.equals("000000000", request.shipperAccountNumber) ^ invert;
				else
					includeExtra = StringImpl.equals("999999999", request.shipperAccountNumber) ^ invert;
			
			return includeExtra;
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private ExpressRater getRater(Util util, com.priravik.rate.service.@internal.RateRequest request)
		{
			
			// Set when any package, or, with no packages, the shipment summary lists special
			// service code 5000; it only affects CA and MX origins shipping to the US.
			bool hasService5000 = false;
			
			// Package services take priority; the summary is read only when userPackages is null
			// or empty.
			if (request.userPackages != null && request.userPackages.Length > 0)
			{
				for (int i = 0; i < request.userPackages.Length; i++)
					if (request.userPackages[i].specialServices != null)
					{
						for (int j = 0; j < request.userPackages[i].specialServices.Length; j++)
							if (StringImpl.equals(request.userPackages[i].specialServices[j], ("" + 5000)))
							{
								hasService5000 = true;
								// This break leaves only the inner loop, so the outer loop still
								// visits the remaining packages. The result is the same because
								// hasService5000 only ever turns true.
								break;
							}
					}
			}
			else if (request.shipmentSummary != null)
			{
				// The summary's service array is read without a null check, so it must be set
				// whenever shipmentSummary is.
				System.String[] summaryServices = request.shipmentSummary.specialServices;
				
				for (int i = 0; i < summaryServices.Length; i++)
					if (StringImpl.equals(request.shipmentSummary.specialServices[i], ("" + 5000)))
					{
						hasService5000 = true;
						break;
					}
			}
			
			// Checks run in this order, and the first match wins: a service starting with "SP"
			// gets SmartpostRater whatever the countries; US to US, or CA or MX to US with service
			// 5000, gets DomesticRater; CA to CA gets IntraCanadaRater; MX to MX gets
			// IntraMexicoRater only while the intraMx feature is enabled. Everything else,
			// including CA to US without 5000 and MX to MX with the feature off, falls to
			// InternationalRater.
			if (StringImpl.startsWith(request.service, "SP"))
			{
				return new com.priravik.rate.smartpost.SmartpostRater(util, request);
			}
			else if ((StringImpl.equalsIgnoreCase(request.origin.countryCode, "US") && StringImpl.equalsIgnoreCase(request.destination.countryCode, "US")) || (StringImpl.equalsIgnoreCase(request.origin.countryCode, "CA") && StringImpl.equalsIgnoreCase(request.destination.countryCode, "US") && hasService5000 != false) || (StringImpl.equalsIgnoreCase(request.origin.countryCode, "MX") && StringImpl.equalsIgnoreCase(request.destination.countryCode, "US") && hasService5000 != false))
			{
				return new com.priravik.rate.express.rewrite.domestic.DomesticRater(util, request);
			}
			else if (StringImpl.equalsIgnoreCase(request.origin.countryCode, "CA") && StringImpl.equalsIgnoreCase(request.destination.countryCode, "CA"))
			{
				return new com.priravik.rate.express.rewrite.foreign.IntraCanadaRater(util, request);
			}
			else if (com.priravik.rate.service.VersionController.isEnabled("express.offline.intraMx") && StringImpl.equalsIgnoreCase(request.origin.countryCode, "MX") && StringImpl.equalsIgnoreCase(request.destination.countryCode, "MX"))
			{
				return new com.priravik.rate.express.rewrite.foreign.IntraMexicoRater(util, request);
			}
			else
			{
				return new com.priravik.rate.express.rewrite.foreign.InternationalRater(util, request);
			}
		}
		
		/// <summary>
		/// Wraps each user package and records its request index in internalId so sortPackageRates
		/// can restore request order later. With offline.multiplier enabled the array is sorted, so
		/// position i no longer matches upl[i].
		/// </summary>
		private InternalPackageRate[] sortIntoBundles(com.priravik.rate.service.@internal.UserPackage[] upl)
		{
			
			InternalPackageRate[] packageRates = new InternalPackageRate[upl.Length];
			
			
			for (int i = 0; i < upl.Length; i++)
			{
				packageRates[i] = new InternalPackageRate(upl[i]);
				packageRates[i].internalId = i;
			}
			
			if (com.priravik.rate.service.VersionController.isEnabled("offline.multiplier"))
			{
				java.util.Arrays.sort((System.Object[]) packageRates);
				int count = 0;
				for (int i = 0; i < packageRates.Length; i++)
				{
					if (i > 0)
					{
						// Only neighbours are compared, which is enough because sorting puts equal
						// packages next to each other; sorted packages A, A, B get bundle numbers
						// 0, 0, 1.
						if (packageRates[i].compareTo(packageRates[i - 1]) != 0)
							count++;
					}
					
					packageRates[i].bundleNumber = count;
				}
			}
			
			return packageRates;
		}
		
		/// <summary>
		/// Restores request order by internalId; the comparator's casts require every element to be
		/// an InternalPackageRate.
		/// </summary>
		private void  sortPackageRates(com.priravik.rate.service.@internal.PackageRate[] prl)
		{
			java.util.Arrays.sort((System.Object[]) prl, new PackageRateComparator(this));
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private com.priravik.rate.service.@internal.RateResponse internalGetRate(com.priravik.rate.service.DataAccessHelper dah, com.priravik.rate.service.@internal.RateRequest request)
		{
			
			com.priravik.rate.service.@internal.RateResponse finalRateResponse = null;
			
			// Create a Utility Object...
			this.util = new Util(dah, request.shipperAccountNumber, request.meterNumber, logger);
			
			// Get the rater for the request, the rater does most of the work
			this.rater = getRater(this.util, request);
			
			// Validations, query rate(or is it rateScale) from table, and determine dim weight
			this.rater.validateRequest();
			// Validation runs before the rate scale is loaded, so a request the rater rejects
			// never reaches the table lookup.
			ExpressRate tableRate = this.rater.loadRateScale();
			DimWeight dw = this.rater.createDimWeightObject();
			
			InternalPackageRate[] internalPackageRates;
			// Later steps read internalPackageRates[0] and userPackages[0], so the request must
			// carry at least one package.
			internalPackageRates = sortIntoBundles(request.userPackages);
			
			java.util.Hashtable dasHash = new java.util.Hashtable();
			
			for (int i = 0; i < request.userPackages.Length; i++)
			{
				InternalPackageRate ipr = internalPackageRates[i];
				ipr.calcBillingWeight(tableRate, dw, this.rater.customer);
				
				// The divisor is copied once, right after the first package's billing weight has
				// been computed with dw.
				if (i == 0 && dw != null)
					tableRate.dimDivisor = (System.Int32) (dw.getDimDivisor());
				
				this.rater.calculateNetFreight(tableRate, ipr);
			}

			// The same dasHash is passed to both calls, so the shipment-level step sees whatever
			// the package-level step stored in it.
			this.rater.applySurcharges(internalPackageRates, dasHash);  // apply surcharges...
			// Shipment surcharges go onto element 0, which after bundle sorting need not be the
			// first package of the request.
			this.rater.applyShipmentSurcharges(internalPackageRates[0], dasHash);  // apply surcharges...
			
			tableRate.packageRates = internalPackageRates;
			
			// The cap reasons are only used later, by getBundleRate.
			String[] capReason = this.rater.applySurchargeCaps(tableRate);
			
			// Weights are converted before totalling, so the total weights are summed in the input
			// unit of measure unless the ratescaleWeightUOM feature is on.
			if (!com.priravik.rate.service.VersionController.isEnabled("express.offline.ratescaleWeightUOM"))
			{
				tableRate.convertWeightsToInputUOM();
			}
			
			totalThingsUp(this.rater, tableRate, internalPackageRates);
			
			// Sorting comes after totalling, and the totals do not depend on order.
			// tableRate.packageRates is this same array, so the rate's packages are reordered too.
			sortPackageRates(internalPackageRates);
			
			
			// THIS IS THE WHERE THINGS GOT CHANGED FOR THE CUSTOMIZED RATE SERVICES
			
			if (request.userPackages.Length > 1 || request.userPackages[0].packageCount > 1)
			{
				
				// Reached when there are several packages or the single package has packageCount
				// above 1; single-piece requests take the fakeRatedRate branch below.
				if (this.rater.isList())
					tableRate.rateType = "PAYOR LIST PACKAGE";
				else
					tableRate.rateType = "PAYOR ACCOUNT PACKAGE";
				
				ExpressRate perPackageRate;
				// A null bundle rate leaves tableRate as the only rate in the response.
				perPackageRate = this.rater.getBundleRate(tableRate, capReason, dw);
				if (perPackageRate != null)
				{
					
					if (!com.priravik.rate.service.VersionController.isEnabled("express.offline.ratescaleWeightUOM"))
					{
						perPackageRate.convertWeightsToInputUOM();
					}
					
					// The cast requires the bundle rate's packageRates to be an
					// InternalPackageRate array.
					totalThingsUp(this.rater, perPackageRate, (InternalPackageRate[]) perPackageRate.packageRates);
					
					
					
					if (com.priravik.rate.util.RequestUtil.isExpressDomestic(request))
					{
						
						// The cheaper rate goes first and so becomes actualRate. For example,
						// bundle 9000 against table 10000 puts the bundle first; on a tie the
						// table rate stays first.
						if (perPackageRate.totalNetCharge < tableRate.totalNetCharge)
						{
							
							finalRateResponse = totalThingsUp(new com.priravik.rate.service.@internal.Rate[]{perPackageRate, tableRate});
							// With the feature on, a one-package SHIPMENT summary of the bundle
							// rate is appended after both rates.
							if (com.priravik.rate.service.VersionController.isEnabled("express.offline.fake.shipment.rate"))
							{
								com.priravik.rate.service.@internal.Rate[] rateList = finalRateResponse.rateList;
								
								com.priravik.rate.service.@internal.Rate[] extendedRateList = new com.priravik.rate.service.@internal.Rate[rateList.Length + 1];
								java.lang.System.arraycopy(rateList, 0, extendedRateList, 0, rateList.Length);
								extendedRateList[rateList.Length] = summarizePerPackageRate(perPackageRate);
								finalRateResponse.rateList = extendedRateList;
							}
						}
						else
						{
							finalRateResponse = totalThingsUp(new com.priravik.rate.service.@internal.Rate[]{tableRate, perPackageRate});
							if (com.priravik.rate.service.VersionController.isEnabled("express.offline.fake.shipment.rate"))
							{
								com.priravik.rate.service.@internal.Rate[] rateList = finalRateResponse.rateList;
								
								com.priravik.rate.service.@internal.Rate[] extendedRateList = new com.priravik.rate.service.@internal.Rate[rateList.Length + 1];
								java.lang.System.arraycopy(rateList, 0, extendedRateList, 0, rateList.Length);
								extendedRateList[rateList.Length] = summarizePerPackageRate(perPackageRate);
								finalRateResponse.rateList = extendedRateList;
							}
						}
					}
					else
					{
						// Outside express domestic only the bundle rate is returned, and tableRate
						// is left out of the response.
						finalRateResponse = fakeRatedRate(this.rater, perPackageRate);
					}
				}
				else
				{
					// With no bundle rate the optional SHIPMENT summary is built from tableRate
					// instead.
					finalRateResponse = totalThingsUp(new com.priravik.rate.service.@internal.Rate[]{tableRate});
					// if this is a domestic express rate request and express.offline.fake.shipment.rate feature is enabled
					// Then we show the shipment/payor list rate. Customized rate services are excluded from this part.
					if (com.priravik.rate.util.RequestUtil.isExpressDomestic(request) && com.priravik.rate.service.VersionController.isEnabled("express.offline.fake.shipment.rate"))
					{
						com.priravik.rate.service.@internal.Rate[] rateList = finalRateResponse.rateList;
						
						com.priravik.rate.service.@internal.Rate[] extendedRateList = new com.priravik.rate.service.@internal.Rate[rateList.Length + 1];
						java.lang.System.arraycopy(rateList, 0, extendedRateList, 0, rateList.Length);
						extendedRateList[rateList.Length] = summarizePerPackageRate(tableRate);
						finalRateResponse.rateList = extendedRateList;
					}
				}
			}
			else
			{
				finalRateResponse = fakeRatedRate(this.rater, tableRate);
			}
			
			return finalRateResponse;
		}
		
		/// <summary>
		/// Returns a copy of bestRate labelled SHIPMENT. A single package is kept as it is;
		/// otherwise all packages merge into one, with base charges and rebates summed, discounts
		/// merged by type and surcharges by code. Weights and totals come from the rate-level
		/// fields, and id, rateMethod and weightMethod come from the first package. For example,
		/// two packages each carrying surcharge code X at 150 give one X at 300.
		/// </summary>
		private com.priravik.rate.service.@internal.Rate summarizePerPackageRate(com.priravik.rate.service.@internal.Rate bestRate)
		{
			
			com.priravik.rate.service.@internal.Rate newRateList;
			newRateList = new com.priravik.rate.service.@internal.Rate(bestRate);
			if (bestRate.packageRates.Length == 1)
			{
				newRateList.rateType = "SHIPMENT";
				return newRateList;
			}
			
			com.priravik.rate.service.@internal.PackageRate newPackageRate;
			newPackageRate = new com.priravik.rate.service.@internal.PackageRate();
			// base Charges and discounts, rebates...
			long baseCharge = 0;
			long rebate = 0;
			java.util.Hashtable discountTypes = new java.util.Hashtable();
			java.util.Hashtable surTypes = new java.util.Hashtable();
			for (int n = 0; n < bestRate.packageRates.Length; n++)
			{
				
				com.priravik.rate.service.@internal.PackageRate packageRate = bestRate.packageRates[n];
				
				// sum the baseCharge
				baseCharge = baseCharge + packageRate.baseCharge;
				
				// sum rebate...
				rebate = rebate + packageRate.rebate;
				
				// iterate thru the discount to see if the type already exist in our hashtable, if
				// so just sum it up.  Else add the new type to the hash map.
				for (int y = 0; y < packageRate.discounts.Length; y++)
				{
					com.priravik.rate.service.@internal.Discount packageDiscount = packageRate.discounts[y];
					com.priravik.rate.service.@internal.Discount hashDisc;
					// The first occurrence of a type is stored as a new Discount built from it;
					// later occurrences add their amount into that stored entry.
					hashDisc = (com.priravik.rate.service.@internal.Discount) discountTypes.get(packageDiscount.type);
					if (hashDisc == null)
						hashDisc = new com.priravik.rate.service.@internal.Discount(packageDiscount);
					else
						hashDisc.amount = hashDisc.amount + packageDiscount.amount;
					discountTypes.put(packageDiscount.type, hashDisc);
				}
				
				// iterate thru the surCharges...
				for (int k = 0; k < packageRate.surcharges.Length; k++)
				{
					System.Object x = packageRate.surcharges[k];
					// DAS and plain surcharges share one table keyed by code and are merged the
					// same way, keeping their own class.
					if (java.lang.Class.FromType(typeof(com.priravik.rate.service.@internal.DasSurcharge)).isInstance(x))
					{
						com.priravik.rate.service.@internal.DasSurcharge dasSurcharge = (com.priravik.rate.service.@internal.DasSurcharge) x;
						com.priravik.rate.service.@internal.DasSurcharge hashDas = (com.priravik.rate.service.@internal.DasSurcharge) surTypes.get(dasSurcharge.code);
						if (hashDas == null)
							hashDas = new com.priravik.rate.service.@internal.DasSurcharge(dasSurcharge);
						else
							hashDas.amount = hashDas.amount + dasSurcharge.amount;
						surTypes.put(dasSurcharge.code, hashDas);
					}
					else
					{
						com.priravik.rate.service.@internal.Surcharge plainSurcharge = (com.priravik.rate.service.@internal.Surcharge) x;
						com.priravik.rate.service.@internal.Surcharge hashSurcharge = (com.priravik.rate.service.@internal.Surcharge) surTypes.get(plainSurcharge.code);
						if (hashSurcharge == null)
							hashSurcharge = new com.priravik.rate.service.@internal.Surcharge(plainSurcharge);
						else
							hashSurcharge.amount = hashSurcharge.amount + plainSurcharge.amount;
						surTypes.put(plainSurcharge.code, hashSurcharge);
					}
				}
			}
			
			// now start copying the data over...
			newPackageRate.baseCharge = baseCharge;
			newPackageRate.billingWeight = bestRate.totalBillingWeight;
			newPackageRate.dimWeight = bestRate.totalDimWeight;
			// The merged discounts, and the surcharges below, come out in Hashtable iteration
			// order, not in input order.
			newPackageRate.discounts = new com.priravik.rate.service.@internal.Discount[discountTypes.size()];
			int count = 0;
			java.util.Iterator iter = discountTypes.values().iterator();
			while (iter.hasNext())
			{
				newPackageRate.discounts[count] = (com.priravik.rate.service.@internal.Discount) iter.next();
				count++;
			}
			
			newPackageRate.id = bestRate.packageRates[0].id;
			// The merged package carries no minimum charge, and rebates is emptied while the
			// summed rebate amount is kept.
			newPackageRate.minChargeCode = "";
			newPackageRate.minimumCharge = 0;
			
			newPackageRate.netCharge = bestRate.totalNetCharge;
			newPackageRate.netFreight = bestRate.totalNetFreight;
			newPackageRate.overSizeWeight = new com.priravik.rate.service.@internal.Weight();
			newPackageRate.rateMethod = bestRate.packageRates[0].rateMethod;
			newPackageRate.rebate = rebate;
			newPackageRate.rebates = new com.priravik.rate.service.@internal.Discount[0];
			newPackageRate.surcharges = new com.priravik.rate.service.@internal.Surcharge[surTypes.size()];
			
			count = 0;
			iter = surTypes.values().iterator();
			while (iter.hasNext())
			{
				newPackageRate.surcharges[count] = (com.priravik.rate.service.@internal.Surcharge) iter.next();
				count++;
			}
			
			newPackageRate.totalFreightDiscount = bestRate.totalFreightDiscount;
			newPackageRate.weightMethod = bestRate.packageRates[0].weightMethod;

			newRateList.packageRates = new com.priravik.rate.service.@internal.PackageRate[]{newPackageRate};
			newRateList.rateType = "SHIPMENT";
			return newRateList;
		}
		
		/// <summary>
		/// Labels a single rate PAYOR LIST or PAYOR ACCOUNT by rater type and wraps it as a
		/// one-rate response.
		/// </summary>
		private com.priravik.rate.service.@internal.RateResponse fakeRatedRate(ExpressRater rater, ExpressRate rate)
		{
			if (rater.isList())
				rate.rateType = "PAYOR LIST";
			else
				rate.rateType = "PAYOR ACCOUNT";
			
			com.priravik.rate.service.@internal.RateResponse response = this.totalThingsUp(new com.priravik.rate.service.@internal.Rate[]{rate});
			return response;
		}
		
		/// <summary>
		/// Tells the converter the table currency; only when it reports isNCU are package charges,
		/// discounts and surcharges converted in place and the rate relabelled with the rated
		/// currency. Rate-level totals are left alone because totalThingsUp recomputes them
		/// afterwards.
		/// </summary>
		private void doCCUConversion(ExpressRate rate)
		{
			rate.ccu.setTableCurrency(rate.currencyCode);
			if (rate.ccu.isNCU())
			{
				rate.ccu.setRatedCurrency("EUR");
				rate.currencyCode = rate.ccu.getRatedCurrency();
				rate.currencyExchangeRate = rate.ccu.getCurrencyExchange();
				com.priravik.rate.service.@internal.PackageRate[] packageRates = rate.packageRates;
				
				for (int i = 0; i < packageRates.Length; i++)
				{
					packageRates[i].baseCharge = rate.ccu.getRatedValue(packageRates[i].baseCharge);
					packageRates[i].minimumCharge = rate.ccu.getRatedValue(packageRates[i].minimumCharge);
					packageRates[i].netCharge = rate.ccu.getRatedValue(packageRates[i].netCharge);
					packageRates[i].netFreight = rate.ccu.getRatedValue(packageRates[i].netFreight);
					packageRates[i].totalFreightDiscount = rate.ccu.getRatedValue(packageRates[i].totalFreightDiscount);
					
					com.priravik.rate.service.@internal.Discount[] discounts = packageRates[i].discounts;
					com.priravik.rate.service.@internal.Surcharge[] surcharges = packageRates[i].surcharges;
					
					for (int j = 0; j < discounts.Length; j++)
					{
						discounts[j].amount = rate.ccu.getRatedValue(discounts[j].amount);
                        discounts[j].currencyCode = rate.ccu.getRatedCurrency();
					}
					
					for (int k = 0; k < surcharges.Length; k++)
						surcharges[k].amount = rate.ccu.getRatedValue(surcharges[k].amount);
				}
			}
		}
		
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void totalThingsUp(ExpressRater rater, ExpressRate rate, InternalPackageRate[] packageRates)
		{
			
			// Reset so the exchange rate stays 0 unless doCCUConversion actually converts.
			rate.currencyExchangeRate = 0;
			doCCUConversion(rate);
			
			rate.currencyCode = rate.currencyCode;
			
			rate.errorCode = 0;
			rate.packageRates = packageRates;
			rate.pricingCode = "";
			rate.shipmentSurcharges = new com.priravik.rate.service.@internal.Surcharge[0];
			rate.totalBillingWeight = new com.priravik.rate.service.@internal.Weight();
			rate.totalDimWeight = new com.priravik.rate.service.@internal.Weight();
			rate.totalFreightDiscount = 0;
			rate.totalNetFreight = 0;
			// Both weight units come from the first package, so the summed amounts assume every
			// package uses the same units.
			rate.totalBillingWeight.unitOfMeasure = packageRates[0].billingWeight.unitOfMeasure;
			rate.totalDimWeight.unitOfMeasure = packageRates[0].dimWeight.unitOfMeasure;
			
			rate.totalNetFreight = 0;
			
			
			rate.totalSurcharges = 0;
			for (int i = 0; i < packageRates.Length; i++)
			{
				// Weight
				rate.totalBillingWeight.amount = rate.totalBillingWeight.amount + packageRates[i].billingWeight.amount;
				rate.totalDimWeight.amount = rate.totalDimWeight.amount + packageRates[i].dimWeight.amount;
				
				// totFreightDisc
				rate.totalFreightDiscount = rate.totalFreightDiscount + packageRates[i].totalFreightDiscount;
				
				// net Freight
				rate.totalNetFreight = rate.totalNetFreight + packageRates[i].netFreight;
				
				// set the net charge of the package rate to the net freight
				packageRates[i].netCharge = packageRates[i].netFreight;
				
				
				
				com.priravik.rate.service.@internal.Surcharge[] surcharges = packageRates[i].surcharges;
				// Surcharges
				if (surcharges != null)
				{
					for (int j = 0; j < surcharges.Length; j++)
					{
						System.Object surcharge = surcharges[j];
						long surchargeAmount = 0;
						if (java.lang.Class.FromType(typeof(com.priravik.rate.service.@internal.DasSurcharge)).isInstance(surcharge))
						{
							surchargeAmount = ((com.priravik.rate.service.@internal.DasSurcharge) surcharge).amount;
						}
						else
						{
							surchargeAmount = ((com.priravik.rate.service.@internal.Surcharge) surcharge).amount;
						}
						rate.totalSurcharges = rate.totalSurcharges + surchargeAmount;
						packageRates[i].netCharge = packageRates[i].netCharge + surchargeAmount;
					}
				}
			}
			// The total freight discount is summed but not subtracted here. For example, net
			// freight 10000 and surcharges 1500 give a total net charge of 11500.
			rate.totalNetCharge = rate.totalNetFreight + rate.totalSurcharges;
		}
		
		/// <summary>
		/// The first rate becomes actualRate and its rateType the indicator, so callers control the
		/// preferred rate by array order.
		/// </summary>
		private com.priravik.rate.service.@internal.RateResponse totalThingsUp(com.priravik.rate.service.@internal.Rate[] rateList)
		{
			com.priravik.rate.service.@internal.RateResponse finalRateResponse = new com.priravik.rate.service.@internal.RateResponse();
			
			finalRateResponse.actualRate = rateList[0];
			finalRateResponse.actualRateIndicator = rateList[0].rateType;
			finalRateResponse.declaredValueRateType = "";
			finalRateResponse.rateList = rateList;
			return finalRateResponse;
		}
		
		
		
		public ExpressEngine()
		{
			util = null;
			er = null;
			// The engine starts with no utility or rater; internalGetRate assigns both before use.
			transType = 'D';
			internalServiceType = 0;
			rater = null;
			customer = null;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		#region Nested type: PackageRateComparator
		
		/// <summary>
		/// Orders package rates by internalId, which is their index in the original request.
		/// </summary>
		[JavaInterfaces("1;java/util/Comparator;")]
		[JavaFlags(32), InnerAttribute()]
		public class PackageRateComparator : java.util.Comparator
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ExpressEngine engine;
			
			/// <summary>
			/// Subtracting is safe because internalId values are array indices from 0 upward. For
			/// example, 2 - 5 = -3 puts the first argument before the second.
			/// </summary>
			public virtual int compare(System.Object arg0, System.Object arg1)
			{
				
				InternalPackageRate pr1 = (InternalPackageRate) arg0;
				InternalPackageRate pr2 = (InternalPackageRate) arg1;
				return pr1.internalId - pr2.internalId;
			}
			
			public PackageRateComparator(ExpressEngine localInstance)
			{
				this.engine = localInstance;
				if (localInstance == null)
				{
					ObjectImpl.getClass(localInstance);
				}
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		#endregion
	}
}
