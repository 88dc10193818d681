/*
 * Gathers ground surcharge data from four data components that are all built on one
 * DataAccessHelper. lookupSurchargeData fetches the clearance entry fees and fee waivers once,
 * then pairs them with each extra service it finds, so it gives one SurchargeData per service.
 * load runs the load methods of the components.
 */
using System;
using com.priravik.rate.ground.dao;
namespace com.priravik.rate.ground.dao
{
	public class SurchargeDataDataComponent : Object
	{
		
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public ExtraServiceDataComponent esdc;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public GroundExtraServiceDataComponent gedc;
		public ClearanceEntryFeeDataComponent cefdc;
		public ClearanceEntryFeeWaiverDataComponent cefwdc;
		
		public SurchargeDataDataComponent(DataAccessHelper helper)
		{
			// The version switch is read only once, here, so exactly one of gedc and esdc is
			// created and the other stays null for the life of the object.
			if (com.priravik.rate.service.VersionController.isEnabled("ground.extraservice"))
				gedc = new GroundExtraServiceDataComponent(helper);
			else
				esdc = new ExtraServiceDataComponent(helper);
			// The clearance fee component and the waiver component are created whatever the switch
			// says.
			cefdc = new ClearanceEntryFeeDataComponent(helper);
			cefwdc = new ClearanceEntryFeeWaiverDataComponent(helper);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.SurchargeDataCollection  lookupSurchargeData(String extraServiceCode, String operatingCompany, String originCountryCode, String destinationCountryCode, String customsCurrency, double customsValue, String accountNumber, long shipDate)
		{
			com.priravik.rate.ground.Entities.SurchargeDataCollection surchargeDataCollection = new com.priravik.rate.ground.Entities.SurchargeDataCollection();
			
			// The fee lookup keys on destination country, customs currency and customs value,
			// while the waiver lookup keys on account, both countries and shipDate.
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection cef = cefdc.lookUpClearanceEntryFee(destinationCountryCode, customsCurrency, customsValue);
			com.priravik.rate.ground.Entities.ClearanceEntryFeeWaiverCollection cefw = cefwdc.lookUpClearanceEntryFeeWaiver(accountNumber, originCountryCode, destinationCountryCode, shipDate);
			
			com.priravik.rate.ground.Entities.ExtraServiceCollection extraServices = esdc.lookUpExtraServices(extraServiceCode, operatingCompany, originCountryCode, destinationCountryCode);
			java.util.Iterator iter = extraServices.iterator();
			// Services are wrapped in iterator order, and every SurchargeData receives the same
			// cef and cefw objects; with no extra services the returned collection is empty.
			while (iter.hasNext())
			{
				com.priravik.rate.ground.Entities.SurchargeData surchargeData = new com.priravik.rate.ground.Entities.SurchargeData((com.priravik.rate.ground.Entities.ExtraService) iter.next(), cef, cefw);
				surchargeDataCollection.add(surchargeData);
			}
			
			return surchargeDataCollection;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.SurchargeDataCollection  load(String originCountryCode, String destinationCountryCode, String operatingCompany, String extraServiceCode, String accountNumber)
		{
			com.priravik.rate.ground.Entities.SurchargeDataCollection surchargeDataCollection = new com.priravik.rate.ground.Entities.SurchargeDataCollection();
			
			// Like lookupSurchargeData, this uses esdc, so the extra-service load only runs when the
			// switch was off at construction.
			com.priravik.rate.ground.Entities.ExtraServiceCollection extraServices = esdc != null ? esdc.load(originCountryCode, destinationCountryCode, operatingCompany, extraServiceCode) : null;
			
			// The fee load takes no arguments, whereas the waiver load below is narrowed to
			// accountNumber.
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection cef = cefdc.load();
			
			com.priravik.rate.ground.Entities.ClearanceEntryFeeWaiverCollection cefw = cefwdc.load(accountNumber);
			
			return surchargeDataCollection;
		}
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Runs the runtime's Java clone step before returning the CLR shallow copy, so the
            // copy shares all four component references with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
	} //End of class definition 'SurchargeDataDataComponent'
} //End of package definition 'com.priravik.rate.ground.dao'
