/*
 * Computes the in-memory SmartPost surcharges for one package and stores them on the
 * InternalPackageRate. applySurcharges loads the customer profile's and the list profile's
 * extra-service tables for the request's origin and destination countries. It turns each requested
 * special service into a Surcharge through getSurchargeByCode, then adds a fuel surcharge from
 * getFuelSurcharge, computed over the net freight and those surcharges. Lookup codes such as
 * "SUR_DAS" are translated into table codes and descriptions through the rows of
 * lookupCodesToDatabaseCodes. validateSpecialServices is a separate static check on a list of
 * special-service names.
 */
using RatingException = com.priravik.rate.RatingException;

using com.priravik.rate.express.Entities;
using com.priravik.rate.logging;
using com.priravik.rate.express.rewrite;
using com.priravik.rate.service;
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.util;
using com.priravik.rate.express.DataAccess;

namespace com.priravik.rate.smartpost
{
	using com.priravik.rate.service.@internal;
	/// <summary> SmartpostSurcharger, currently handles simple in-memory surcharges only.
	/// More complicated ones (such as fuel and dimensional) aren't wrapped in this class.
	/// </summary>
	public class SmartpostSurcharger
	{
		private static readonly System.String[] validSpecialServices = new System.String[]{"SUR_NON_MACHINABLE", "SUR_DAS", "SUR_TUBE", "SUR_DELIVERY_CONFIRMATION"};
		private const System.String SUR_NON_MACHINABLE = "SNONMCH";
		private const System.String SUR_DAS = "SUSDAS";
		private const System.String SUR_DELIVERY_CONFIRMATION = "DELCONF";
		private const System.String SUR_TUBE = "SPTUBE";
		/// <summary>
		/// Each row is {lookup code, table code, description}. Both static finders below scan the
		/// rows by column 0 and return null for an unknown code.
		/// </summary>
		private static readonly System.String[][] lookupCodesToDatabaseCodes = new System.String[][]{new System.String[]{"SUR_NON_MACHINABLE", SUR_NON_MACHINABLE, "Non-Machinable"}, new System.String[]{"SUR_DAS", SUR_DAS, "Destination Area"}, new System.String[]{"SUR_TUBE", SUR_TUBE, "Tube Delivery"}, new System.String[]{"SUR_DELIVERY_CONFIRMATION", SUR_DELIVERY_CONFIRMATION, "Delivery Confirmation"}};
		
		private SmartpostRater rater;
		private SmartpostRate rs;
		private Logger logger;
		private com.priravik.rate.ground.dao.DataAccessHelper dah;
		
		private static System.String getSurchargeDescriptionFromLookupCode(System.String lookupCode)
		{
			for (int i = 0; i < lookupCodesToDatabaseCodes.Length; i++)
				if (lookupCodesToDatabaseCodes[i][0].Equals(lookupCode))
					return lookupCodesToDatabaseCodes[i][2];
			return null;
		}
		private static System.String getDatabaseCodeFromLookupCode(System.String lookupCode)
		{
			for (int i = 0; i < lookupCodesToDatabaseCodes.Length; i++)
				if (lookupCodesToDatabaseCodes[i][0].Equals(lookupCode))
					return lookupCodesToDatabaseCodes[i][1];
			return null;
		}

        /// <summary>
        /// The logger and the data-access helper come from util. The cast requires util.dah to be a
        /// ground DataAccessHelper; otherwise construction throws InvalidCastException.
        /// </summary>
        public SmartpostSurcharger(SmartpostRater rater, com.priravik.rate.express.Util util, SmartpostRate rs)
        {
            this.rater = null;
            this.rs = null;
            logger = null;
            dah = null;
            this.rater = rater;
            this.rs = rs;
            this.logger = util.logger;
            this.dah = (com.priravik.rate.ground.dao.DataAccessHelper) util.dah;
            return;
        }

		public static void  validateSpecialServices(System.String[] specialServices)
		{
			if (specialServices != null)
			{
				for (int i = 0; i < specialServices.Length; i++)
				{
					// Null and empty entries pass. Any other value not found in
					// validSpecialServices raises RatingException 917 at the first such entry.
					if (specialServices[i] != null && !specialServices[i].Equals("") && Text.findInArray(validSpecialServices, specialServices[i]) < 0)
						throw new RatingException(917, "An invalid accessorial was entered.");
				}
			}
		}
		
		public virtual Surcharge getSurchargeByCode(ExtraServiceCollection accountData, ExtraServiceCollection listData, System.String extraServiceType)
		{
			System.String surCode = getDatabaseCodeFromLookupCode(extraServiceType);
			if (surCode == null)
				return null;
			
			// Customer-specific rows take precedence, and the list table is consulted only when
			// the customer table has no row for this ship date and code.
			ExtraService recData = accountData.findByShipDateAndType(rater.request.shipDate, surCode);
			if (recData == null)
				recData = listData.findByShipDateAndType(rater.request.shipDate, surCode);
			// A mapped code with no row in either table is a data error, 924. An unmapped code
			// instead returns null above.
			if (recData == null)
			{
			    logger.debug("Couldn't find extra service code '" + surCode + "' in smartpost_extra_service table");
			    throw new RatingException(924, "Customer Infomation Database Error.");
			}
			
			System.String desc = getSurchargeDescriptionFromLookupCode(extraServiceType);
			if (desc == null)
				desc = "";
			
			Surcharge returnSurcharge = new Surcharge();
			returnSurcharge.code = extraServiceType;
			returnSurcharge.amount = recData.getAmount();
			returnSurcharge.description = desc;
			return returnSurcharge;
		}
		
		public virtual Surcharge getFuelSurcharge(InternalPackageRate ipr, java.util.ArrayList otherSurcharges)
		{
			FuelDataComponent fuel_dao = FuelDataComponent.getInstance(dah);
			
			Surcharge retSurcharge = null;
			com.priravik.rate.smartpost.Entities.Fuel recFuel = fuel_dao.loadByAccountNumber(rater.request.shipperAccountNumber).findByShipDate(rater.request.shipDate);
			if (recFuel == null)
				recFuel = fuel_dao.loadByAccountNumber("000000000").findByShipDate(rater.request.shipDate);
			if (recFuel != null)
			{
				int fuelDiscountLevel = recFuel.getFuelPercentage();
				long fsc = 0;
				// Each amount is scaled by the percentage over 10000 and rounded half up. For
				// example, freight 1234 at level 550 gives (550*1234+5000)/10000 = 68. Rounding
				// each amount and then summing can differ from rounding the total once.
				fsc += ((fuelDiscountLevel * ipr.netFreight) + 5000)/10000;
				
				for (int i = 0; i < otherSurcharges.size(); i++) {
					Surcharge surcharge = (Surcharge) otherSurcharges.get(i);
					fsc += ((fuelDiscountLevel * surcharge.amount) + 5000)/10000;
				}
				retSurcharge = new Surcharge();
				retSurcharge.code = "SFUEL";
				retSurcharge.amount = fsc;
				retSurcharge.description = "Fuel Surcharge";
				rs.fuelPercent = fuelDiscountLevel;
			}
			return retSurcharge;
		}
		
		public virtual void  applySurcharges(InternalPackageRate ipr, java.util.Hashtable shipmentSurcharges)
		{
			int listExtraServiceSet = rs.getListCustomerProfile().getExtraServiceCode();
			int customerExtraServiceSet = rs.customerProfile.getExtraServiceCode();
			ExtraServiceDataComponent esdao = ExtraServiceDataComponent.getInstance(dah);
			ExtraServiceCollection customerExtraServiceCollection = esdao.loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(customerExtraServiceSet, rater.request.origin.countryCode, rater.request.destination.countryCode);
			ExtraServiceCollection listExtraServiceCollection = esdao.loadByExtraServiceTableAndOriginCountryCodeAndDestinationCountryCode(listExtraServiceSet, rater.request.origin.countryCode, rater.request.destination.countryCode);
			
			java.util.ArrayList additionalSurcharges = new java.util.ArrayList();
			
			bool ignoreDAS = false; // we can't have both NonMachinable and DAS surcharges
			for (int i = 0; i < ipr.up.specialServices.Length; i++)
			{
				System.String specialService = ipr.up.specialServices[i];
				if (specialService != null)
				{
					// applySurcharges maps lookup codes to database codes before comparing, as
					// getSurchargeByCode does. If a code has no mapping, it is logged and skipped.
					System.String dbCode = getDatabaseCodeFromLookupCode(specialService);
					if (ignoreDAS && SUR_DAS.Equals(dbCode))
					{
						// do nothing; don't apply DAS
					}
					else if (!SUR_DELIVERY_CONFIRMATION.Equals(dbCode) || rs.internalServiceCode != 3)
					{
						Surcharge tempSurcharge = getSurchargeByCode(customerExtraServiceCollection, listExtraServiceCollection, specialService);
						if (tempSurcharge == null)
							logger.info("SmartpostSurcharger.applySurcharges() is ignoring invalid surcharge code: '" + specialService + "'");
						else if (tempSurcharge.amount > 0)
							additionalSurcharges.add(tempSurcharge);
					}
					// ignoreDAS is set only after the non-machinable entry is handled, so DAS is
					// suppressed only when it comes later in the list. A DAS entry listed before
					// non-machinable is still applied.
					if (SUR_NON_MACHINABLE.Equals(dbCode))
						ignoreDAS = true;
				}
			}
			
			// Fuel is computed after the loop so it covers every surcharge collected above. The
			// fuel surcharge is appended last and is not itself included in the fuel base.
			Surcharge fsc = getFuelSurcharge(ipr, additionalSurcharges);
			if (fsc != null)
				additionalSurcharges.add(fsc);
			
			// Now stuff all the surcharges in to the InternalPackageRate result
			ipr.surcharges = (Surcharge[]) additionalSurcharges.toArray(new Surcharge[0]);
		}
    }
}
