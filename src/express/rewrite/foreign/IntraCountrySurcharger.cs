using com.priravik.rate.express.Entities;
using com.priravik.rate.express.rewrite;
using com.priravik.rate.service;
using com.priravik.rate.util;

namespace com.priravik.rate.express.rewrite.foreign
{
	using com.priravik.rate.service.@internal;
	public abstract class IntraCountrySurcharger : ForeignSurcharger
	{
		public IntraCountryRate intraCountryRate;

		/// <exception cref="com.priravik.rate.RatingException"></exception>
		public IntraCountrySurcharger(ForeignRate rate, InternalPackageRate pr): base(rate, pr)
		{
			// This cast throws unless the rate passed in is an IntraCountryRate.
			intraCountryRate = (IntraCountryRate) rate;
		}

		public abstract void applyDCVSurcharge();

		/// <exception cref="com.priravik.rate.RatingException">
		/// This Method determines the Itemized SAT PKUP Charges that need to be applied and sets them to the packagerate
		/// The data for the cIatPkup Itemized Charge is not calculated in this method.
		/// </exception>
		public virtual void applySaturdayPickupSurcharge()
		{
			IntraCountryRateScale intraCountryRateScale = intraCountryRate.rateTable;
			// 10000 is the default waiver when offline waiver calculation is off, and the table
			// value replaces it when it is on. Drop-off forces the waiver to 0 in every case.
			int saturdayServiceWaiver = 10000;
			if (VersionController.isEnabled("express.offline.calculate.waivers"))
			{
				saturdayServiceWaiver = intraCountryRateScale.getSaturdayPickupWaiver();
			}
			if (intraCountryRate.dropOff)
			{
				saturdayServiceWaiver = 0;
			}
			applyUnitOrFlatSurcharge((int) pkgRate.billingWeight.amount, intraCountryRateScale.getSaturdayPickupUnitRate(), intraCountryRateScale.getSaturdayPickup(), saturdayServiceWaiver, "" + 5, "Saturday Pickup", true);
		}

		/// <exception cref="com.priravik.rate.RatingException">
		/// This Method determines the Itemized SAT Delivery Charges that need to be applied and sets them to the packagerate
		/// The data for the cIatDelv Itemized Charge is not calculated in this method.
		/// </exception>
		public virtual void applySaturdayDeliverySurcharge()
		{
			IntraCountryRateScale intraCountryRateScale = intraCountryRate.rateTable;
			int saturdayServiceWaiver = 10000;
			if (VersionController.isEnabled("express.offline.calculate.waivers"))
			{
				saturdayServiceWaiver = intraCountryRateScale.getSaturdayDeliveryWaiver();
			}
			// Hold at location sets the waiver to 0 after any table value, so it wins over the
			// switch.
			if (intraCountryRate.holdAtLocation)
			{
				saturdayServiceWaiver = 0;
			}
			applyUnitOrFlatSurcharge((int) pkgRate.billingWeight.amount, intraCountryRateScale.getSaturdayDeliveryUnitRate(), intraCountryRateScale.getSaturdayDelivery(), saturdayServiceWaiver, "" + 4, "", true);
		}

		/// <exception cref="com.priravik.rate.RatingException">
		/// Determines the Itemized ADG/IDG Charges that need to be applied and sets them to the packagerate
		/// The data for the cAdg Itemized Charge is not calculated in this method.
		/// </exception>
		public virtual void applyADGSurcharge()
		{
			IntraCountryRateScale intraCountryRateScale = intraCountryRate.rateTable;
			int adgServiceWaiver = 10000;
			if (VersionController.isEnabled("express.offline.calculate.waivers"))
			{
				adgServiceWaiver = intraCountryRateScale.getAdgWaiver();
			}
			applyUnitOrFlatSurcharge((int) pkgRate.billingWeight.amount, intraCountryRateScale.getADGUnitRate(), intraCountryRateScale.getADGSurcharge(), adgServiceWaiver, "" + 43, "", true);
		}

		/// <exception cref="com.priravik.rate.RatingException">
		/// Determines the Itemized ADG/IDG Charges that need to be applied and sets them to the packagerate
		/// The data for the cAdg Itemized Charge is not calculated in this method.
		/// </exception>
		public virtual void applyIDGSurcharge()
		{
			IntraCountryRateScale intraCountryRateScale = intraCountryRate.rateTable;
			int idgServiceWaiver = 10000;
			if (VersionController.isEnabled("express.offline.calculate.waivers"))
			{
				// IDG reads the ADG waiver field from the table, since there is no IDG-specific
				// getter here.
				idgServiceWaiver = intraCountryRateScale.getAdgWaiver();
			}
			applyUnitOrFlatSurcharge((int) pkgRate.billingWeight.amount, intraCountryRateScale.getIdgUnitRate(), intraCountryRateScale.getIdgSurcharge(), idgServiceWaiver, "" + 10, "", true);
		}

		/// <summary>
		/// Determines the FSC Estimate Charges that need to be applied and sets them to the packagerate
		/// The data for the cFscEstimate Itemized Charge is not calculated in this method.
		/// </summary>
		public virtual void applyFuelSurcharge()
		{
			// Fuel is based on freight after discounts and rebate, plus only the surcharges with
			// codes 4, 5, 32 and 33. Any other surcharge is left out of the fuel base.
			long totalBaseFreightCharges = pkgRate.baseCharge - (pkgRate.totalFreightDiscount + pkgRate.rebate);
			java.util.Iterator iter = surcharges.iterator();
			Surcharge listedSurcharge;
			while (iter.hasNext())
			{
				listedSurcharge = (Surcharge) iter.next();
				// Text.parseInt is applied to every surcharge code, so each one has to be numeric
				// text.
				switch (Text.parseInt(listedSurcharge.code))
				{
					case 4:
					
					case 5:
					
					case 32:
					
					case 33:

						totalBaseFreightCharges += listedSurcharge.amount;
						break;
					default:
						break;
				}
			}
			// Run this after the listed surcharges have been added, otherwise they are missing
			// from the fuel base. calcFuelSurcharge may return null, in which case no fuel line is
			// added.
			Surcharge fuel = calcFuelSurcharge(totalBaseFreightCharges, intraCountryRate.rateTable.getFuelChargePercent(), intraCountryRate.rateTable.getFuelWaiver(), 'D');
			if (fuel != null)
			{
				surcharges.add(fuel);
			}
		}
	}

}
