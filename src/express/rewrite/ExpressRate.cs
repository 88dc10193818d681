/*
 * Abstract base for express rate calculations built on Rate. The main constructor fills shared
 * state from the request: an internal service code, the transaction type, USD currency, a list
 * flag, an oversize minimum weight from the customer and a currency converter. The copy
 * constructor carries these into a new instance. convertWeightsToInputUOM compares one package's
 * weight unit with the unit of the subclass's rate scale. When the two differ, it rewrites the
 * weights on every package rate.
 */
using System;

using com.priravik.rate;
using com.priravik.rate.util;

namespace com.priravik.rate.express.rewrite
{
	using Customer = com.priravik.rate.express.Entities.Customer;
	using ServiceConversionTable = com.priravik.rate.express.Entities.ServiceConversionTable;
	using Rate = com.priravik.rate.service.@internal.Rate;
	using RateRequest = com.priravik.rate.service.@internal.RateRequest;
	using UserPackage = com.priravik.rate.service.@internal.UserPackage;
	using PackageRate = com.priravik.rate.service.@internal.PackageRate;
	using Weight = com.priravik.rate.service.@internal.Weight;
	using Conversions = com.priravik.rate.util.Conversions;
	
	public abstract class ExpressRate:Rate
	{
		public int internalServiceCode;
		
		public long minimumWeight;
		
		public char productFlag;
		
		public bool isList;
		
		public Weight overSizeMinimumWeight;
		
		public char transType;
		
		public RateRequest request;
		
		public System.String weightCode = "LBS";
		
		public CurrencyConverterUtil ccu;
		
		/// <exception cref="RatingException ">RatingException</exception>
		public abstract char getRatescaleUOM();

		/// <exception cref="RatingException">RatingException</exception>
		protected internal ExpressRate(RateRequest request, Util util, char transType, Customer cust)
		{
			rateScale = null;
			rateType = null;
			rateZone = null;
			this.request = request;
			// Only an all-numeric service is mapped through ServiceConversionTable with the
			// transaction type; otherwise internalServiceCode keeps its default of 0.
			if (Text.isAllNumeric(request.service))
				internalServiceCode = ServiceConversionTable.getInternalServiceType(transType, Text.parseInt(request.service)); // request contains the external service type
			this.transType = transType;
			currencyCode = "" + 'U' + 'S' + 'D';
			
			// calculate human/no-human/list bols specified by manifest.
			isList = request.shipperAccountNumber.Equals("" + '9' + '9' + '9' + '9' + '9' + '9' + '9' + '9' + '9');
			
			// The unit is always LBS; the amount is set from the customer only when one is given,
			// else it stays as constructed.
			overSizeMinimumWeight = new Weight();
			if (cust != null)
				overSizeMinimumWeight.amount = cust.getOversizeMinimumWeight();
			overSizeMinimumWeight.unitOfMeasure = "" + 'L' + 'B' + 'S';
			
			ccu = new CurrencyConverterUtil();
		}
		
		/// <exception cref="RatingException ">RatingException</exception>
		protected internal ExpressRate(ExpressRate o) : base(o)
		{
			// weightCode is not copied here, so the new instance holds its initializer value LBS.
			rateScale = o.rateScale;
			rateType = o.rateType;
			rateZone = o.rateZone;
			request = o.request;
			internalServiceCode = o.internalServiceCode;
			minimumWeight = o.minimumWeight;
			productFlag = o.productFlag;
			isList = o.isList;
			overSizeMinimumWeight = o.overSizeMinimumWeight;
			transType = o.transType;
			ccu = o.ccu;
		}
		
		/* 
		* Description: Wrapper method to invoke conversion
		*/
		public virtual void  convertWeightsToInputUOM()
		{
			System.String rsUOM = "";
			char ratescaleUOM;
            try
            {
                // If the subclass cannot supply its rate-scale unit, the method returns and the
                // weights are left unchanged.
                ratescaleUOM = this.getRatescaleUOM();
            }
            catch (RatingException e)
            {
                return;
            }
			
			
			// Any unit character other than 'l' or 'L' is treated as KGS.
			if (ratescaleUOM == 'l' || ratescaleUOM == 'L')
				rsUOM = "" + 'L' + 'B' + 'S';
			else
				rsUOM = "" + 'K' + 'G' + 'S'; // (ratescaleUOM=="K")
			
			// Set up custom weight conversion values.
			UserPackage pkg = null;
			// The unit decision uses a single package: the shipment summary for summary requests,
			// else the first user package; with neither, nothing is converted.
			if (this.request.isSummary())
				pkg = this.request.shipmentSummary;
			else
			{
				if (this.request.userPackages != null && this.request.userPackages.Length > 0)
					pkg = this.request.userPackages[0];
			}
			if (pkg == null)
				return ;
			// Get weight.
			long weight = 0;
			if (pkg.weight != null)
				weight = pkg.weight.amount;
			
			// Convert weights to the proper unit of measure.
			for (int pkgCtr = 0; pkgCtr < packageRates.Length; pkgCtr++)
			{
				PackageRate pkgr = packageRates[pkgCtr];
				
				// The conversion is decided from that one package's unit, so every package rate in
				// the loop is treated alike.
				if (!pkg.weight.unitOfMeasure.Equals(rsUOM))
				{
					if (!rsUOM.Equals("LBS"))
					{
						// Amounts are held in hundredths: a billing amount of 1250 is passed as
						// 12.5, alongside the package weight scaled the same way, and the result
						// is wrapped in a new Weight.
						pkgr.billingWeight = new Weight(Conversions.kgToLbsWeightRound((System.Double) pkgr.billingWeight.amount / (double) 100, (System.Double) weight / (double) 100));
						pkgr.dimWeight = new Weight(Conversions.kgToLbsWeightRound((System.Double) pkgr.dimWeight.amount / (double) 100, (System.Double) weight / (double) 100));
						pkgr.overSizeWeight = new Weight(Conversions.kgToLbsWeightRound((System.Double) pkgr.overSizeWeight.amount / (double) 100, (System.Double) weight / (double) 100));
                        pkgr.manualBilledWeight = new Weight(Conversions.kgToLbsWeightRound((double)pkgr.manualBilledWeight.amount / (double)100, (double)weight / (double)100));
                        if (pkgr.extraWeight != null)
                        pkgr.extraWeight = new Weight(Conversions.kgToLbsWeightRound((System.Double)pkgr.extraWeight.amount / (double)100, (System.Double)weight / (double)100));
					}
					else
					{
						// With an LBS rate scale the same weights go through lbsToKgWeightRound
						// instead; extraWeight is converted only when present.
						pkgr.billingWeight = new Weight(Conversions.lbsToKgWeightRound((System.Double) pkgr.billingWeight.amount / (double) 100, (System.Double) weight / (double) 100));
						pkgr.dimWeight = new Weight(Conversions.lbsToKgWeightRound((System.Double) pkgr.dimWeight.amount / (double) 100, (System.Double) weight / (double) 100));
						pkgr.overSizeWeight = new Weight(Conversions.lbsToKgWeightRound((System.Double) pkgr.overSizeWeight.amount / (double) 100, (System.Double) weight / (double) 100));
                        pkgr.manualBilledWeight = new Weight(Conversions.lbsToKgWeightRound((double)pkgr.manualBilledWeight.amount / (double)100, (double)weight / (double)100));
                        if (pkgr.extraWeight != null)
                        pkgr.extraWeight = new Weight(Conversions.lbsToKgWeightRound((System.Double)pkgr.extraWeight.amount / (double)100, (System.Double)weight / (double)100));
					}
				}
			}
		} //-- convertWeightsToInputUOM()
	}
}
