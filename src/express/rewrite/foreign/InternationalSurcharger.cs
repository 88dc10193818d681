/*
 * Works out the surcharges for one international express package and stores them on the package
 * rate. applySurcharges drives the work. It may first append service "7" to the first package's
 * special services. Then it turns each special-service code into a flat, unit-or-flat, OPA/ODA or
 * dry ice surcharge. After that it adds the fuel, declared value and early bird surcharges, in
 * that order. Every step appends to the inherited surcharges list, which
 * setSurchargesToPackageRate hands over at the end. The fuel step sums earlier entries of that
 * list, so surcharges added after it stay outside the fuel base.
 */
using System;
using System.Collections;

namespace com.priravik.rate.express.rewrite.foreign
{

	/// <summary> Apply International Surcharges.
	/// </summary>
	using com.priravik.rate.express.Entities;
	using com.priravik.rate.service.@internal;
	using com.priravik.rate.util;
	using com.priravik.rate.service;
	public class InternationalSurcharger:ForeignSurcharger
	{
		
		/// <summary>
		/// The same object as the rate given to the constructor, cast to InternationalRate so the
		/// code can reach its request, rateTable, ctryTable, currency and internal service code.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x4)]
		public InternationalRate intlRate;
		/// <summary>
		/// The cast needs the ForeignRate to be an InternationalRate; any other subtype throws
		/// InvalidCastException here, after the base constructor has run.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public InternationalSurcharger(ForeignRate rate, InternalPackageRate pkgRate):base(rate, pkgRate)
		{
			intlRate = null;

			intlRate = (InternationalRate) (rate);
		}
		/// <summary>
		/// Builds the fuel base from net freight plus selected surcharges already in the list, then
		/// lets calcFuelSurcharge price it with the table's fuel charge and waiver; a null result
		/// adds nothing. Example: baseCharge 10000 less totalFreightDiscount 1500 and rebate 500
		/// gives 8000, and a code 32 surcharge of 700 raises it to 8700.
		/// </summary>
		private void  applyFuelSurcharge()
		{
			long amount = pkgRate.baseCharge - (pkgRate.totalFreightDiscount + pkgRate.rebate);
			// With this switch on, any origin qualifies unless the country table's region code is
			// EMEA (case ignored); in that case the base stays at net freight.
			if(VersionController.isEnabled("express.offline.intl.add_surcharges"))
			{
				if(!(intlRate.ctryTable.getRegionCode() != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(intlRate.ctryTable.getRegionCode(), "EMEA")))
				{
					for(java.util.Iterator iter = surcharges.iterator(); iter.hasNext(); )
					{
						com.priravik.rate.service.@internal.Surcharge sc = (com.priravik.rate.service.@internal.Surcharge) iter.next();
						// Codes 4, 5, 32, 33 and 103 join the base; 34 joins only for a US origin;
						// any other code, such as fuel or early bird, is left out.
						switch(Text.parseInt(sc.code))
						{
							
							case 4: 
							
							case 5: 
							
							case 32: 
							
							case 33: 
							
							case 103: 
								amount += sc.amount;
								break;
							
							case 34: 
								if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(intlRate.request.origin.countryCode, "US"))
									amount += sc.amount;
								break;
							
						}
					}
				}
			}
			else
			{
				// With the switch off, only US or CA origins enter the loop, and the inner test
				// admits only US, so a CA origin keeps the base at net freight.
				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(intlRate.request.origin.countryCode, "US") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(intlRate.request.origin.countryCode, "CA"))
				{
					for(java.util.Iterator iter = surcharges.iterator(); iter.hasNext(); )
					{
						com.priravik.rate.service.@internal.Surcharge sc = (com.priravik.rate.service.@internal.Surcharge) iter.next();
						if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(intlRate.request.origin.countryCode, "US"))
							switch(Text.parseInt(sc.code))
							{
								
								case 4: 
								
								case 5: 
								
								case 32: 
								
								case 33: 
								
								case 103: 
									amount += sc.amount;
									break;
								
								case 34: 
									if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(intlRate.request.origin.countryCode, "US"))
										amount += sc.amount;
									break;
								
							}
					}
				}
			}
			com.priravik.rate.service.@internal.Surcharge fuelSurcharge = calcFuelSurcharge(amount, intlRate.rateTable.getFuelCharge(), intlRate.rateTable.getFuelWaiver(), intlRate.transType);
			
			if(fuelSurcharge != null)
				surcharges.add(fuelSurcharge);
		}
		
		/// <summary>
		/// Inspects and changes only the first user package: a US destination whose state code is
		/// AK, HI or PR (case ignored) gets service "7" appended through addToSpecialServicesArray.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x0)]
		public virtual void  setOffshoreSurchargeSpecialServiceIfApplicable()
		{
			com.priravik.rate.service.@internal.RateRequest requestPackage = intlRate.request;
			System.String destinationStateCode = requestPackage.destination.stateOrProvinceCode;
			System.String destinationCountryCode = requestPackage.destination.countryCode;
			if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destinationCountryCode, "US"))
				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destinationStateCode, "AK") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destinationStateCode, "HI") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destinationStateCode, "PR"))
					requestPackage.userPackages[0].specialServices = addToSpecialServicesArray(requestPackage.userPackages[0].specialServices, new System.Text.StringBuilder().Append("").Append(7).ToString());
		}
		/// <summary>
		/// Walks the first package's special services once, adding the surcharge each code maps to,
		/// then runs the fuel, declared value and early bird steps before handing the list to the
		/// package rate.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public override void  applySurcharges()
		{
			IntlRateTable torrt = intlRate.rateTable;
			com.priravik.rate.service.@internal.RateRequest requestPackage = intlRate.request;
			// Runs before specialServices is read below, so an appended "7" is seen by the loop
			// and priced as case 7.
			setOffshoreSurchargeSpecialServiceIfApplicable();
			if(VersionController.isEnabled("express.offline.opaOda"))
				checkOpaOdaSurchargeApplicable();
			// Only userPackages[0] is scanned here, while shipmentHasDG in the dry ice step checks
			// every package.
			System.String[] specialServices = requestPackage.userPackages[0].specialServices;
			long surchargeAmount = 0;
			int surchargeCode = 0;
			int specialServiceCode = 0;
			for(int i = 0; i < specialServices.Length; i++)
			{
				// Case labels are special-service codes; the code strings passed to
				// applyFlatSurcharge are surcharge codes and differ, e.g. service 9 yields "5" and
				// service 3 yields "4".
				specialServiceCode = Text.parseInt(specialServices[i]);
				surchargeCode = 0;
				switch(specialServiceCode)
				{
					
					case 9: 
						int aSPWaiver = 10000;
						//set the waiver to a out of range value will enforce the surcharge applied.
						if(VersionController.isEnabled("express.offline.calculate.waivers"))
							aSPWaiver = torrt.getSaturdayPickupWaiver();
						// A drop-off shipment still goes through applyFlatSurcharge, only with an
						// amount of 0.
						if(foreignRate.dropOff)
							surchargeAmount = 0;
						else
							surchargeAmount = torrt.getSatPuChg();
						applyFlatSurcharge((int) surchargeAmount, aSPWaiver, new System.Text.StringBuilder().Append("").Append(5).ToString(), "", true);
						break;
					
					
					case 3: 
						// Hold at location zeroes the amount the same way; the waiver comes from
						// the table whatever the waiver switch says, unlike cases 9, 7, 14 and 4.
						if(intlRate.holdAtLocation)
							surchargeAmount = 0;
						else
							surchargeAmount = torrt.getSatDlvChg();
						applyFlatSurcharge((int) surchargeAmount, (int) torrt.getSatDelWaiver(), new System.Text.StringBuilder().Append("").Append(4).ToString(), "", true);
						break;
					
					
					case 1006: 
						
						// With the OPA/ODA switch off, code 32 is built from the flat pickup
						// charge after the switch statement through surchargeCode; with it on, the
						// weight-based OPA surcharge is added directly.
						if(!VersionController.isEnabled("express.offline.opaOda"))
						{
							surchargeCode = 32;
							surchargeAmount = torrt.getH3Pickup();
						}
						else
						{
							// Priced from the billing weight with the table's OPA rate, minimum
							// charge and waiver.
							com.priravik.rate.service.@internal.Surcharge opaSurcharge = calcOpaSurcharge(pkgRate.billingWeight.amount, torrt.getOpaRate(), torrt.getOpaMinCharge(), torrt.getOpaWaiver());
							surcharges.add(opaSurcharge);
						}
						break;
					
					
					case 1000: 
						if(VersionController.isEnabled("express.offline.opaOda"))
						{
							// Weight-based like the OPA case, from the ODA rate, charge and
							// waiver; with the switch off, service 1000 adds nothing.
							com.priravik.rate.service.@internal.Surcharge odaSurcharge = calcOdaSurcharge(pkgRate.billingWeight.amount, torrt.getOdaRate(), torrt.getOdaCharge(), torrt.getOdaWaiver());
							surcharges.add(odaSurcharge);
						}
						else
							surchargeAmount = 0;
						break;
					
					
					case 7: 
						int anOOWaiver = 10000;
						//set the waiver to a out of range value will enforce the surcharge applied.
						if(VersionController.isEnabled("express.offline.calculate.waivers"))
							anOOWaiver = torrt.getOffshoreWaiver();
						applyFlatSurcharge((int) torrt.getOffshoreCharge(), anOOWaiver, new System.Text.StringBuilder().Append("").Append(7).ToString(), "", true);
						break;
					
					
					case 14: 
						int anADGWaiver = 10000;
						//set the waiver to a out of range value will enforce the surcharge applied.
						if(VersionController.isEnabled("express.offline.calculate.waivers"))
							anADGWaiver = (int) torrt.getAdgWaiver();
						// Billing weight and table values are narrowed to int before the call;
						// service 14 yields surcharge code "43" and service 4 yields "10".
						applyUnitOrFlatSurcharge((int) pkgRate.billingWeight.amount, (int) torrt.getAdgPerLbs(), (int) torrt.getAdgCharge(), anADGWaiver, new System.Text.StringBuilder().Append("").Append(43).ToString(), "", true);
						break;
					
					
					case 4: 
						int anIDGWaiver = 10000;
						//set the waiver to a out of range value will enforce the surcharge applied.
						if(VersionController.isEnabled("express.offline.calculate.waivers"))
							anIDGWaiver = (int) torrt.getIdgWaiver();
						applyUnitOrFlatSurcharge((int) pkgRate.billingWeight.amount, (int) torrt.getIdgPerLbs(), (int) torrt.getIdgCharge(), anIDGWaiver, new System.Text.StringBuilder().Append("").Append(10).ToString(), "", true);
						break;
					
					
					// Services 101 to 106 share surcharge "337"; likewise 107–109 give "339",
					// 110–112 "340", 113 "341", 114–115 "342" and 19 "348".
					case 101: 
					
					
					case 102: 
					
					
					case 103: 
					
					
					case 104: 
					
					
					case 105: 
					
					
					case 106: 
						
						applyFlatSurcharge((int) torrt.getDspSurcharge(), (int) torrt.getDspWaiver(), new System.Text.StringBuilder().Append("").Append(337).ToString(), "", true);
						break;
					
					
					case 107: 
					
					
					case 108: 
					
					
					case 109: 
						
						applyFlatSurcharge((int) torrt.getDeaSurcharge(), (int) torrt.getDeaWaiver(), new System.Text.StringBuilder().Append("").Append(339).ToString(), "", true);
						break;
					
					
					case 110: 
					
					
					case 111: 
					
					
					case 112: 
						
						applyFlatSurcharge((int) torrt.getXptSurcharge(), (int) torrt.getXptWaiver(), new System.Text.StringBuilder().Append("").Append(340).ToString(), "", true);
						break;
					
					
					case 113: 
						
						applyFlatSurcharge((int) torrt.getCrntSurcharge(), (int) torrt.getCrntWaiver(), new System.Text.StringBuilder().Append("").Append(341).ToString(), "", true);
						break;
					
					
					case 114: 
					
					
					case 115: 
						
						applyFlatSurcharge((int) torrt.getNbdSurcharge(), (int) torrt.getNbdWaiver(), new System.Text.StringBuilder().Append("").Append(342).ToString(), "", true);
						break;
					
					
					case 19: 
						
						applyFlatSurcharge((int) torrt.getTpcSurcharge(), (int) torrt.getTpcWaiver(), new System.Text.StringBuilder().Append("").Append(348).ToString(), "", true);
						break;
					
					
					// Service 5 is matched here, so it skips the default branch, but it adds no
					// surcharge.
					case 5: 
						break;
					
					
					case 6: 
						// The whole package array is passed, so dry ice is skipped when any
						// package, not only the first, carries service 14 or 4.
						if(VersionController.isEnabled("express.dryIceSurcharge"))
							applyDryIce(requestPackage.userPackages, surcharges, intlRate.rateTable);

						break;
					
					
					default: 
						surchargeAmount = 0;
						break;
					
				}
				// Only the 1006 path with OPA/ODA switched off sets surchargeCode; every other case adds
				// its surcharge itself, and surchargeCode resets to 0 on each pass.
				if(surchargeCode != 0)
				{
					com.priravik.rate.service.@internal.Surcharge sur = new com.priravik.rate.service.@internal.Surcharge();
					sur.amount = surchargeAmount;
					sur.code = new System.Text.StringBuilder().Append(surchargeCode).Append("").ToString();
					surcharges.add(sur);
				}
			}
			// Fuel runs after the loop so it can sum the surcharges just added; declared value and
			// early bird come after it and so never enter the fuel base.
			applyFuelSurcharge();
			applyDeclaredValueSurcharge();
			applyEarlyBirdSurcharge();
			
			// Called last so the package rate receives every surcharge added above.
			setSurchargesToPackageRate();
		}
		/// <summary>
		/// Early bird services (57, 58, 59, 65, 67) carry the band amount of the destination postal
		/// code times the table's waiver, which is scaled by 10000. BANDPOST lists the countries and
		/// the amount of each band; the country's postal table (e.g. CAPOST) gives the band.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void  applyEarlyBirdSurcharge()
		{
			switch(Text.parseInt(intlRate.request.service))
			{
				case 57: 
				case 58: 
				case 59: 
				case 65: 
				case 67: 
					long bandAmount = 0;
					System.String countryCode = intlRate.request.destination.countryCode;
					BandPostal bandPostal = (BandPostal) intlRate.util.openTable("BANDPOST.tbl", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.BandPostalDataComponent)), true, 231);
					// A country not listed in BANDPOST still gets an early bird entry, with amount
					// 0.
					if(bandPostal.isCountryInList(countryCode))
					{
						xxPost postal = (xxPost) intlRate.util.openTable(countryCode + "POST.tbl", java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.xxPostDataComponent)), true, 231);
						int band = postal.getBandNumberFromPostalCode(intlRate.request.destination.postalCode);
						long[] bandAmounts = bandPostal.getBandLine().getBandAmounts();
						// Bands count from 1: band 3 reads bandAmounts[2]; band 0 or a band past
						// the array end leaves the amount at 0.
						if(band > 0 && bandAmounts != null && band <= bandAmounts.Length)
							bandAmount = bandAmounts[band - 1];
					}
					com.priravik.rate.service.@internal.Surcharge sur = new com.priravik.rate.service.@internal.Surcharge();
					// Example: band amount 1200 and waiver 7500 give 1200 * 7500 / 10000 = 900;
					// integer division drops any remainder.
					sur.amount = bandAmount * intlRate.rateTable.getEbWaiver() / 10000;
					sur.code = "" + com.priravik.rate.RateDefs.SUR_EARLYBIRD;
					sur.description = "Early Bird Surcharge";
					surcharges.add(sur);
					break;
			}
		}
		/* this is used to check if there is DG services applied*/
		private bool shipmentHasDG(com.priravik.rate.service.@internal.UserPackage[] upa)
		{
			// Returns true at the first package whose services include 14 or 4; an empty array, or
			// packages with no services, gives false.
			for(int i = 0; i < upa.Length; i++)
				for(int j = 0; j < upa[i].specialServices.Length; j++)
					if(Text.parseInt(upa[i].specialServices[j]) == 14 || Text.parseInt(upa[i].specialServices[j]) == 4)
						return true;
			return false;
		}
		/* Declared value surcharge */
		private void  applyDeclaredValueSurcharge()
		{
			// Internal service codes 2, 6, 62 and 66 get no declared value surcharge, and a
			// computed amount of 0 or less is not added.
			if(intlRate.internalServiceCode == 2 || intlRate.internalServiceCode == 6 || intlRate.internalServiceCode == 62 || intlRate.internalServiceCode == 66)
				return ;
			// Only the table's declared value base is multiplied by 100 before pricing; the pound,
			// rate and waiver values pass through unchanged.
			com.priravik.rate.service.@internal.Surcharge declValSurcharge = getDeclaredValueSurcharge(intlRate.rateTable.getDeclValLb(), intlRate.rateTable.getDeclValBase() * 100L, intlRate.rateTable.getDeclValRate(), intlRate.rateTable.getDeclValWaiver());
			if(declValSurcharge.amount > 0)
				surcharges.add(declValSurcharge);
		}
		//applies the dry ice surcharge
		public virtual void  applyDryIce(com.priravik.rate.service.@internal.UserPackage[] up, java.util.ArrayList surcharges, IntlRateTable irt)
		{
			//check if the there are dg services in this shipment
			if(!shipmentHasDG(up))
			{
				// Only these eleven internal service codes get dry ice, and only when no package
				// has service 14 or 4.
				if(intlRate.internalServiceCode == 1 || intlRate.internalServiceCode == 2 || intlRate.internalServiceCode == 6 || intlRate.internalServiceCode == 15 || intlRate.internalServiceCode == 25 || intlRate.internalServiceCode == 37 || intlRate.internalServiceCode == 5 || intlRate.internalServiceCode == 41 || intlRate.internalServiceCode == 61 || intlRate.internalServiceCode == 62 || intlRate.internalServiceCode == 66)
				{
					com.priravik.rate.service.@internal.Surcharge dispc = new com.priravik.rate.service.@internal.Surcharge();
					dispc.amount = irt.getDryIceSurcharge();
					dispc.amount *= irt.getDryIcewaiver();
					dispc.code = new System.Text.StringBuilder().Append("").Append(50).ToString();
					// The product of the table's dry ice charge and its waiver is rounded by
					// ExpressRounding with the rate's currency code before being stored as code
					// "50".
					dispc.amount = ExpressRounding.round(dispc.amount, 6, intlRate.currencyCode);
					// Adds to the list passed in, which applySurcharges supplies as the inherited
					// surcharges field.
					surcharges.add(dispc);
				}
			}
		}
	}
}
