/*
 * Walks a rate response in place and replaces null strings with empty strings, null arrays with
 * empty arrays, and null objects or elements with new instances. scrubRateResponse descends into
 * the rates and scrubRate into package rates, surcharges and weights. scrubPackageRate descends
 * into surcharges, discounts, rebates and weights. Each method returns at once on a null argument.
 */
namespace com.priravik.rate.util
{
	public class RateResponseScrubber
	{
		
		/// <summary>
		/// Null entries in the rate list are replaced before scrubRate runs, so each slot ends up
		/// holding a scrubbed Rate. The actual rate gets the same pass after the list.
		/// </summary>
		public static void scrubRateResponse( RateResponse o)
		{
			if (o == null)
				return ;
			if (o.getService() == null)
				o.setService("");
			if (o.getPackagingType() == null)
				o.setPackagingType("");
			if (o.getDeclaredValueRateType() == null)
				o.setDeclaredValueRateType("");
			if (o.getRateList() == null)
				o.setRateList(new Rate[0]);
			else
				for (int  i = 0; i < o.getRateList().Length; i++)
				{
					// Filling the slot in place keeps the array's length and positions, so a null
					// at index 2 becomes an empty Rate at index 2.
					if (o.getRateList()[i] == null)
						o.getRateList()[i] = new Rate();
					scrubRate(o.getRateList()[i]);
				}
			if (o.getActualRateIndicator() == null)
				o.setActualRateIndicator("");
			if (o.getActualRate() == null)
				o.setActualRate(new Rate());
			scrubRate(o.getActualRate());
			// The message array keeps its length; only its null entries become empty strings.
			if (o.getMessages() == null)
				o.setMessages(new string[0]);
			else
				for (int  i = 0; i < o.getMessages().Length; i++)
					if (o.getMessages()[i] == null)
						o.getMessages()[i] = ("");
			return ;
		}
		
		/// <summary>
		/// Each weight is scrubbed right after a null is replaced, so newly created Weight objects
		/// also get an empty unit of measure.
		/// </summary>
		public static void scrubRate( Rate o)
		{
			if (o == null)
				return ;
			if (o.getRateType() == null)
				o.setRateType("");
			if (o.getCurrencyCode() == null)
				o.setCurrencyCode("");
			if (o.getPackageRates() == null)
				o.setPackageRates(new PackageRate[0]);
			else
				for (int  i = 0; i < o.getPackageRates().Length; i++)
				{
					if (o.getPackageRates()[i] == null)
						o.getPackageRates()[i] = new PackageRate();
					scrubPackageRate(o.getPackageRates()[i]);
				}
			if (o.getDimDivisorType() == null)
				o.setDimDivisorType("");
			if (o.getBonusWeightIndicator() == null)
				o.setBonusWeightIndicator("");
			if (o.getRateScale() == null)
				o.setRateScale("");
			if (o.getRateZone() == null)
				o.setRateZone("");
			if (o.getShipmentSurcharges() == null)
				o.setShipmentSurcharges(new Surcharge[0]);
			else
				for (int  i = 0; i < o.getShipmentSurcharges().Length; i++)
				{
					if (o.getShipmentSurcharges()[i] == null)
						o.getShipmentSurcharges()[i] = new Surcharge();
					scrubSurcharge(o.getShipmentSurcharges()[i]);
				}
			if (o.getTotalBillingWeight() == null)
				o.setTotalBillingWeight(new Weight());
			scrubWeight(o.getTotalBillingWeight());
			if (o.getTotalDimWeight() == null)
				o.setTotalDimWeight(new Weight());
			scrubWeight(o.getTotalDimWeight());
			if (o.getPricingCode() == null)
				o.setPricingCode("");
			if (o.getActualBillingWeight() == null)
				o.setActualBillingWeight(new Weight());
			scrubWeight(o.getActualBillingWeight());
			return ;
		}
		
		/// <summary>
		/// Discounts and rebates both use scrubDiscount, and each array gets the same
		/// replace-then-scrub pass as the rate list.
		/// </summary>
		public static void scrubPackageRate( PackageRate o)
		{
			if (o == null)
				return ;
			if (o.getId() == null)
				o.setId("");
			if (o.getSurcharges() == null)
				o.setSurcharges(new Surcharge[0]);
			else
				for (int  i = 0; i < o.getSurcharges().Length; i++)
				{
					if (o.getSurcharges()[i] == null)
						o.getSurcharges()[i] = new Surcharge();
					scrubSurcharge(o.getSurcharges()[i]);
				}
			if (o.getDiscounts() == null)
				o.setDiscounts(new Discount[0]);
			else
				for (int  i = 0; i < o.getDiscounts().Length; i++)
				{
					if (o.getDiscounts()[i] == null)
						o.getDiscounts()[i] = new Discount();
					scrubDiscount(o.getDiscounts()[i]);
				}
			if (o.getBillingWeight() == null)
				o.setBillingWeight(new Weight());
			scrubWeight(o.getBillingWeight());
			if (o.getMinChargeCode() == null)
				o.setMinChargeCode("");
			if (o.getWeightMethod() == null)
				o.setWeightMethod("");
			if (o.getDimWeight() == null)
				o.setDimWeight(new Weight());
			scrubWeight(o.getDimWeight());
			if (o.getRebates() == null)
				o.setRebates(new Discount[0]);
			else
				for (int  i = 0; i < o.getRebates().Length; i++)
				{
					if (o.getRebates()[i] == null)
						o.getRebates()[i] = new Discount();
					scrubDiscount(o.getRebates()[i]);
				}
			if (o.getOverSizeWeight() == null)
				o.setOverSizeWeight(new Weight());
			scrubWeight(o.getOverSizeWeight());
			return ;
		}
		
		/// <summary>
		/// The leaf scrubbers check only their string fields and ignore a null argument.
		/// </summary>
		public static void scrubSurcharge( Surcharge o)
		{
			if (o == null)
				return ;
			if (o.getDescription() == null)
				o.setDescription("");
			if (o.getCode() == null)
				o.setCode("");
			return ;
		}
		
		public static void scrubWeight( Weight o)
		{
			if (o == null)
				return ;
			if (o.getUnitOfMeasure() == null)
				o.setUnitOfMeasure("");
			return ;
		}
		
		public static void scrubDiscount( Discount o)
		{
			if (o == null)
				return ;
			if (o.getType() == null)
				o.setType("");
			if (o.getCurrencyCode() == null)
				o.setCurrencyCode("");
			return ;
		}
		
		public RateResponseScrubber()
		{
		}
	}
}
