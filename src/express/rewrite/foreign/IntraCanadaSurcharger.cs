/*
 * Adds Canadian domestic surcharges and sales taxes to one package's rate by appending Surcharge
 * objects to the inherited surcharges list. The flag "express.offline.opaOda" picks the ODA/OPA
 * path. When it is off, the constructor opens a postal-code table and applySurcharges looks up the
 * origin and destination in it. When it is on, ODA and OPA are priced from rate-table values for
 * requested special services. Tax is applied late because it totals whatever surcharges exist at
 * that point.
 */
using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.service;

namespace com.priravik.rate.express.rewrite.foreign
{
	using com.priravik.rate.service.@internal;
	public class IntraCanadaSurcharger : IntraCountrySurcharger
	{


		/// <summary>
		/// Stays null when the flag is on; only the legacy methods read it, and they run only with
		/// the flag off, so the flag must not change between construction and applySurcharges.
		/// </summary>
		private OutOfDeliveryPickupAreaTable odaOpa;
		public IntraCanadaSurcharger(ForeignRate rate, InternalPackageRate pkgRate)
			: base(rate, pkgRate)
		{

			odaOpa = null;
			String meter = intraCountryRate.request.meterNumber;

			// The table is opened under the meter number, with "_list" appended when list rates
			// are computed.
			if (intraCountryRate.isList)
				meter += "_list";

			if (!VersionController.isEnabled("express.offline.opaOda"))
				odaOpa = (OutOfDeliveryPickupAreaTable)intraCountryRate.util.openTable("oda_opa.tbl",
					java.lang.Class.FromType(typeof(OutOfDeliveryPickupAreaTableDataComponent))
				, true, 502, meter);
		}

		public override void applySurcharges()
		{
			if (VersionController.isEnabled("express.offline.opaOda"))
				checkOpaOdaSurchargeApplicable();

			// Only the first user package's special service codes are read; a repeated code is
			// processed once per occurrence, and unknown codes are ignored.
			for (int i = 0; i < intraCountryRate.request.userPackages[0].specialServices.Length; i++)
				switch (com.priravik.rate.util.Text.parseInt(intraCountryRate.request.userPackages[0].specialServices[i]))
				{
					case 9:
						applySaturdayPickupSurcharge();
						break;

					case 3:
						applySaturdayDeliverySurcharge();
						break;

					case 14:
						applyADGSurcharge();
						break;

					case 4:
						applyIDGSurcharge();
						break;

					// With the flag off, codes 1006 and 1000 do nothing here; ODA and OPA then
					// come from the postal lookups below, whichever codes were requested.
					case 1006:			//OPA_FEE
						if (VersionController.isEnabled("express.offline.opaOda"))
						{
							Surcharge surcharge = calcOpaSurcharge(pkgRate.billingWeight.amount, intraCountryRate.rateTable.getOpaPerUnit(), intraCountryRate.rateTable.getOpaBase(), intraCountryRate.rateTable.getOpaWaiver());
							surcharges.add(surcharge);
							break;
						}
						break;

					case 1000:			//ODA_FEE
						if (VersionController.isEnabled("express.offline.opaOda"))
						{
							Surcharge surcharge = calcOdaSurcharge(pkgRate.billingWeight.amount, intraCountryRate.rateTable.getOdaRatePerWeight(), intraCountryRate.rateTable.getOdaBase(), intraCountryRate.rateTable.getOdaWaiver());
							surcharges.add(surcharge);
						}
						break;
				}
			applyDCVSurcharge();

			if (!VersionController.isEnabled("express.offline.opaOda"))
			{
				applyODASurcharge_legacy();
				applyOPASurcharge_legacy();
			}

			// Tax comes after PCV and fuel so that anything they add is already in surcharges when
			// applySalesTax totals them.
			applyPCVSurcharge();
			applyFuelSurcharge();
			applySalesTax();
			setSurchargesToPackageRate();
		}

		/// <summary>
		/// Amount times waiver times box count, divided by 10000 with truncation, then raised to
		/// the table minimum. Example: 500, waiver 10000, 3 boxes gives 1500. With no boxes nothing
		/// is added, whatever the minimum.
		/// </summary>
		private void applyPCVSurcharge()
		{
			Surcharge surcharge = new Surcharge();
			int boxCount = intraCountryRate.request.pcvBoxCount;

			if (boxCount > 0)
			{
				surcharge.amount = intraCountryRate.rateTable.getPCVAmount()
					* intraCountryRate.rateTable.getPCVWaiver()
					* boxCount / 10000;

				if (surcharge.amount < intraCountryRate.rateTable.getPCVMinimumCharge())
					surcharge.amount = intraCountryRate.rateTable.getPCVMinimumCharge();

				if (surcharge.amount > 0)
				{
					surcharge.code = ("" + 343);
					surcharge.description = "PCV";
					surcharges.add(surcharge);
				}
			}
		}


		#region Legacy Code
		private void applyOPASurcharge_legacy()
		{
			String postal = intraCountryRate.request.origin.postalCode;

			// A three-character postal code is padded with "0A0" before lookup; no table row means
			// no OPA surcharge.
			if (postal.Length == 3)	postal += "0A0";

			OutOfDeliveryPickupAreaTable_dtl dtl = odaOpa.getDetailByPostal(postal);

			if (dtl == null)
				return;

			Surcharge surcharge = new Surcharge();
			surcharge.amount = calcOdaOpaSurcharge_legacy(32);
			surcharge.code = ("" + 32);
			surcharge.description = "OPA";

			if (surcharge.amount > 0)
				surcharges.add(surcharge);
		}

		private void applyODASurcharge_legacy()
		{
			String postalCode = intraCountryRate.request.destination.postalCode;

			if (postalCode.Length == 3)
			{
				postalCode += "0A0";
			}

			OutOfDeliveryPickupAreaTable_dtl dtl = odaOpa.getDetailByPostal(postalCode);

			if (dtl == null)
				return;


			Surcharge surcharge = new Surcharge();
			surcharge.amount = calcOdaOpaSurcharge_legacy(33);
			surcharge.code = ("" + 33);
			surcharge.description = "ODA";

			if (surcharge.amount > 0)
				surcharges.add(surcharge);
		}

		/// <summary>
		/// Reads table values for code 33 (ODA) or 32 (OPA) and returns 0 for any other code.
		/// Example: free weight 5 becomes 50; billing weight 80 gives excess 30; perUnit 200 gives
		/// 6000/100 = 60, plus base 1000 = 1060; waiver 10000 gives (10600000 + 5000) / 10000 =
		/// 1060. At or under the free weight only the base is charged.
		/// </summary>
		private long calcOdaOpaSurcharge_legacy(int odaOrOpa)
		{
			long surchargeAmount = 0;

			long freeWeight = 0;
			long perUnit = 0;
			long _base = 0;
			long waiver = 0;

			switch (odaOrOpa)
			{
				case 33:
					freeWeight = intraCountryRate.rateTable.getOdaFreeWeight() * 10;
					perUnit = intraCountryRate.rateTable.getOdaRatePerWeight();
					_base = intraCountryRate.rateTable.getOdaBase();
					waiver = intraCountryRate.rateTable.getOdaWaiver();
					break;

				case 32:
					freeWeight = intraCountryRate.rateTable.getOpaFreeWeight() * 10;
					perUnit = intraCountryRate.rateTable.getOpaPerUnit();
					_base = intraCountryRate.rateTable.getOpaBase();
					waiver = intraCountryRate.rateTable.getOpaWaiver();
					break;

				default:
					return 0;
			}

			long excessWeight = pkgRate.billingWeight.amount - freeWeight;
			if (pkgRate.billingWeight.amount > freeWeight)
			{
				surchargeAmount = perUnit * excessWeight;
				surchargeAmount /= 100;
				surchargeAmount += _base;
			}
			else
			{
				surchargeAmount = _base;
			}
			surchargeAmount *= waiver;
			// Adding 5000 before dividing by 10000 rounds half up instead of truncating.
			surchargeAmount += 5000;
			surchargeAmount /= 10000;
			return surchargeAmount;
		}
		#endregion
		/// <summary>
		/// Taxable amount is base charge minus freight discount and rebate, plus all surcharges so
		/// far. HST, found by destination province, wins over GST, so at most one is added.
		/// Example: taxable 1234 at percent 500 gives (617000 + 5000) / 10000 = 62.
		/// </summary>
		public virtual void applySalesTax()
		{
			long surchargeTotal = 0,
				  taxableAmount;


			java.util.Iterator iterator = surcharges.iterator();
			while (iterator.hasNext())
				surchargeTotal += ((Surcharge)iterator.next()).amount;

			taxableAmount = ((((pkgRate.baseCharge - pkgRate.totalFreightDiscount) - pkgRate.rebate) + surchargeTotal));

			long hstPercent = getHstPercent();
			long gstPercent = intraCountryRate.rateTable.getGstPercent();

			Surcharge gstHstSurcharge = new Surcharge();

			if (hstPercent != 0)
			{
				gstHstSurcharge.amount = (taxableAmount * hstPercent);
				gstHstSurcharge.amount = gstHstSurcharge.amount + 5000;
				gstHstSurcharge.amount = gstHstSurcharge.amount / 10000;
				gstHstSurcharge.code = ("" + 107);
				gstHstSurcharge.description = "HST Surcharge";
			}
			else if (gstPercent != 0)
			{
				gstHstSurcharge.amount = (taxableAmount * gstPercent);
				gstHstSurcharge.amount = gstHstSurcharge.amount + 5000;
				gstHstSurcharge.amount = gstHstSurcharge.amount / 10000;
				gstHstSurcharge.code = ("" + 100);
				gstHstSurcharge.description = "GST/Country Tax Surcharge";
			}


			if (gstHstSurcharge.amount > 0)
				surcharges.add(gstHstSurcharge);

			long pstPercent = intraCountryRate.rateTable.getPstPercent();
			long pstMaxRate = intraCountryRate.rateTable.getPstMaxRate();

			// The origin province is trimmed without a null check, so it must be set; a null
			// destination becomes empty and never matches.
			String originProvince = intraCountryRate.request.origin.stateOrProvinceCode.Trim();
			String destinationProvince = (intraCountryRate.request.destination.stateOrProvinceCode ?? "").Trim();

			// Reduces to: PST is nonzero, the origin is "PQ" in any case, and either the
			// destination is "PQ" or the amount is within pstMaxRate, or with GST/HST at most 535.
			// PST is charged on the taxable amount plus GST/HST.
			if ((pstPercent != 0) && (((taxableAmount <= pstMaxRate || taxableAmount + gstHstSurcharge.amount <= 535L) &&
			   String.Compare(originProvince, "PQ", true) == 0) || (String.Compare(originProvince, "PQ", true) == 0 &&
			   String.Compare(destinationProvince, "PQ", true) == 0)))
			{
				Surcharge pstSurcharge = new Surcharge();
				pstSurcharge.amount = ((taxableAmount + gstHstSurcharge.amount) * pstPercent);
				pstSurcharge.amount = pstSurcharge.amount + 5000;
				pstSurcharge.amount = pstSurcharge.amount / 10000;
				pstSurcharge.code = ("" + 101);
				pstSurcharge.description = "Province Tax";
				if (pstSurcharge.amount > 0)
					surcharges.add(pstSurcharge);
			}
		}

		/// <summary>
		/// Returns 0 for a null destination province or an unopenable CAPROV.tbl, so applySalesTax
		/// falls back to GST.
		/// </summary>
		private long getHstPercent()
		{
			String provCode = intraCountryRate.request.destination.stateOrProvinceCode;

			if (provCode == null)
			{
				intraCountryRate.logger.debug("Can't get hst percentage because province code is null");
				return 0;
			}

			String meter = intraCountryRate.util.getMeterNumber();

			if (intraCountryRate.isList)
				meter += "_list";

			ProvinceServiceTable table = null;

			try
			{
				table = (ProvinceServiceTable)intraCountryRate.util.openTable("CAPROV.tbl",
					java.lang.Class.FromType(typeof(ProvinceServiceTableDataComponent))
				, true, 1006, meter);
			}
			catch (RatingException)
			{
				return 0;
			}

			return table.getHstPercent(provCode);

		}

		/// <summary>
		/// Skips service codes 2, 6, 52, 56, 62 and 66; the base is multiplied by 100 before use.
		/// </summary>
		public override void applyDCVSurcharge()
		{
			if (intraCountryRate.internalServiceCode == 2 || intraCountryRate.internalServiceCode == 6 ||
			intraCountryRate.internalServiceCode == 62 || intraCountryRate.internalServiceCode == 66 ||
				intraCountryRate.internalServiceCode == 52 || intraCountryRate.internalServiceCode == 56)
				return;

			Surcharge surcharge = getDeclaredValueSurcharge(intraCountryRate.rateTable.getDeclaredValuePerLbs(), intraCountryRate.rateTable.getDeclaredValueBase() * 100, intraCountryRate.rateTable.getDeclaredValueRate(), intraCountryRate.rateTable.getDeclaredValueWaiver());

			if (surcharge.amount > 0)
				surcharges.add(surcharge);
		}
	}
}
