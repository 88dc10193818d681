using System;


using com.priravik.rate.util;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express
{
	/// <summary> The InternalPackageRate class calculates the billing weight of an
	/// Express package from the user-supplied weight, the dimensional weight and
	/// the rate scale currently in use.
	/// </summary>
	public class InternalPackageRate
	{
		/// <summary> The resulting actual billing weight based upon the user's
		/// un-calculated actual weight and the rate scale. initially the same as
		/// actualWeight, but can be overridden by calling 'calcBilledWeight'.
		/// </summary>
		public long billingWeight;
		
		/// <summary> The resulting billing weight unit of measure. initially the same as
		/// actualWeight's UOM, but can be overridden by calling 'calcBilledWeight'.
		/// </summary>
		public string billingWeightUom;
		
		/// <summary> The billing weight that is displayed on the printed rate statement.
		/// initially the same as actualWeight, but can be overridden by calling
		/// 'calcBilledWeight'.
		/// </summary>
		public long displayedBillingWeight;
		
		/// <summary> The UOM for the displayed billing weight.
		/// If Bill Weight a Rate was requested, can be different than billingWeightUom.
		/// </summary>
		public string displayedBillingWeightUom;
		
		/// <summary> The resulting dimensional weight as determined from the user-supplied
		/// dimensions and the rate scale.
		/// </summary>
		public long dimWeight;
		
		/// <summary> The UOM for the resulting dimensional weight.
		/// </summary>
		public string dimWeightUom;
		
		/// <summary> The dimensional weight that will be displayed on the printed rate statement.
		/// </summary>
		public long displayedDimWeight;
		/// <summary>
		/// UOM for displayedDimWeight; read nowhere in this class.
		/// </summary>
		public string displayedDimUom;
		
		/// <summary> The declared value converted to a weight, if a declared value was supplied.
		/// Express does not support declared value.
		/// </summary>
		public long decValWeight;
		
		/// <summary> The dimensional weight class as calculated by the customer's table entry and the package dimensions.
		/// This class is used to calculate both displayedDimWeight and dimWeight.
		/// </summary>
		public Weight realDimWeight;
		
		/// <summary> 
		/// Method used for weighing.  A, Actual (we charged the package what it
		/// weighed); D, dimensional (we charged the package because its dimensions
		/// were greater than its actual weight); DA, dimensional was charged but we
		/// use the actual weight (The D is a silent charge), EA, Express actual rate
		/// was charged but we use dimensional weight to calculate talks rates; ED,
		/// Express dimensional was charged but we use actual weight to calculate talks rates.
		/// </summary>
		public string weightMethod = "";
		
		/// <summary> The raw user-supplied dimensions and weights</summary>
		private RateRequest request;
		/// <summary>
		/// Supplies the minimum IPF weight and the special flags read in checkIpfsMinWeight.
		/// </summary>
		private Customer customerTable;
		
		/// <summary> The rate scale currently in use.</summary>
		private InternationalRateScale rateScale;
		
		/// <summary> The user-supplied weight converted to the correct unit of measure.</summary>
		private Weight actualBillingWeight;


/// <summary>
/// Multiplies kilograms into pounds, used when a kilogram IPF minimum must be compared with a pound
/// billing weight.
/// </summary>
public const double KGTOLB_FACTOR = 2.2046;

/// <summary>
/// Multiplies pounds into kilograms; the result is then scaled to tenths of a kilogram.
/// </summary>
public const double LBTOKG_FACTOR = 0.4536;

/// <summary>
/// Pounds per kilogram scaled by 100000, so tenths of a kilogram times this factor give
/// ten-thousandths of a pound as a long.
/// </summary>
public const long DCV_LBS_PER_KG = 220462L;

/// <summary>
/// Pounds per kilogram scaled by 100, used for integer conversion between kilogram tenths and pound
/// hundredths.
/// </summary>
public const long LBS_PER_KG = 220L;
		
		/// <summary> This class constructor requires the request data, customer
		/// table entry and rate scale currently in use.
		/// 
		/// </summary>
		/// <param name="request">The raw package dimensions and weights the user supplied.
		/// </param>
		/// <param name="customerTable">The customer table associated with the requesting account number.
		/// </param>
		/// <param name="rateScale">The rate scale currently in use.
		/// 
		/// </param>
		public InternalPackageRate(RateRequest request, Customer customerTable, InternationalRateScale rateScale)
		{
			this.request = request;
			this.customerTable = customerTable;
			this.rateScale = rateScale;
		}
		//  Calculates the actual billing weight in the rate scale's unit of measure
		private void calcActualBillingWeight(UserPackage up, char rateScaleUOM)
		{
			// Only the first letter of the unit is compared, so "LBS" and "KGS" reduce to 'L' and
			// 'K' to match the rate table weight code.
			char uom = up.getWeight().getUnitOfMeasure()[0];

			// start with an exact copy of the user package weight
			actualBillingWeight = new Weight(up.getWeight().getAmount(), up.getWeight().getUnitOfMeasure());

			// convert the user weight to the correct UOM (metric or non-metric) for the rate scale
			if (uom != rateScaleUOM)
			{
				// The rate scale code is either 'L' or anything else, which is treated as
				// kilograms.
				if (rateScaleUOM == 'L')
				{
					actualBillingWeight = actualBillingWeight.toLB('e');	// kg->lb
				}
				else
				{
					actualBillingWeight = actualBillingWeight.toKG('e');	// lb->kg
				}
			}
			
			// Round the weight according to the Express rounding rules.
			if (actualBillingWeight.isLBS() == true)
			{
			    // Express rounding returns a new Weight, replacing the converted copy.
			    actualBillingWeight = ExpressRounding.lbRoundingExpress(actualBillingWeight.getAmount());
			}
			else
			{
			    // for KGS weight is rounded up to nearest 10th's (must be divided by 10).
		        actualBillingWeight = ExpressRounding.kgRoundingExpress(actualBillingWeight.getAmount());
			    // kgRoundingExpress returns tenths, so dividing by 10 restores kilograms; for
			    // example 125 becomes 12.5.
			    actualBillingWeight = new Weight((actualBillingWeight.getAmount()/10), actualBillingWeight.getUnitOfMeasure());
			}
		}
		
		/// <summary> Called to calculate the 'billingWeight'. Provides the silent
		/// comparison between weight method used and dimWeight Method for display purposes to be used.
		/// </summary>
		/// <param name="up">The user-supplied package information as of the time of billingWeight request</param>
		/// <exception cref="RatingException">If an error occurs while calculating the billin weight.
		/// 
		/// </exception>
public virtual void  calcBilledWeight(UserPackage up)
		{
			
			InternationalRateScale iRateScale = rateScale;
			IntlRateTable rateTable = iRateScale.rateTable;
			
			// setup variables (in customer's weight unit of measure)
			billingWeight = 0;	
			billingWeightUom = up.getWeight().getUnitOfMeasure();
			// A zero or negative package count is stored back as 1 on the caller's package.
			if (up.getPackageCount() < 1)
			{
				up.setPackageCount(1);
			}
			
			
			// Kilogram weights are held as integer tenths, so 2.3 KGS becomes 23.
			if (String.Compare(billingWeightUom, "KGS") == 0)
			{
			    //convert to tenths
				billingWeight = (long) (up.getWeight().getAmount() * 10);
			}
			
			else
			{
			    billingWeight = (long) up.getWeight().getAmount();
			}
			
			// calculate the actual billing weight
			calcActualBillingWeight(up, rateTable.getWeightCode());
			
			// The displayed weight keeps the customer's own weight and UOM even when the charged
			// weight is switched to dimensional below.
			displayedBillingWeight = billingWeight;
			displayedBillingWeightUom = billingWeightUom;
			
			//Check if the realDimWeight is greater than actual weight, if so this is the weight we should sedn to compare with talks rates.
			if (realDimWeight.getAmount() > actualBillingWeight.getAmount())
			{
				if (realDimWeight.isLBS() == true)
				{
					billingWeight = (long) realDimWeight.getAmount();
				}
				else
				{
					billingWeight = (long) (realDimWeight.getAmount() * 10);
				}
				displayedBillingWeight = displayedDimWeight;
				// Only the dimensional path sets the method; the actual path leaves the previous
				// value.
				weightMethod = "ED";
				billingWeightUom = realDimWeight.getUnitOfMeasure();
			}
			else
			{
				if (actualBillingWeight.isLBS() == true)
				{
					billingWeight = (long) actualBillingWeight.getAmount();
				}
				else
				{
					billingWeight = (long) (actualBillingWeight.getAmount() * 10);
				}
				billingWeightUom = actualBillingWeight.getUnitOfMeasure();
			}
			
			// 86 = pak service, 7 = ipf service
			if (iRateScale.serviceType == 86 || iRateScale.serviceType == 7)
			{
				checkIpfsMinWeight(rateScale);
			}
			
			// 6.0.1.16 v4.0 - convert to billing weight UOM (lbs)
			if (rateTable.getWeightCode() == 'L')
			{
				// convert decValWeight to LBS (if sending to a talks rateTable) 
				if (String.Compare(billingWeightUom, "KGS") == 0)
				{
					// convert using decimal tenths
					decValWeight *= DCV_LBS_PER_KG;	// convert to 10,000ths
					// Kilogram tenths times 220 gives thousandths of a pound; for example 23
					// tenths (2.3 kg) becomes 5060.
					billingWeight *= LBS_PER_KG;
					decValWeight += 500000;          // round up to next whole number (add .500000)
					decValWeight /= 1000000;			// changes back to tenths
					decValWeight *= 10;			// convert it back to hundredths
					billingWeight /= 10;				// changes back to tenths
					billingWeight += 95;				// round up to next whole number (add .95)
					// Continuing the example, 5060/10 = 506, plus 95 gives 601, and 601/100 = 6
					// lb, which rounds 5.06 up to 6.
					billingWeight /= 100;				// changes back to whole number, rounding up
				}
				
				// 6.0.1.32 v4.0 - don't allow 0 lb weight in rating engine
				if (billingWeight == 0)
				{
					billingWeight = 1;
				}
				// convert back to hundredths
				billingWeight *= 10;
				
				billingWeightUom = "LBS";
			}
			else
			{
				// convert workingBilling to decimal tenths of a kilogram
				if (String.Compare(billingWeightUom, "LBS") == 0)
				{
					// Pounds times 10000 divided by 220 gives hundredths of a kilogram; for
					// example 10 lb becomes 454.
					billingWeight *= 10000;
					billingWeight /= LBS_PER_KG;    // 4.6.1.26
				}
				else 
					billingWeight *= 10;     // convert to decimal tenths
				
				// Adds half a unit before the WKGH rounding.
				billingWeight += 5;	// round up to next highest whole number (add .5)
				
				billingWeight = ExpressRounding.round(billingWeight, 2, "WKGH");
				billingWeightUom = "KGS";
			}
			
			// 6.0.1.35 need to give DCV for PriraVik Ground rate scales
			if (decValWeight == 0)
			{
				decValWeight = billingWeight;
			}
			
			return ;
		}
		
		/// <summary> Checks the minimum ipf weight that is set for the specified customer, and
		/// either increases the billingWeight if its lower, or ignores if the minimum
		/// is less than the requested weight
		/// </summary>
		/// <param name="rateScale"> The rate scale which has the Bus service type that states the method to be used.
		/// If the ServiceType is either 7 or 86 from the passed in rateScale then it will go ahead with the minimum.
		/// </param>
		private void  checkIpfsMinWeight(InternationalRateScale rateScale)
		{
			long weight = 0;
			long minWeight = 0;
			char ipfsWeightUOM = 'L';
			
			
			if (rateScale.serviceType == 7)
			{
				minWeight = customerTable.getMinimumIpfWeight();
				string specFlags = customerTable.getSpecialFlags();
				// The fifth special flag selects the UOM of the customer minimum; 'K' means
				// kilograms, and shorter flags default to pounds.
				if (specFlags.Length >= 5)
				{
					if (specFlags[4] != 'K')
						ipfsWeightUOM = 'L';
					else
						ipfsWeightUOM = 'K';
				}
			}
			
			if (String.Compare(billingWeightUom, "LBS") == 0)
			{
				// set pak service min wt, whether customer minimum or not
				if (rateScale.serviceType == 86)
				{
					// Fixed pak minimum in whole pounds, used whatever the customer minimum is.
					weight = 151;
				}
				else if (ipfsWeightUOM == 'L')
				{
					weight = minWeight;
				}
				else
				{
					// Adding 0.5 before the long cast rounds to the nearest pound; for example 10
					// kg becomes 22 lb.
					weight = (long) (minWeight * KGTOLB_FACTOR + 0.5);
				}
			}
			else
			{
				if (rateScale.serviceType == 86)
				{
					// Fixed pak minimum in kilogram tenths, since billingWeight is in tenths here.
					weight = 680;
				}
				else if (ipfsWeightUOM == 'K')
				{
					weight = minWeight * 10;
				}
				else
				{
					// Pounds are turned into kilograms, rounded, and then scaled to tenths; for
					// example 10 lb gives (4.536 + 0.5) * 10, which is 50.
					weight = (long) (((minWeight * LBTOKG_FACTOR) + 0.5) * 10);
				}
			}
			
			// The minimum applies per pallet, so a pallet count of 0 removes the minimum.
			weight *= request.getPalletCount();
			
			if (weight > billingWeight)
			{
				billingWeight = weight;
				//displayedBillingWeight needs to match in weight to billingWeight
				if (ipfsWeightUOM == 'K' && String.Compare(displayedBillingWeightUom, "KGS") == 0)
				{//min weight is in kg and billing weight is in kg
					// The kilogram minimum is in tenths, so it is divided by 10 to give whole
					// kilograms for display.
					displayedBillingWeight = weight / 10;
				}
				else
				{ //logic takes care of all other miss matched weights when checking min weight, customer needs to adjust these min weights
					displayedBillingWeight = weight;
				}
			}
			
			return ;
		}
		
		
		
		/// <summary> Retrieve the actual weight converted to the correct 'lb->kg' unit of measure.</summary>
		/// <returns> The Weight object representing the user weight + unit of measure.
		/// </returns>
		public virtual Weight getActualBillingWeight()
		{
			return actualBillingWeight;
		}
	}
}
