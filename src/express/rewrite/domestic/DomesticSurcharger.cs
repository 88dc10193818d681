/*
 * Works out domestic surcharges for each package, then its declared value and fuel charges, and
 * can later cap some surcharges across a multi-package shipment. The constructor opens the
 * surcharge and fuel tables once and caches the freight flag and declared value currency, and all
 * later lookups share them. applySurcharges walks a package's special service codes and sends each
 * to an apply method. That method looks up an amount by table row and adds it either to a new
 * per-package list or to a shipment map that packages share, where the code-based add skips a code
 * already present. Amounts are scaled by a waiver in hundredths of a percent, where 10000 keeps
 * the full amount and a stored 1 turns the charge off. applyCaps must run after every package has
 * its surcharges, since it totals codes across the rater's package rates and rewrites them through
 * applyCap.
 */
using System;

namespace com.priravik.rate.express.rewrite.domestic
{
	/// <summary>
	///  Calculates surcharges and fuel surcharge for domestic rating.
	/// </summary>
	public class DomesticSurcharger
	{
		/// <summary>
		/// Holds surcharges in one of two modes: keyed by code string in a Hashtable for
		/// shipment-level charges, or in an ArrayList for package-level ones. Only the collection
		/// for the chosen mode is created, so the other field stays null.
		/// </summary>
		public class SurchargeList
		{
			public java.util.Hashtable shipmentSurcharges;
			public java.util.ArrayList packageSurcharges;
			public bool shipmentSurchargeMode;

			private SurchargeList(DomesticSurcharger outer)
			{
				shipmentSurcharges = null;
				packageSurcharges = null;
				shipmentSurchargeMode = false;
			}

			/// <summary>
			/// Creates only the collection that matches the mode; the outer argument is not stored.
			/// </summary>
			public SurchargeList(DomesticSurcharger outer, bool shipmentSurchargeMode) 
			{
				shipmentSurcharges = null;
				packageSurcharges = null;
				this.shipmentSurchargeMode = false;
				this.shipmentSurchargeMode = shipmentSurchargeMode;
				if (shipmentSurchargeMode) 
					shipmentSurcharges = new java.util.Hashtable();
				else 
					packageSurcharges = new java.util.ArrayList();
			}

			/// <summary>
			/// Stores the caller's Hashtable reference rather than a copy, so surcharges added here
			/// appear in the caller's map and persist across every package that shares it. The mode
			/// is forced to shipment.
			/// </summary>
			public SurchargeList(DomesticSurcharger outer, java.util.Hashtable shipmentSurcharges) 
			{
				this.shipmentSurcharges = null;
				packageSurcharges = null;
				shipmentSurchargeMode = false;
				this.shipmentSurcharges = shipmentSurcharges;
				shipmentSurchargeMode = true;
			}

			/// <summary>
			/// Adds a plain, untiered surcharge; tier 0 selects the Surcharge branch of the
			/// four-argument overload.
			/// </summary>
			public virtual com.priravik.rate.service.@internal.Surcharge add(int code, long amount)
			{
				return add(code, amount, 0, false);
			}

			/// <summary>
			/// Builds a DasSurcharge when tier is above zero and a plain Surcharge otherwise, with
			/// the code turned into its decimal string, so 49 is stored as "49".
			/// </summary>
			public virtual com.priravik.rate.service.@internal.Surcharge add(int code, long amount, int tier, bool resi)
			{
				string codeText = "" + code;
				object newSurcharge = null;
				if (tier > 0) 
				{
					com.priravik.rate.service.@internal.DasSurcharge dasSurcharge = new com.priravik.rate.service.@internal.DasSurcharge();
					dasSurcharge.tier = tier;
					dasSurcharge.code = codeText;
					dasSurcharge.amount = amount;
					dasSurcharge.residential = resi;
					newSurcharge = dasSurcharge;
				}
				else 
				{
					com.priravik.rate.service.@internal.Surcharge surcharge = new com.priravik.rate.service.@internal.Surcharge();
					surcharge.code = codeText;
					surcharge.amount = amount;
					newSurcharge = surcharge;
				}
				// In shipment mode the first surcharge stored for a code is kept and a later one
				// is dropped, though the new object is still returned to the caller; in package
				// mode every call appends, so duplicates are all kept.
				if (shipmentSurchargeMode) 
				{
					if (!shipmentSurcharges.containsKey(codeText))
						shipmentSurcharges.put(codeText, newSurcharge);
				}
				else 
					packageSurcharges.add(newSurcharge);
				return (com.priravik.rate.service.@internal.Surcharge)newSurcharge;
			}

			/// <summary>
			/// Unlike the code-based overload, this one replaces any existing shipment entry with
			/// the same code, since put overwrites.
			/// </summary>
			public virtual com.priravik.rate.service.@internal.Surcharge add(com.priravik.rate.service.@internal.Surcharge s)
			{
				if (shipmentSurchargeMode)
					shipmentSurcharges.put(s.code, s);
				else
					packageSurcharges.add(s);
				return s;
			}

			/// <summary>
			/// In shipment mode the order of the result follows the Hashtable's values, not the
			/// order of adding.
			/// </summary>
			public virtual com.priravik.rate.service.@internal.Surcharge[] toSurchargeArray()
			{
				if (!shipmentSurchargeMode) 
				{
					return (com.priravik.rate.service.@internal.Surcharge[])packageSurcharges.toArray(new com.priravik.rate.service.@internal.Surcharge[0]);
				}
				return (com.priravik.rate.service.@internal.Surcharge[])shipmentSurcharges.values().toArray(new com.priravik.rate.service.@internal.Surcharge[0]);
			}

			/// <summary>
			/// In package mode this returns the list object itself, so later adds to this
			/// SurchargeList show up in it; in shipment mode it returns a new list over the map's
			/// values.
			/// </summary>
			public virtual java.util.ArrayList toArrayList()
			{
				if (!shipmentSurchargeMode)
					return packageSurcharges;
				return new java.util.ArrayList(shipmentSurcharges.values());
			}

		}

		/// <summary>
		/// Rater whose request, rs and flags drive the rules here; the apply methods also take a
		/// DomesticRater argument but read the cached isFreight and tables from this instance.
		/// </summary>
		private DomesticRater dr = null;

		/// <summary>
		/// Surcharge table opened once in the constructor; detail rows are looked up by table code
		/// and, for tiered codes, by code and tier.
		/// </summary>
		private com.priravik.rate.express.Entities.Surcharge surchargeTable = null;

		/// <summary>
		/// True when the internal service code maps to a freight service; it moves many charges to
		/// the shipment list or suppresses them, and keeps every total in applyCaps at zero.
		/// </summary>
		private bool isFreight = false;

		private com.priravik.rate.logging.Logger logger = null;

		/// <summary>
		/// Chooses the rural rather than the metro per-pound rate in the codes 36 to 39 branch of
		/// getSurchargeAmount.
		/// </summary>
		private bool isHIAKRural = false;

		/// <summary>
		/// Fuel table giving the non-fixed fuel percent for a US or a Puerto Rico origin.
		/// </summary>
		private com.priravik.rate.express.Entities.Fuel fuelTable = null;

		/// <summary>
		/// Currency of the declared value from the request; applySurcharges replaces null or empty
		/// with USD before the signature rules read it.
		/// </summary>
		private string declaredValueCurrencyCode = null;

		/// <summary>
		/// Set by getDeclaredValueCharge as a side effect, so readers see the value from the most
		/// recent call.
		/// </summary>
		public char declaredValueRateType = 'P';

		/// <summary>
		/// The same code/type pairs as the express engine's SurchargeMap.
		/// </summary>
		private static readonly int[] surchargeMap = com.priravik.rate.express.SurchargeMap.surchargeMap;

		/// <summary>
		/// Surcharge types held in surchargeMap, as a bundle spreads them over its packages (the
		/// express engine's type numbers): 0 by weight, 1 percent (by weight only when capped), 2
		/// per piece (by count), 3 by declared value, 4 percent discount (left as is), 5 COD (by
		/// weight). A code missing from the map has type 0.
		/// </summary>
		public const int POOLED_PIECE = 0;
		public const int PERCENT = 1;
		public const int PIECE = 2;
		public const int DECLARED_VALUE = 3;
		public const int PERCENT_DISCOUNT = 4;
		public const int COD = 5;

		/// <summary>
		/// The field defaults are reassigned and then overwritten from dr; logger and both tables
		/// come from dr.util, so dr must be set up before this runs.
		/// </summary>
		public DomesticSurcharger(DomesticRater dr)
		{
			this.dr = null;
			surchargeTable = null;
			isFreight = false;
			logger = null;
			isHIAKRural = false;
			fuelTable = null;
			declaredValueCurrencyCode = null;
			declaredValueRateType = 'P';
			this.dr = dr;
			logger = dr.util.logger;
			// When the rater's bh flag is set the surcharge table is opened with an extra string
			// argument; otherwise the same table name and number are used without it.
			if (dr.bh)
				surchargeTable = (com.priravik.rate.express.Entities.Surcharge)dr.util.openTable("SURCG", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.SurchargeDataComponent)), true, 999, "9999999");
			else
				surchargeTable = (com.priravik.rate.express.Entities.Surcharge)dr.util.openTable("SURCG", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.SurchargeDataComponent)), true, 999);
			fuelTable = (com.priravik.rate.express.Entities.Fuel)dr.util.openTable("FUEL", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.FuelDataComponent)), true, 1029);
			// Freight is decided from the service conversion table with the indicator 'D' and the
			// internal service code.
			isFreight = com.priravik.rate.express.Entities.ServiceConversionTable.isFreight('D', dr.rs.internalServiceCode);
			declaredValueCurrencyCode = dr.request.declaredValueCurrencyCode;
		}

		/// <summary>
		/// Compares each entry with the decimal string of code using ==, which in C# compares
		/// string contents, so "28" matches 28 but " 28" or "028" do not. A null array returns
		/// false.
		/// </summary>
		public static bool specialServiceIsSet(string[] specialServices, int code)
		{
			if (specialServices != null) 
			{
				for (int i = 0; i < specialServices.Length; i++)
				{
					if (specialServices[i] == "" + code)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns a multiplier in hundredths of a percent. The per-product value indexed by
		/// internal service code wins when present and nonzero; otherwise codes 2 and 3 stay at 0
		/// while others take the row's discount waiver, or 10000 when that is 0. Example: a product
		/// value of 7500 turns an amount of 2000 into 2000*7500/10000 = 1500.
		/// </summary>
		private long getProductLevelSurchargeWaiver(com.priravik.rate.express.Entities.Surcharge_dtl dtl, int surChrgCode)
		{
			long waiverPercent = 0L;
			long[] productWaiverPercents = null;
			if (dtl is com.priravik.rate.express.Entities.Surcharge_AKHI)
				productWaiverPercents = ((com.priravik.rate.express.Entities.Surcharge_AKHI)dtl).getProductWaiverPercent();
			else if (dtl is com.priravik.rate.express.Entities.Surcharge_InsidePickupAndDelivery_IDGADG)
				productWaiverPercents = ((com.priravik.rate.express.Entities.Surcharge_InsidePickupAndDelivery_IDGADG)dtl).getProductWaiverPercent();
			else if (dtl is com.priravik.rate.express.Entities.Surcharge_DecVal)
				productWaiverPercents = ((com.priravik.rate.express.Entities.Surcharge_DecVal)dtl).getProductWaiverPercent();
			else
				productWaiverPercents = dtl.getProductWaiverPercent();
			// The assignment inside the condition stores the product value only when the index is
			// in range; a null array or an index past the end falls through to the defaults.
			if (productWaiverPercents == null || dr.rs.internalServiceCode >= productWaiverPercents.Length || (waiverPercent = productWaiverPercents[dr.rs.internalServiceCode]) == 0L)
			{
				// Codes 2 and 3 get no discount waiver fallback, so a missing product value gives
				// 0 and the scaled amount becomes 0.
				switch (surChrgCode)
				{
					case 2:
						break;
					case 3:
						break;
					default:
						waiverPercent = dtl.getDiscountWaiverPercent();
						if (waiverPercent == 0L)
							waiverPercent = 10000L;
						break;
				}
			}
			// A 1 from either source is the off marker and becomes 0, so the surcharge scales to
			// 0.
			if (waiverPercent == 1L)
				waiverPercent = 0L;
			return waiverPercent;
		}

		/// <summary>
		/// Uses the package's own billing weight as the shipment weight; with a null package the
		/// weight is 0.
		/// </summary>
		private long getSurchargeAmount(InternalPackageRate pr, int code)
		{
			long billingWeight = 0L;
			if (pr != null)
				billingWeight = pr.billingWeight.amount;
			return getSurchargeAmount(pr, code, billingWeight);
		}
		/// <summary>
		/// Looks up the row for code and tier and scales its amount by the waiver; a missing row
		/// gives 0. The waiver is looked up with the row's own surcharge code, not the code
		/// argument.
		/// </summary>
		private long getTieredSurchargeAmount(int code, int tier) 
		{
			com.priravik.rate.express.Entities.Surcharge_dtl surcharge_dtl = surchargeTable.getDetailRecords().getSurchargeInfo(code, tier);
			long surchargeAmount = 0L;
			if (surcharge_dtl != null) 
			{
				surchargeAmount = surcharge_dtl.getSurchargeAmount();
				surchargeAmount = surchargeAmount * getProductLevelSurchargeWaiver(surcharge_dtl, surcharge_dtl.getSurchargeCode()) / 10000L;
			}
			return surchargeAmount;
		}
		/// <summary>
		/// Reads the untiered row for code and scales by the waiver; a missing row returns 0. The
		/// branch is picked by the row's surcharge code: codes 36 to 39 and 11, 14, 34 and 35
		/// compare a flat amount with a weight-based amount and keep the larger. The 11, 14, 34 and
		/// 35 branches read pr.billingWeight, so pr must not be null for those rows.
		/// </summary>
		private long getSurchargeAmount(InternalPackageRate pr, int code, long shipmentWeight)
		{
			long defaultAmount = 0L;
			com.priravik.rate.express.Entities.Surcharge_dtl surcharge_dtl = surchargeTable.getDetailRecords().getSurchargeInfo(code);
			if (surcharge_dtl != null)
			{
				long surchargeAmount = 0L;
				long perWeightAmount = 0L;
				int surchargeCode = surcharge_dtl.getSurchargeCode();
				switch (surchargeCode)
				{
					case 36:
					case 37:
					case 38:
					case 39:
					{
						bool isFreightRate = false;
						if (isFreight)
							isFreightRate = true;
						// Both branches divide the weight by 100 and truncate into whole units, so
						// 1550 gives 15.
						long weightUnits = 0L;
						if (isFreightRate)
							weightUnits = shipmentWeight / 100L;
						else
							weightUnits = shipmentWeight / 100L;
						com.priravik.rate.express.Entities.Surcharge_AKHI surcharge_AKHI = (com.priravik.rate.express.Entities.Surcharge_AKHI)surcharge_dtl;
						if (isHIAKRural)
							perWeightAmount = surcharge_AKHI.getPerPoundRuralCharge();
						else
							perWeightAmount = surcharge_AKHI.getPerPoundMetroCharge();
						long productLevelSurchargeWaiver = getProductLevelSurchargeWaiver(surcharge_AKHI, surchargeCode);
						// Example: a per-unit charge of 50 over 15 units is 750, and a waiver of
						// 8000 makes it 600; a flat amount of 1000 at the same waiver is 800, so
						// 800 is kept.
						perWeightAmount *= weightUnits;
						perWeightAmount = perWeightAmount * productLevelSurchargeWaiver / 10000L;
						surchargeAmount = surcharge_AKHI.getSurchargeAmount();
						surchargeAmount = surchargeAmount * productLevelSurchargeWaiver / 10000L;
						if (perWeightAmount > surchargeAmount)
							surchargeAmount = perWeightAmount;
						break;
					}
					case 34:
					case 35:
					{
						com.priravik.rate.express.Entities.Surcharge_InsidePickupAndDelivery_IDGADG surcharge_InsidePickupAndDelivery_IDGADG = null;
						surcharge_InsidePickupAndDelivery_IDGADG = (com.priravik.rate.express.Entities.Surcharge_InsidePickupAndDelivery_IDGADG)surcharge_dtl;
						surchargeAmount = surcharge_InsidePickupAndDelivery_IDGADG.getSurchargeAmount();
						long productLevelSurchargeWaiver = getProductLevelSurchargeWaiver(surcharge_InsidePickupAndDelivery_IDGADG, surchargeCode);
						surchargeAmount = surchargeAmount * productLevelSurchargeWaiver / 10000L;
						perWeightAmount = surcharge_InsidePickupAndDelivery_IDGADG.getPerPoundCharge();
						perWeightAmount = perWeightAmount * productLevelSurchargeWaiver / 10000L;
						// Adding 99 before dividing by 100 rounds up, so a waived charge of 250
						// becomes 3; with a billing weight of 1200 that gives 3*1200/100 = 36,
						// which is then compared with the flat amount.
						perWeightAmount = (perWeightAmount + 99) / 100;
						perWeightAmount = perWeightAmount * pr.billingWeight.amount / 100L;
						if (perWeightAmount > surchargeAmount)
							surchargeAmount = perWeightAmount;
						break;
					}
					// Same arithmetic as codes 34 and 35, with the waiver read before the flat
					// amount.
					case 11:
					case 14:
					{
						com.priravik.rate.express.Entities.Surcharge_InsidePickupAndDelivery_IDGADG surcharge_InsidePickupAndDelivery_IDGADG = null;
						surcharge_InsidePickupAndDelivery_IDGADG = (com.priravik.rate.express.Entities.Surcharge_InsidePickupAndDelivery_IDGADG)surcharge_dtl;
						long productLevelSurchargeWaiver = getProductLevelSurchargeWaiver(surcharge_InsidePickupAndDelivery_IDGADG, surchargeCode);
						surchargeAmount = surcharge_InsidePickupAndDelivery_IDGADG.getSurchargeAmount();
						surchargeAmount = surchargeAmount * productLevelSurchargeWaiver / 10000L;
						perWeightAmount = surcharge_InsidePickupAndDelivery_IDGADG.getPerPoundCharge();
						perWeightAmount = perWeightAmount * productLevelSurchargeWaiver / 10000L;
						perWeightAmount = (perWeightAmount + 99) / 100;
						perWeightAmount = perWeightAmount * pr.billingWeight.amount / 100L;
						if (perWeightAmount > surchargeAmount)
							surchargeAmount = perWeightAmount;
						break;
					}
					// Any other row is a flat amount scaled by the waiver, with no weight.
					default:
						surchargeAmount = surcharge_dtl.getSurchargeAmount();
						surchargeAmount = surchargeAmount * getProductLevelSurchargeWaiver(surcharge_dtl, surchargeCode) / 10000L;
						break;
				}
				return surchargeAmount;
			}
			return defaultAmount;
		}

		/// <summary>
		/// Code 2 is returned with amount 0 when the declared value is not positive, when the table
		/// has no declared value row for the code or when the waiver is 1. Services 11, 12 and 17
		/// use row 3 and all others use row 2. This method also sets declaredValueRateType: 'S'
		/// when the waiver is exactly 10000, and 'P' otherwise.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge getDeclaredValueCharge(long declaredAmount)
		{
			com.priravik.rate.service.@internal.Surcharge surcharge = new com.priravik.rate.service.@internal.Surcharge();
			surcharge.code = "2";
			surcharge.amount = 0L;
			surcharge.description = "Decl. Value Surcharge";
			long chargeAmount = 0L;
			if (declaredAmount > 0)
			{
				int decValRow = 0;
				if (dr.rs.internalServiceCode == 11 || dr.rs.internalServiceCode == 12 || dr.rs.internalServiceCode == 17)
					decValRow = 3;
				else
					decValRow = 2;
				com.priravik.rate.express.Entities.Surcharge_DecVal surcharge_DecVal = (com.priravik.rate.express.Entities.Surcharge_DecVal)surchargeTable.getDetailRecords().getSurchargeInfo(decValRow);
				if (surcharge_DecVal == null)
					return surcharge;
				bool chargeTurnedOff = false;
				long[] productWaiverPercents = surcharge_DecVal.getProductWaiverPercent();
				long productWaiverPercent = 0L;
				// A product value of 1 turns the charge off and leaves the amount 0; a null array
				// or an index past its end leaves the product value at 0.
				if (productWaiverPercents != null && productWaiverPercents.Length > dr.rs.internalServiceCode)
				{
					if (productWaiverPercents[dr.rs.internalServiceCode] == 1)
					
						chargeTurnedOff = true;
					
					else
					
						productWaiverPercent = productWaiverPercents[dr.rs.internalServiceCode];
					
				}
				if (!chargeTurnedOff)
				{
					long minDecValAmount = surcharge_DecVal.getMinDecValAmount();
					long maxDecValAmount = surcharge_DecVal.getMaxDecValAmount();
					long waiverPercent = productWaiverPercent;
					// Falls back to the row's discount waiver; unlike
					// getProductLevelSurchargeWaiver there is no default of 10000 here, so a
					// discount waiver of 0 scales the block charge to 0.
					if (waiverPercent == 0L)
					{
						waiverPercent = surcharge_DecVal.getDiscountWaiverPercent();
						if (waiverPercent == 1L)
							return surcharge;
					}
					long minCharge = surcharge_DecVal.getMinDecValCharge();
					if (waiverPercent == 10000L)
						declaredValueRateType = 'S';
					else
						declaredValueRateType = 'P';
					// Between the two bounds the minimum is scaled by the waiver, rounded to
					// nearest; above the maximum there is no minimum; at exactly the maximum the
					// table minimum is kept unscaled.
					if (declaredAmount > minDecValAmount && declaredAmount < maxDecValAmount)
						minCharge = (waiverPercent * minCharge + 5000) / 10000L;
					else if (declaredAmount > maxDecValAmount)
						minCharge = 0L;
					// Nothing is charged unless the declared amount is above the minimum declared
					// value.
					if (declaredAmount > minDecValAmount)
					{
						// Adding 9900 before dividing by 10000 rounds up to whole blocks, so 25000
						// becomes 34900 and 3 blocks; at 100 per block and a waiver of 8000 that
						// is (8000*300+5000)/10000 = 240, raised to the minimum charge if below
						// it.
						declaredAmount += 9900L;
						int blockCount = (int)(declaredAmount / 10000L);
						chargeAmount = blockCount * surcharge_DecVal.getDecValChgPerHundred();
						chargeAmount = (waiverPercent * chargeAmount + 5000) / 10000L;
						if (chargeAmount < minCharge)
							chargeAmount = minCharge;
					}
					surcharge.amount = chargeAmount;
				}
			}
			return surcharge;
		}

		/// <summary>
		/// Rates fuel on the package's net freight and billing weight.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge getFuelSurcharge(java.util.ArrayList surcharges, 
			com.priravik.rate.express.rewrite.InternalPackageRate ipr)
		{
			return getFuelSurcharge(surcharges, ipr.netFreight, ipr.billingWeight.amount);
		}

		/// <summary>
		/// Returns code 24 with the fuel amount and, as side effects, sets dr.rs.fuelPercent and
		/// dr.rs.fixedFuelIndicator. A zero table percent returns 0 before the code 24 row is read.
		/// </summary>
		public virtual com.priravik.rate.service.@internal.Surcharge getFuelSurcharge(java.util.ArrayList surcharges, long freightAmount, long billingWeight)
		{
			long minBillingWeight = 0L;
			long effectiveFuelPercent = 0L;
			long tableFuelPercent = 0L;
			com.priravik.rate.service.@internal.Surcharge surcharge = new com.priravik.rate.service.@internal.Surcharge();
			surcharge.code = "" + 24;
			surcharge.amount = 0L;
			surcharge.description = "Fuel Surcharge";
			dr.rs.fuelPercent = 0L;
			// A Puerto Rico origin reads the PR fuel row and any other origin the US row.
			if (dr.request.origin.isPuertoRico())
				tableFuelPercent = fuelTable.getNonFixedPct("PR", 'D');
			else
				tableFuelPercent = fuelTable.getNonFixedPct("US", 'D');
			logger.debug(" Fuel Percentage from Fuel Table " + tableFuelPercent);
			if (tableFuelPercent == 0L)
			{
				dr.rs.fixedFuelIndicator = false;
				return surcharge;
			}
			// The code 24 row is read as a Surcharge_Fuel and used without a null check.
			com.priravik.rate.express.Entities.Surcharge_Fuel surcharge_Fuel = (com.priravik.rate.express.Entities.Surcharge_Fuel)surchargeTable.getDetailRecords().getSurchargeInfo(24);
			long[] productWaiverPercents = surcharge_Fuel.getProductWaiverPercent();
			long waiverPercent = 0L;
			// Unlike the other waiver lookups this indexes by internal service code minus one, so
			// service 3 reads element 2.
			if (productWaiverPercents == null || productWaiverPercents.Length <= dr.rs.internalServiceCode - 1)
				waiverPercent = 0L;
			else
				waiverPercent = productWaiverPercents[dr.rs.internalServiceCode - 1];
			if (waiverPercent == 0L)
			{
				waiverPercent = surcharge_Fuel.getDiscountWaiverPercent();
				if (waiverPercent == 0L)
					waiverPercent = 10000L;
			}
			if (waiverPercent == 1L)
				waiverPercent = 0L;
			// A nonzero amount on the fuel row is a fixed percent that overrides the table
			// percent; fixedFuelIndicator records which source was used.
			if (surcharge_Fuel.getSurchargeAmount() != 0)
			{
				effectiveFuelPercent = surcharge_Fuel.getSurchargeAmount();
				dr.rs.fixedFuelIndicator = true;
			}
			else
			{
				effectiveFuelPercent = tableFuelPercent;
				dr.rs.fixedFuelIndicator = false;
			}
			dr.rs.fuelPercent = effectiveFuelPercent;

			// The fuel base is freight plus the listed codes only; any other surcharge in the
			// list, including declared value code 2, adds nothing.
			long fuelBase = freightAmount;
			if (surcharges != null)
			{
				for (int i = 0; i < surcharges.size(); i++)
				{
					long surchargeAmount = 0L;
					string surchargeCode = null;
					object listedSurcharge = surcharges.get(i);
					// A DasSurcharge is read through its own type; both types carry code and
					// amount.
					if (typeof(com.priravik.rate.service.@internal.DasSurcharge).IsInstanceOfType(listedSurcharge))
					{
						surchargeAmount = ((com.priravik.rate.service.@internal.DasSurcharge)listedSurcharge).amount;

						surchargeCode = ((com.priravik.rate.service.@internal.DasSurcharge)listedSurcharge).code;

					}
					else
					{
						surchargeAmount = ((com.priravik.rate.service.@internal.Surcharge)listedSurcharge).amount;

						surchargeCode = ((com.priravik.rate.service.@internal.Surcharge)listedSurcharge).code;

					}
					switch (com.priravik.rate.util.Text.parseInt(surchargeCode))
					{
						case 4:
						case 5:
						case 28:
						case 34:
						case 49:
						case 16:
						case 17:
						case 18:
						case 19:
						case 20:
						case 21:
						case 25:
						case 26:
						case 27:
						case 30:
						case 53:
							fuelBase += surchargeAmount;
							break;
					}
				}
			}
			// The percent, base and waiver product is divided by 100000000 with half-up rounding:
			// a percent of 1250, base 10004 and waiver 10000 give 125050000000, which is 1250 with
			// remainder 50000000, so the result is 1251. A billing weight of 0 gives no fuel.
			if (billingWeight > minBillingWeight && effectiveFuelPercent != 0L && waiverPercent != 0L)
			{
				long scaledProduct = effectiveFuelPercent * fuelBase;
				scaledProduct *= waiverPercent;
				long fuelAmount = scaledProduct / 100000000;
				long remainder = scaledProduct % 100000000;
				if (remainder >= 50000000)
					fuelAmount++;
				surcharge.amount = (int)fuelAmount;
			}
			else
			
				surcharge.amount = 0L;
			
			return surcharge;
		}

		/// <summary>
		/// dllCode selects the table row and surchargeCode is the code written on the surcharge;
		/// they differ for several services, such as row 86 reported as code 49.
		/// </summary>
		private void addTieredSurcharge(SurchargeList sl, int dllCode, int surchargeCode, int tier, bool resi) 
		{
			long amount = getTieredSurchargeAmount(dllCode, tier);
			sl.add(surchargeCode, amount, tier, resi);
		}

		/// <summary>
		/// Untiered lookup with no package, so the amount never depends on weight.
		/// </summary>
		private void addSurcharge(SurchargeList sl, int dllCode, int surchargeCode)
		{
			long amount = getSurchargeAmount(null, dllCode);
			sl.add(surchargeCode, amount);
		}

		private void addSurcharge(SurchargeList sl, int dllCode, int surchargeCode, 
			com.priravik.rate.express.rewrite.InternalPackageRate pr)
		{
			long amount = getSurchargeAmount(pr, dllCode);
			sl.add(surchargeCode, amount);
		}

		/// <summary>
		/// Passes an explicit weight, which the Alaska and Hawaii rules use to rate on the whole
		/// shipment's weight.
		/// </summary>
		private void addSurcharge(SurchargeList sl, int dllCode, int surchargeCode, 
			com.priravik.rate.express.rewrite.InternalPackageRate pr, long shipmentWeight)
		{
			long amount = getSurchargeAmount(pr, dllCode, shipmentWeight);
			sl.add(surchargeCode, amount);
		}

		/// <summary>
		/// Single-package entry: the shipment weight is the package's own billing weight, and fuel
		/// and declared value are included.
		/// </summary>
		public virtual void applySurcharges(com.priravik.rate.express.rewrite.InternalPackageRate pr, java.util.Hashtable existingShipmentSurcharges, bool isHWT)
		{
			applySurcharges(pr, existingShipmentSurcharges, isHWT, false, pr.billingWeight.amount);
		}

		/// <summary>
		/// Multi-package entry: sums billing weight over all packages first, so packages of 300 and
		/// 500 each pass 800 to the Alaska and Hawaii rules, then rates each package against one
		/// shared shipment map with isHWT false.
		/// </summary>
		public virtual void applySurcharges(com.priravik.rate.express.rewrite.InternalPackageRate[] ipr, java.util.Hashtable shipmentSurcharges)
		{
			long totalBillingWeight = 0L;
			for (int i = 0; i < ipr.Length; i++)
			{
				totalBillingWeight += ipr[i].billingWeight.amount;
			}
			for (int j = 0; j < ipr.Length; j++)
			{
				applySurcharges(ipr[j], shipmentSurcharges, false, false, totalBillingWeight);
			}
		}

		/// <summary>
		/// Builds a new package list, wraps the caller's map as the shipment list, dispatches each
		/// special service code, adds declared value and fuel unless skipped, and then replaces
		/// pr.surcharges with the package list only; shipment-level entries stay in the caller's
		/// map.
		/// </summary>
		public virtual void applySurcharges(com.priravik.rate.express.rewrite.InternalPackageRate pr, java.util.Hashtable existingShipmentSurcharges, bool isHWT, bool skipFuelAndDeclaredValue, long shipmentWeight)
		{
			SurchargeList surchargeList = new SurchargeList(this, shipmentSurchargeMode: false);
			SurchargeList sl = new SurchargeList(this, existingShipmentSurcharges);
			// The USD fallback is stored in the field, so it stays for later packages too.
			if (declaredValueCurrencyCode == null || declaredValueCurrencyCode == "")
			{
				declaredValueCurrencyCode = "USD";
			}
			// A null service list becomes an empty one so the loop and the later lookups can read
			// it without null checks.
			if (pr.up.specialServices == null)
			{
				pr.up.specialServices = new string[0];
				pr.surcharges = new com.priravik.rate.service.@internal.Surcharge[0];
			}
			// The ODA and OPA codes are read before the loop so the residential, inside pickup and
			// inside delivery rules see them whatever the list order; applyOPA can overwrite
			// opaCode for entries after it.
			int odaCode = DomesticRater.getODACode(pr.up.specialServices);
			int opaCode = DomesticRater.getOPACode(pr.up.specialServices);
			// Stops a second additional handling charge when codes 16, 61 and 62 appear together
			// under the newer rules.
			bool additionalHandlingApplied = false;
			for (int i = 0; i < pr.up.specialServices.Length; i++)
			{
				int serviceCode = com.priravik.rate.util.Text.parseInt(pr.up.specialServices[i]);
				switch (serviceCode)
				{
					case 15:
						applyPriorityAlert(dr, surchargeList, sl);
						break;
					case 9:
						applySaturdayPickup(dr, surchargeList, sl);
						break;
					case 3:
						applySaturdayDelivery(dr, surchargeList, sl, isHWT);
						break;
					case 33:
						applySundayDelivery(dr, surchargeList, sl);
						break;
					case 23:
						applyCOD(dr, surchargeList, sl);
						break;
					case 28:
						applyResiDelivery(dr, surchargeList, sl, odaCode);
						break;
					case 1002:
						applyInsidePickup(dr, surchargeList, sl, opaCode, pr);
						break;
					case 1001:
						applyInsideDelivery(dr, surchargeList, sl, odaCode, pr);
						break;
					// Codes above 1000 carry an offset of 1000; applyOPA and applyODA subtract it
					// to get the table row, so 1017 rates row 17.
					case 1016:
					case 1018:
					case 1020:
					case 1025:
					case 1027:
						opaCode = applyOPA(dr, surchargeList, sl, serviceCode);
						break;
					case 1017:
					case 1019:
					case 1021:
					case 1026:
					case 1030:
						applyODA(dr, surchargeList, sl, serviceCode);
						break;
					case 36:
						applyAlaska(dr, surchargeList, sl, pr, isHWT, shipmentWeight);
						break;
					case 31:
						applyHawaii(dr, surchargeList, sl, pr, isHWT, shipmentWeight);
						break;
					case 49:
						applyRemoteDelivery(dr, surchargeList, sl, specialServiceIsSet(pr.up.specialServices, 28));
						break;
					case 14:
						applyADG(dr, surchargeList, sl, pr);
						break;
					case 4:
						applyIDG(dr, surchargeList, sl, pr);
						break;
					case 53:
						applyOversize(dr, surchargeList, sl, pr);
						break;
					case 16:
					case 61:
					case 62:
						if (com.priravik.rate.service.VersionController.isEnabled("express.ahs.dim")
							|| com.priravik.rate.service.VersionController.isEnabled("express.ahs.weight"))
						{
							if (!additionalHandlingApplied)
							{
								applyAdditionalHandling(dr, surchargeList, sl, pr.up.specialServices);
								additionalHandlingApplied = true;
							}
						}
						else
							applyAdditionalHandling(dr, surchargeList, sl);
						break;
					case 10:
						applyDirectSignature(dr, surchargeList, sl, declaredValueCurrencyCode, pr.up);
						break;
					case 34:
						applyIndirectSignature(dr, surchargeList, sl, declaredValueCurrencyCode, pr.up);
						break;
					case 35:
						applyAdultSignature(dr, surchargeList, sl, declaredValueCurrencyCode, pr.up);
						break;
					// Code 5 adds nothing here; applySaturdayPickup, reached by service 9, writes
					// surcharge code 5.
					case 5:
						break;
					case 6:
						if (com.priravik.rate.service.VersionController.isEnabled("express.dryIceSurcharge"))
						{
							applyDryIce(dr, surchargeList);
						}
						break;
					// With the tier switch on, codes 6001 to 6005 are remote delivery tiers 1 to
					// 5, so 6003 gives tier 3. Any other code uses itself as both row and
					// surcharge code, and a code with no table row is still added with amount 0.
					default:
						if (com.priravik.rate.service.VersionController.isEnabled("dastiers.plc2010") && serviceCode > 6000 && serviceCode <= 6005)
						{
							int tier = serviceCode - 6000;
							applyRemoteDelivery(dr, surchargeList, sl, specialServiceIsSet(pr.up.specialServices, 28), tier);
						}
						else
							addSurcharge(surchargeList, serviceCode, serviceCode, pr);
						break;
				}
			}
			// Fuel reads the package list after declared value is added, and sees only
			// package-level surcharges, never shipment ones.
			if (!skipFuelAndDeclaredValue)
			{
				com.priravik.rate.service.@internal.Surcharge declaredValueCharge = getDeclaredValueCharge(pr.up.declaredValue);
				// Zero amounts are left out for these two, unlike the service surcharges above.
				if (declaredValueCharge.amount > 0)
					surchargeList.add(declaredValueCharge);
				com.priravik.rate.service.@internal.Surcharge fuelSurcharge = getFuelSurcharge(surchargeList.toArrayList(), pr);
				if (fuelSurcharge.amount > 0)
					surchargeList.add(fuelSurcharge);
			}
			pr.surcharges = surchargeList.toSurchargeArray();
		}

		/// <summary>
		/// Priority alert rates row 47 only for internal service codes 1, 2, 6, 13, 14, 21 and 24.
		/// </summary>
		public virtual void applyPriorityAlert(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges)
		{
			if (dr.rs.internalServiceCode == 1 || dr.rs.internalServiceCode == 14 || dr.rs.internalServiceCode == 2 || dr.rs.internalServiceCode == 6 || dr.rs.internalServiceCode == 13 || dr.rs.internalServiceCode == 24 || dr.rs.internalServiceCode == 21)
				addSurcharge(packageSurcharges, 47, 47);
		}

		/// <summary>
		/// No Saturday pickup charge when the shipper drops off.
		/// </summary>
		public virtual void applySaturdayPickup(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges)
		{
			if (!dr.dropOff)
				addSurcharge(packageSurcharges, 5, 5);
		}

		/// <summary>
		/// Nothing is charged when holding at a location or for service 17. Services 11 and 12 rate
		/// row 9 at shipment level under code 4; when isHWT is set a zero-amount code 4 entry is
		/// added; otherwise row 4 is charged per package.
		/// </summary>
		public virtual void applySaturdayDelivery(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, bool isHWT)
		{
			if (dr.holdAtLocation || dr.rs.internalServiceCode == 17)
				return;
			if (dr.rs.internalServiceCode == 11 || dr.rs.internalServiceCode == 12)
				addSurcharge(shipmentSurcharges, 9, 4);
			else if (isHWT)
				packageSurcharges.add(4, 0L);
			else
				addSurcharge(packageSurcharges, 4, 4);
		}

		/// <summary>
		/// Sunday delivery rates row 7 and is reported as code 44 at shipment level.
		/// </summary>
		public virtual void applySundayDelivery(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges)
		{
			if (!dr.holdAtLocation)
				addSurcharge(shipmentSurcharges, 7, 44);
		}

		/// <summary>
		/// Freight COD rates row 22 once per shipment under code 23; other services charge row 23
		/// per package.
		/// </summary>
		public virtual void applyCOD(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges)
		{
			if (isFreight)
				addSurcharge(shipmentSurcharges, 22, 23);
			else
				addSurcharge(packageSurcharges, 23, 23);
		}

		/// <summary>
		/// Residential delivery is skipped when holding at a location or when the ODA code passed
		/// in is 1017, 1019, 1021, 1026 or 1030; freight rates row 29 at shipment level under code
		/// 28.
		/// </summary>
		public virtual void applyResiDelivery(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, int ODASurcharge)
		{
			if (!dr.holdAtLocation)
			{
				switch (ODASurcharge)
				{
					case 1017:
					case 1019:
					case 1021:
					case 1026:
					case 1030:
						break;
					default:
						if (isFreight)
							addSurcharge(shipmentSurcharges, 29, 28);
						else
							addSurcharge(packageSurcharges, 28, 28);
						break;
				}
			}
		}

		/// <summary>
		/// Charged only for freight without drop-off and when the OPA code is below 1018, so an OPA
		/// code of 0 or 1016 still allows it while 1018 and above do not.
		/// </summary>
		public virtual void applyInsidePickup(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, int OPASurcharge, InternalPackageRate pr)
		{
			if (!dr.dropOff)
			{
				if (isFreight && OPASurcharge < 1018)
					addSurcharge(shipmentSurcharges, 34, 34, pr);
			}
		}

		/// <summary>
		/// Same rule as inside pickup, keyed on hold at location and the ODA code, rating row 35.
		/// </summary>
		public virtual void applyInsideDelivery(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, int ODASurcharge, InternalPackageRate pr)
		{
			if (!dr.holdAtLocation)
			{
				if (isFreight && ODASurcharge < 1018)
					addSurcharge(shipmentSurcharges, 35, 35, pr);
			}
		}

		/// <summary>
		/// Returns the service code that was charged, or 0 when nothing applies, so the caller's
		/// OPA code then governs inside pickup. Only freight is charged, at row and code
		/// handlingCode minus 1000.
		/// </summary>
		public virtual int applyOPA(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, int handlingCode)
		{
			int opaCode = 0;
			if (dr.dropOff)
				return opaCode;
			if ((dr.request.origin.isAlaska() || dr.request.origin.isHawaii()) && dr.rs.internalServiceCode == 17)
				return opaCode;
			if (dr.request.origin.isPuertoRico())
				return opaCode;
			if (isFreight)
			{
				opaCode = handlingCode;
				addSurcharge(shipmentSurcharges, handlingCode - 1000, handlingCode - 1000);
			}
			return opaCode;
		}

		/// <summary>
		/// Skips hold at location and a set of origin and destination pairs among isUS48, Alaska,
		/// Hawaii and Puerto Rico; otherwise, like applyOPA, it charges freight only at
		/// handlingCode minus 1000.
		/// </summary>
		public virtual void applyODA(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, int handlingCode)
		{
			if (dr.holdAtLocation)
			
				return;
			
			if (dr.request.origin.isHawaii() && dr.request.destination.isHawaii() && (dr.rs.internalServiceCode == 11 || dr.rs.internalServiceCode == 17))
			
				return;
			
			if ((dr.request.destination.isAlaska() || dr.request.destination.isHawaii()) && dr.rs.internalServiceCode == 17)
			
				return;
			
			if (dr.request.destination.isPuertoRico() && dr.rs.internalServiceCode == 12)
			
				return;
			
			if (dr.request.origin.isUS48() && dr.request.destination.isAlaska())
			
				return;
			
			if (dr.request.origin.isUS48() && dr.request.destination.isHawaii())
			
				return;
			
			if (dr.request.origin.isHawaii() && dr.request.destination.isAlaska())
			
				return;
			
			if (dr.request.origin.isAlaska() && dr.request.destination.isHawaii())
			
				return;
			
			if (isFreight)
			
				addSurcharge(shipmentSurcharges, handlingCode - 1000, handlingCode - 1000);
			

		}

		/// <summary>
		/// Charged to the shipment list, so packages sharing the map keep one entry per code. A
		/// Puerto Rico origin reports code 7 instead of 36. The condition groups as productFlag 'N'
		/// with a non-Alaska origin, or a Puerto Rico origin, since &amp;&amp; binds tighter than
		/// ||. Services 2, 9 and 18 use row 36 above a billing weight of 200 and row 37 otherwise.
		/// </summary>
		public virtual void applyAlaska(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, InternalPackageRate pr, bool isHWT, long shipmentWeight)
		{
			int code = 36;
			SurchargeList sl = shipmentSurcharges;
			if (dr.request.origin.isPuertoRico())
			
				code = 7;
			
			if (dr.rs.productFlag == 'N' && !dr.request.origin.isAlaska() || dr.request.origin.isPuertoRico())
			{
				switch (dr.rs.internalServiceCode)
				{
					case 6:
					case 8:
					case 10:
					case 13:
					case 19:
					case 21:
					case 22:
					case 23:
					case 24:
					case 25:
						addSurcharge(sl, 37, code, pr, shipmentWeight);
						break;
					case 2:
					case 9:
					case 18:
						if (pr.billingWeight.amount > 200L)
							addSurcharge(sl, 36, code, pr, shipmentWeight);
						else
							addSurcharge(sl, 37, code, pr, shipmentWeight);
						break;
					default:
						addSurcharge(sl, 36, code, pr, shipmentWeight);
						break;
				}
			}
		}

		/// <summary>
		/// Mirrors applyAlaska with rows 38 and 39 and code 31. It runs when productFlag is not P,
		/// Y or R and the origin state is not HI, or when the origin state is PR; state codes are
		/// compared without regard to case.
		/// </summary>
		public virtual void applyHawaii(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, InternalPackageRate pr, bool isHWT, long shipmentWeight)
		{
			int code = 31;
			SurchargeList sl = shipmentSurcharges;
			if (dr.request.origin.isPuertoRico())
			
				code = 7;
			
			if (dr.rs.productFlag != 'P' && dr.rs.productFlag != 'Y' && dr.rs.productFlag != 'R' && !dr.request.origin.stateOrProvinceCode.ToLower().Equals("HI".ToLower()) || dr.request.origin.stateOrProvinceCode.ToLower().Equals("PR".ToLower()))
			{
				switch (dr.rs.internalServiceCode)
				{
					case 6:
					case 8:
					case 10:
					case 13:
					case 19:
					case 21:
					case 22:
					case 23:
					case 24:
					case 25:
						addSurcharge(sl, 39, code, pr, shipmentWeight);
						break;
					case 2:
					case 9:
					case 18:
						if (pr.billingWeight.amount > 200L)
							addSurcharge(sl, 38, code, pr, shipmentWeight);
						else
							addSurcharge(sl, 39, code, pr, shipmentWeight);
						break;
					default:
						addSurcharge(sl, 38, code, pr, shipmentWeight);
						break;
				}
			}
		}

		/// <summary>
		/// Untiered remote delivery passes tier 0.
		/// </summary>
		public virtual void applyRemoteDelivery(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, bool isResi) {
			applyRemoteDelivery(dr, packageSurcharges, shipmentSurcharges, isResi, 0);
		}
		/// <summary>
		/// With the tier switch on, the tiered row 86 for residential or 85 otherwise is charged
		/// under code 49 with no destination checks, and tier 0 still builds a plain Surcharge.
		/// With it off, holds, HI and PR destinations, PR origins and freight get nothing, and an
		/// AK destination is charged from row 52 only when the commit code is O#.
		/// </summary>
		public virtual void applyRemoteDelivery(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, bool isResi, int tier)
		{
			if (com.priravik.rate.service.VersionController.isEnabled("dastiers.plc2010")) {
				if (isResi)
					addTieredSurcharge(packageSurcharges, 86, 49, tier, true); 
				else
					addTieredSurcharge(packageSurcharges, 85, 49, tier, false);
			} else {
				string stateOrProvinceCode = dr.request.destination.stateOrProvinceCode;
				string commitCode = dr.request.destination.commitCode;
				if (dr.holdAtLocation || stateOrProvinceCode.ToLower().Equals("HI".ToLower()) || stateOrProvinceCode.ToLower().Equals("PR".ToLower()) || dr.request.origin.stateOrProvinceCode.ToLower().Equals("PR".ToLower()) || isFreight)
					return;
				if (stateOrProvinceCode.ToLower().Equals("AK".ToLower())) {
					if (commitCode != null && commitCode.ToLower().Equals("O#".ToLower()))
						addSurcharge(packageSurcharges, 52, 49);
				} else if (isResi)
					addSurcharge(packageSurcharges, 86, 49);
				else
					addSurcharge(packageSurcharges, 85, 49);
			}
		}

		/// <summary>
		/// Freight rates row 11 at shipment level; other services rate row 10 under code 43, per
		/// package only when getMatContractedInd is 'N' and the service is 1, and at shipment level
		/// otherwise.
		/// </summary>
		public virtual void applyADG(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, InternalPackageRate pr)
		{
			if (isFreight)
				addSurcharge(shipmentSurcharges, 11, 43, pr);
			else if (surchargeTable.getMatContractedInd() == 'N' && dr.rs.internalServiceCode == 1)
				addSurcharge(packageSurcharges, 10, 43, pr);
			else
				addSurcharge(shipmentSurcharges, 10, 43, pr);
		}

		/// <summary>
		/// Freight rates row 14 at shipment level under code 10; other services charge row 15 per
		/// package only for services 1, 5, 7 and 16 with the indicator 'N', and nothing otherwise.
		/// </summary>
		public virtual void applyIDG(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, InternalPackageRate pr)
		{
			if (isFreight)
				addSurcharge(shipmentSurcharges, 14, 10, pr);
			else if (surchargeTable.getMatContractedInd() == 'N' && (dr.rs.internalServiceCode == 1 || dr.rs.internalServiceCode == 7 || dr.rs.internalServiceCode == 5 || dr.rs.internalServiceCode == 16))
				addSurcharge(packageSurcharges, 15, 10, pr);
		}

		/// <summary>
		/// Flat row 53 per package; the package's weight is not used.
		/// </summary>
		public virtual void applyOversize(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, InternalPackageRate pr)
		{
			addSurcharge(packageSurcharges, 53, 53);
		}

		/// <summary>
		/// Dry ice is not charged when any package in the request carries code 14 or 4, nor for
		/// freight.
		/// </summary>
		public virtual void applyDryIce(DomesticRater dr, SurchargeList packageSurcharges)
		{
			if (!shipmentHasDG(dr.request.userPackages) && !isFreight)
				addSurcharge(packageSurcharges, 50, 50);
		}

		/// <summary>
		/// Older rule: adds flat row 60 under code 60 on each call, so each of codes 16, 61 and 62
		/// in the list adds its own entry.
		/// </summary>
		public virtual void applyAdditionalHandling(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges)
		{
			addSurcharge(packageSurcharges, 60, 60);
		}

		/// <summary>
		/// Only for the overnight, second day and saver services checked here, rates each code
		/// present (61 and 62 only when their switch is on, 16 through row 60) and adds one
		/// surcharge with the largest amount; ties go to 61, then 62. If none applies, a code 61
		/// entry with amount 0 is still added.
		/// </summary>
		public virtual void applyAdditionalHandling(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, string[] specialServices)
		{
			com.priravik.rate.service.@internal.Surcharge surcharge = new com.priravik.rate.service.@internal.Surcharge();
			long dimAmount = 0L;
			long weightAmount = 0L;
			long code16Amount = 0L;
			if (DomesticRater.isItPriorityOvernightService(dr.internalServiceCode) || DomesticRater.isItStandardOvernightService(dr.internalServiceCode) || DomesticRater.isItExpressSecondDayService(dr.internalServiceCode) || DomesticRater.isItExpressSaverService(dr.internalServiceCode))
			{
				for (int i = 0; i < specialServices.Length; i++)
				{
					int serviceCode = com.priravik.rate.util.Text.parseInt(specialServices[i]);
					if (serviceCode == 61 && com.priravik.rate.service.VersionController.isEnabled("express.ahs.dim"))
						dimAmount = getSurchargeAmount(null, 61);
					if (serviceCode == 62 && com.priravik.rate.service.VersionController.isEnabled("express.ahs.weight"))
						weightAmount = getSurchargeAmount(null, 62);
					if (serviceCode == 16)
						code16Amount = getSurchargeAmount(null, 60);
				}
				if (dimAmount >= weightAmount && dimAmount >= code16Amount)
				{
					surcharge.amount = dimAmount;
					surcharge.code = "" + 61;
				}
				else if (weightAmount >= code16Amount)
				{
					surcharge.amount = weightAmount;
					surcharge.code = "" + 62;
				}
				else
				{
					surcharge.amount = code16Amount;
					surcharge.code = "" + 60;
				}
				packageSurcharges.add(surcharge);
			}
		}

		/// <summary>
		/// Code 91 for non-freight when dr.rs.PR is false: in USD it is charged only below a
		/// declared value of 50000, in any other currency always, and never with codes 1, 23, 4 or
		/// 14 on the package. The currency check is exact, so "usd" counts as a non-USD currency.
		/// </summary>
		public virtual void applyDirectSignature(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, string declaredValueCurrencyCode, com.priravik.rate.service.@internal.UserPackage up)
		{
			if (!dr.rs.PR && !isFreight)
			{
				bool chargeable = false;
				if (declaredValueCurrencyCode == "USD" && up.declaredValue < 50000L)
				
					chargeable = true;
				
				else if (declaredValueCurrencyCode != "USD")
				
					chargeable = true;
				
				if (specialServiceIsSet(up.specialServices, 1) || specialServiceIsSet(up.specialServices, 23) || specialServiceIsSet(up.specialServices, 4) || specialServiceIsSet(up.specialServices, 14))
				
					chargeable = false;
				
				if (chargeable)
				
					addSurcharge(packageSurcharges, 91, 91);
				
			}
		}

		/// <summary>
		/// Code 92 needs residential code 28 on the package, none of codes 1, 23, 4 or 14, and the
		/// same declared value and currency test as direct signature.
		/// </summary>
		public virtual void applyIndirectSignature(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, string declaredValueCurrencyCode, com.priravik.rate.service.@internal.UserPackage up)
		{
			if (!dr.rs.PR && !isFreight)
			{
				bool chargeable = false;
				if (specialServiceIsSet(up.specialServices, 1) || specialServiceIsSet(up.specialServices, 23) || specialServiceIsSet(up.specialServices, 4) || specialServiceIsSet(up.specialServices, 14))
				
					chargeable = false;
				
				else
				
					chargeable = true;
				
				if (specialServiceIsSet(up.specialServices, 28) && chargeable != false)
				{
					if (declaredValueCurrencyCode == "USD" && up.declaredValue < 50000L)
					
						chargeable = true;
					
					else if (declaredValueCurrencyCode != "USD")
					
						chargeable = true;
					
					else
					
						chargeable = false;
					
				}
				else
				
					chargeable = false;
				
				if (chargeable)
				
					addSurcharge(packageSurcharges, 92, 92);
				
			}
		}

		/// <summary>
		/// Code 93 for non-freight when dr.rs.PR is false and code 1 is absent, with no declared
		/// value test.
		/// </summary>
		public virtual void applyAdultSignature(DomesticRater dr, SurchargeList packageSurcharges, SurchargeList shipmentSurcharges, string declaredValueCurrencyCode, com.priravik.rate.service.@internal.UserPackage up)
		{
			if (!dr.rs.PR && !isFreight && !specialServiceIsSet(up.specialServices, 1))
			
				addSurcharge(packageSurcharges, 93, 93);
			
		}

		/// <summary>
		/// Sums selected codes over every package in rs, then for each total above its cap row
		/// rewrites the packages through applyCap and returns the capped codes as strings. The
		/// residential, remote delivery, COD and signature caps need isHWT; the Saturday pickup cap
		/// does not. applyCap rewrites dr.rs, not the rs argument, and a null rs gives no totals
		/// and an empty result.
		/// </summary>
		public virtual string[] applyCaps(DomesticRate rs, bool isHWT)
		{
			java.util.Hashtable cappedCodes = new java.util.Hashtable();
			// Keeps the tier of the last DasSurcharge seen in any package, which the tiered remote
			// delivery cap uses.
			int tier = 0;
			double resiTotal = 0.0;
			double remoteDeliveryTotal = 0.0;
			double codTotal = 0.0;
			double signatureTotal = 0.0;
			double saturdayPickupTotal = 0.0;
			// Only the last signature code seen is kept, so different signature codes across
			// packages share one total and one cap.
			int signatureCode = 0;
			if (rs != null)
			{
				for (int i = 0; i < rs.packageRates.Length; i++)
				{
					InternalPackageRate internalPackageRate = (InternalPackageRate)rs.packageRates[i];
					if (internalPackageRate != null && internalPackageRate.surcharges != null)
					{
						for (int j = 0; j < internalPackageRate.surcharges.Length; j++)
						{
							long surchargeAmount = 0L;
							string surchargeCode = null;
							object packageSurcharge = internalPackageRate.surcharges[j];
							if (packageSurcharge != null)
							{
								if (typeof(com.priravik.rate.service.@internal.DasSurcharge).IsInstanceOfType(packageSurcharge))
								{
									surchargeAmount = ((com.priravik.rate.service.@internal.DasSurcharge)packageSurcharge).amount;
									surchargeCode = ((com.priravik.rate.service.@internal.DasSurcharge)packageSurcharge).code;
									tier = ((com.priravik.rate.service.@internal.DasSurcharge)packageSurcharge).tier;
								}
								else
								{
									surchargeAmount = ((com.priravik.rate.service.@internal.Surcharge)packageSurcharge).amount;
									surchargeCode = ((com.priravik.rate.service.@internal.Surcharge)packageSurcharge).code;
								}
							}
							if (packageSurcharge != null && surchargeCode != null)
							{
								// Each counted case uses continue to move to the next surcharge;
								// only code 5 breaks out of the switch to reach the Saturday
								// pickup total below it.
								switch (com.priravik.rate.util.Text.parseInt(surchargeCode))
								{
									case 28:
										if (!isFreight)
											resiTotal += (double)surchargeAmount;
										continue;
									// Remote delivery to an AK destination is not totalled; a null
									// state counts as not AK.
									case 49:
										if (!isFreight && (dr.request.destination.stateOrProvinceCode == null || !dr.request.destination.stateOrProvinceCode.ToLower().Equals("AK".ToLower())))
											remoteDeliveryTotal += (double)surchargeAmount;
										continue;
									// COD is not totalled for first overnight services.
									case 23:
										if (!DomesticRater.isItFirstOvernightService(dr.rs.internalServiceCode) && !isFreight)
											codTotal += (double)surchargeAmount;
										continue;
									case 93:
									case 91:
									case 92:
										if (!isFreight)
										{
											signatureCode = com.priravik.rate.util.Text.parseInt(surchargeCode);
											signatureTotal += (double)surchargeAmount;
										}
										continue;
									default:
										continue;
									case 5:
										break;
								}
								if (!isFreight)
									saturdayPickupTotal += (double)surchargeAmount;
							}
						}
					}
				}
			}
			// The residential cap is row 31; for example three packages at 400 total 1200, and
			// with a cap of 1000 the first package's charge becomes 1000 and the others' charges
			// are removed.
			if (isHWT && resiTotal > 0.0)
			{
				long capAmount = getSurchargeAmount(null, 31);
				if (resiTotal > (double)capAmount)
				{
					applyCap(28, capAmount);
					cappedCodes.put("" + 28, "");
				}
			}
			if (isHWT && remoteDeliveryTotal > 0.0)
			{
				long capAmount = 0L;
				bool hasResidential = false;
				// Only the first user package decides the cap row: 40 when it has code 28, and 41
				// otherwise.
				if (dr.request.userPackages != null && dr.request.userPackages[0] != null && dr.request.userPackages[0].specialServices != null)
				{
					for (int i = 0; i < dr.request.userPackages[0].specialServices.Length; i++)
					{
						if (com.priravik.rate.util.Text.parseInt(dr.request.userPackages[0].specialServices[i]) == 28)
						{
							hasResidential = true;
							break;
						}
					}
				}
				if (com.priravik.rate.service.VersionController.isEnabled("dastiers.plc2010")) {
					capAmount = getTieredSurchargeAmount(!hasResidential ? 41 : 40, tier);
					if (remoteDeliveryTotal > (double)capAmount) {
						applyCap(49, capAmount);
						cappedCodes.put("" + 49, "");
					}
				} else {
					capAmount = getSurchargeAmount(null, (!hasResidential) ? 41 : 40);
					if (remoteDeliveryTotal > (double)capAmount)
					{
						applyCap(49, capAmount);
						cappedCodes.put("" + 49, "");
					}
				}
			}
			if (isHWT && codTotal > 0.0)
			{
				long capAmount = getSurchargeAmount(null, 44);
				if (codTotal > (double)capAmount)
				{
					applyCap(23, capAmount);
					cappedCodes.put("" + 23, "");
				}
			}
			if (isHWT && signatureTotal > 0.0)
			{
				long capAmount = 0L;
				switch (signatureCode)
				{
					case 93:
						capAmount = getSurchargeAmount(null, 48);
						break;
					case 91:
						capAmount = getSurchargeAmount(null, 46);
						break;
					case 92:
						capAmount = getSurchargeAmount(null, 45);
						break;
				}
				if (signatureTotal > (double)capAmount)
				{
					applyCap(signatureCode, capAmount);
					cappedCodes.put("" + signatureCode, "");
				}
			}
			// Saturday pickup is capped from row 42 whether or not isHWT is set.
			if (saturdayPickupTotal > 0.0)
			{
				long capAmount = getSurchargeAmount(null, 42);
				if (saturdayPickupTotal > (double)capAmount)
				{
					applyCap(5, capAmount);
					cappedCodes.put("" + 5, "");
				}
			}
			// The map serves as a set, so each capped code appears once, in Hashtable order.
			return (string[])cappedCodes.keySet().toArray(new string[0]);
		}

		/// <summary>
		/// Walks dr.rs packages in order. In the first package holding the code, the first matching
		/// surcharge is set to capAmount and marked capped, and netCharge moves by the difference;
		/// in each later package the first match is removed and its amount subtracted. Example:
		/// 400, 400 and 400 with a cap of 1000 change netCharge by +600, -400 and -400, a drop of
		/// 200. Returns true when any match was found.
		/// </summary>
		private bool applyCap(int surchargeCode, long capAmount)
		{
			bool result = false;
			if (dr.rs != null && dr.rs.packageRates != null)
			{
				for (int i = 0; i < dr.rs.packageRates.Length; i++)
				{
					InternalPackageRate internalPackageRate = (InternalPackageRate)dr.rs.packageRates[i];
					if (internalPackageRate != null && internalPackageRate.surcharges != null)
					{
						// The array is copied into a list so an entry can be removed, and is
						// written back to the package even when nothing changed.
						java.util.ArrayList arrayList = new java.util.ArrayList(java.util.Arrays.asList(internalPackageRate.surcharges));
						java.util.Iterator iterator = arrayList.iterator();
						while (iterator.hasNext())
						{
							com.priravik.rate.service.@internal.Surcharge surcharge = (com.priravik.rate.service.@internal.Surcharge)iterator.next();
							// The break means only one entry per package is touched; a second
							// entry with the same code stays.
							if (com.priravik.rate.util.Text.parseInt(surcharge.code) == surchargeCode)
							{
								if (result)
								{
									internalPackageRate.netCharge -= surcharge.amount;
									iterator.remove();
									break;
								}
								internalPackageRate.netCharge += capAmount - surcharge.amount;
								surcharge.amount = capAmount;
								surcharge.capped = true;
								result = true;
								break;
							}
						}
						internalPackageRate.surcharges = (com.priravik.rate.service.@internal.Surcharge[])arrayList.toArray(new com.priravik.rate.service.@internal.Surcharge[0]);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// surchargeMap is a flat array read two at a time, so the type for the code at index i
		/// sits at index i + 1.
		/// </summary>
		public static int getSurchargeType(int surchargeCode)
		{
			for (int i = 0; i < surchargeMap.Length; i += 2)
			{
				if (surchargeCode == surchargeMap[i])
				
					return surchargeMap[i + 1];
				
			}
			return 0;
		}

		/// <summary>
		/// Parses the string code and looks it up as an int.
		/// </summary>
		public static int getSurchargeType(string surchargeCode)
		{
			return getSurchargeType(com.priravik.rate.util.Text.parseInt(surchargeCode));
		}

		/// <summary>
		/// Any package with code 14 or 4 counts as dangerous goods. A package with a null service
		/// list has none of these codes.
		/// </summary>
		private bool shipmentHasDG(com.priravik.rate.service.@internal.UserPackage[] upa)
		{
			for (int i = 0; i < upa.Length; i++)
			{
				for (int j = 0; upa[i].specialServices != null && j < upa[i].specialServices.Length; j++)
				{
					if (com.priravik.rate.util.Text.parseInt(upa[i].specialServices[j]) == 14 || 
						com.priravik.rate.util.Text.parseInt(upa[i].specialServices[j]) == 4)
						return true;
				}
			}
			return false;
		}
	}
}
