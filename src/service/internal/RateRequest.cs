/*
 * Holds the rate request in a form with public fields and converts it to and from
 * com.priravik.rate.RateRequest. Each constructor first sets every string to "" and every nested
 * Location, UserPackage and Payor to a fresh object, so a new request has no null reference
 * fields; the copy constructors then overwrite those defaults from their source. toExternal builds
 * the external request back field by field, and the is... methods classify the request by its
 * packages, countries and service code.
 */
namespace com.priravik.rate.service.@internal
{
	using System;
	
	public class RateRequest : Wrapper
	{
		public System.String baseServiceCd;
		public char nriShipper;
		public bool intlShipmentFlag;
		public bool intlBillingDocFlag;
		public System.String rateType;
		public char idfMaster;
		public System.String currencyCode;
		public System.String shipDate;
		public Location csz;
		public System.String declaredValueCurrencyCode;
		public int palletCount;
		public int pcvBoxCount;
		public System.String softwareVersion;
		/// <summary>
		/// Per-package details; an empty or null array marks a summary request, as isSummary
		/// checks.
		/// </summary>
		public UserPackage[] userPackages;
		public System.String dropOffType; // Added for HAL
		public int hubId;
		public System.String deliveryDate;
		public System.String meterNumber;
		public bool preEIG;
		public Location destination;
		public System.String shipperAccountNumber; // Added for HAL
		public System.String packagingType; // Added for HAL
		public UserPackage shipmentSummary;
		public long intlCustomsValue;
		public System.String transactionId; // Added for HAL
		public Payor payor; // Added for HAL
		public int extraHoursLabor;
		public int addressCount;
		public Location origin; // Added for HAL
		public System.String service; // Added for HAL
		
		public RateRequest()
		{
			baseServiceCd = "";
			rateType = "";
			currencyCode = "";
			shipDate = "";
			csz = new Location();
			declaredValueCurrencyCode = "";
			softwareVersion = "";
			// Zero-length array rather than null, so a newly built request counts as a summary.
			userPackages = new UserPackage[0];
			dropOffType = ""; // Added for HAL 
			deliveryDate = "";
			meterNumber = "";
			destination = new Location();
			shipperAccountNumber = ""; // Added for HAL 
			packagingType = ""; // Added for HAL 
			shipmentSummary = new UserPackage();
			transactionId = ""; // Added for HAL 
			payor = new Payor(); // Added for HAL 
			origin = new Location(); // Added for HAL 
			this.service = ""; // Added for HAL 
		}

		/// <summary>
		/// Copies from the external request: strings and nested objects are taken only when
		/// non-null, so a null there leaves the default; char, bool and int values are copied as
		/// they are.
		/// </summary>
		public RateRequest(com.priravik.rate.RateRequest o)
		{
			baseServiceCd = "";
			rateType = "";
			currencyCode = "";
			shipDate = "";
			csz = new Location();
			declaredValueCurrencyCode = "";
			softwareVersion = "";
			userPackages = new UserPackage[0];
			dropOffType = ""; // Added for HAL 
			deliveryDate = "";
			meterNumber = "";
			destination = new Location();
			shipperAccountNumber = ""; // Added for HAL 
			packagingType = ""; // Added for HAL 
			shipmentSummary = new UserPackage();
			transactionId = ""; // Added for HAL 
			payor = new Payor(); // Added for HAL 
			origin = new Location(); // Added for HAL 
			this.service = ""; // Added for HAL 
			if (o.getBaseServiceCd() != null) baseServiceCd = com.ms.vjsharp.lang.StringImpl.createString(o.getBaseServiceCd());
			nriShipper = o.getNriShipper();
			intlShipmentFlag = o.getIntlShipmentFlag();
			intlBillingDocFlag = o.getIntlBillingDocFlag();
			if (o.getRateType() != null) rateType = com.ms.vjsharp.lang.StringImpl.createString(o.getRateType());
			idfMaster = o.getIdfMaster();
			if (o.getCurrencyCode() != null) currencyCode = com.ms.vjsharp.lang.StringImpl.createString(o.getCurrencyCode());
			if (o.getShipDate() != null) shipDate = com.ms.vjsharp.lang.StringImpl.createString(o.getShipDate());
			if (o.getCsz() != null) csz = new Location(o.getCsz());
			if (o.getDeclaredValueCurrencyCode() != null) declaredValueCurrencyCode = com.ms.vjsharp.lang.StringImpl.createString(o.getDeclaredValueCurrencyCode());
			palletCount = o.getPalletCount();
			pcvBoxCount = o.getPcvBoxCount();
			if (o.getSoftwareVersion() != null) softwareVersion = com.ms.vjsharp.lang.StringImpl.createString(o.getSoftwareVersion());
			// The external package array is read without a null check, so it must be non-null;
			// each element gets its own UserPackage copy.
			userPackages = new UserPackage[o.getUserPackages().Length];
			{
				for (int x = 0; x < o.getUserPackages().Length; x++)
					userPackages[x] = new UserPackage(o.getUserPackages()[x]);
			}
			if (o.getDropOffType() != null) dropOffType = com.ms.vjsharp.lang.StringImpl.createString(o.getDropOffType());
			hubId = o.getHubId();
			if (o.getDeliveryDate() != null) deliveryDate = com.ms.vjsharp.lang.StringImpl.createString(o.getDeliveryDate());
			if (o.getMeterNumber() != null) meterNumber = com.ms.vjsharp.lang.StringImpl.createString(o.getMeterNumber());
			preEIG = o.getPreEIG();
			if (o.getDestination() != null) destination = new Location(o.getDestination());
			if (o.getShipperAccountNumber() != null) shipperAccountNumber = com.ms.vjsharp.lang.StringImpl.createString(o.getShipperAccountNumber());
			if (o.getPackagingType() != null) packagingType = com.ms.vjsharp.lang.StringImpl.createString(o.getPackagingType());
			if (o.getShipmentSummary() != null) shipmentSummary = new UserPackage(o.getShipmentSummary());
			// The customs value is converted from the external representation by toImp, and
			// toExternal converts it back through impToDouble.
			intlCustomsValue = toImp(o.getIntlCustomsValue());
			if (o.getTransactionId() != null) transactionId = com.ms.vjsharp.lang.StringImpl.createString(o.getTransactionId());
			if (o.getPayor() != null) payor = new Payor(o.getPayor());
			extraHoursLabor = o.getExtraHoursLabor();
			addressCount = o.getAddressCount();
			if (o.getOrigin() != null) origin = new Location(o.getOrigin());
			if (o.getService() != null) this.service = com.ms.vjsharp.lang.StringImpl.createString(o.getService());
		}
		
		/// <summary>
		/// Deep copy of another internal request; fields are copied without null checks, so it
		/// relies on o keeping the non-null values the constructors give.
		/// </summary>
		public RateRequest(RateRequest o)
		{
			baseServiceCd = "";
			rateType = "";
			currencyCode = "";
			shipDate = "";
			csz = new Location();
			declaredValueCurrencyCode = "";
			softwareVersion = "";
			userPackages = new UserPackage[0];
			dropOffType = ""; // Added for HAL 
			deliveryDate = "";
			meterNumber = "";
			destination = new Location();
			shipperAccountNumber = ""; // Added for HAL 
			packagingType = ""; // Added for HAL 
			shipmentSummary = new UserPackage();
			transactionId = ""; // Added for HAL 
			payor = new Payor(); // Added for HAL 
			origin = new Location(); // Added for HAL 
			this.service = ""; // Added for HAL 
			baseServiceCd = com.ms.vjsharp.lang.StringImpl.createString(o.baseServiceCd);
			nriShipper = o.nriShipper;
			intlShipmentFlag = o.intlShipmentFlag;
			intlBillingDocFlag = o.intlBillingDocFlag;
			rateType = com.ms.vjsharp.lang.StringImpl.createString(o.rateType);
			idfMaster = o.idfMaster;
			currencyCode = com.ms.vjsharp.lang.StringImpl.createString(o.currencyCode);
			shipDate = com.ms.vjsharp.lang.StringImpl.createString(o.shipDate);
			csz = new Location(o.csz);
			declaredValueCurrencyCode = com.ms.vjsharp.lang.StringImpl.createString(o.declaredValueCurrencyCode);
			palletCount = o.palletCount;
			pcvBoxCount = o.pcvBoxCount;
			softwareVersion = com.ms.vjsharp.lang.StringImpl.createString(o.softwareVersion);
			// A new array and new UserPackage objects, so edits to the copy's packages do not
			// reach o.
			userPackages = new UserPackage[o.userPackages.Length];
			{
				for (int x = 0; x < o.userPackages.Length; x++)
					userPackages[x] = new UserPackage(o.userPackages[x]);
			}
			dropOffType = com.ms.vjsharp.lang.StringImpl.createString(o.dropOffType);
			hubId = o.hubId;
			deliveryDate = com.ms.vjsharp.lang.StringImpl.createString(o.deliveryDate);
			meterNumber = com.ms.vjsharp.lang.StringImpl.createString(o.meterNumber);
			preEIG = o.preEIG;
			destination = new Location(o.destination);
			shipperAccountNumber = com.ms.vjsharp.lang.StringImpl.createString(o.shipperAccountNumber);
			packagingType = com.ms.vjsharp.lang.StringImpl.createString(o.packagingType);
			shipmentSummary = new UserPackage(o.shipmentSummary);
			// Copied as stored with no toImp call, since both requests already hold the internal
			// value.
			intlCustomsValue = o.intlCustomsValue;
			transactionId = com.ms.vjsharp.lang.StringImpl.createString(o.transactionId);
			payor = new Payor(o.payor);
			extraHoursLabor = o.extraHoursLabor;
			addressCount = o.addressCount;
			origin = new Location(o.origin);
			this.service = com.ms.vjsharp.lang.StringImpl.createString(o.service);
		}
		
		/// <summary>
		/// Any exception while building the external request, including a null package element, is
		/// caught and yields null, so callers get either a fully built request or null.
		/// </summary>
		public virtual com.priravik.rate.RateRequest toExternal()
		{
			try
			{
				com.priravik.rate.RateRequest r = new com.priravik.rate.RateRequest();
				r.setBaseServiceCd(safeStringCopy(baseServiceCd));
				r.setNriShipper(nriShipper);
				r.setIntlShipmentFlag(intlShipmentFlag);
				r.setIntlBillingDocFlag(intlBillingDocFlag);
				r.setRateType(safeStringCopy(rateType));
				r.setIdfMaster(idfMaster);
				r.setCurrencyCode(safeStringCopy(currencyCode));
				r.setShipDate(safeStringCopy(shipDate));
				// Null nested fields are left unset on r rather than converted.
				if (csz != null)
					r.setCsz(csz.toExternal());
				r.setDeclaredValueCurrencyCode(safeStringCopy(declaredValueCurrencyCode));
				r.setPalletCount(palletCount);
				r.setPcvBoxCount(pcvBoxCount);
				r.setSoftwareVersion(safeStringCopy(softwareVersion));
				// A null package array leaves the external packages unset; an empty one yields an
				// empty external array.
				if (userPackages != null)
				{
					com.priravik.rate.UserPackage[] d;
					d = new com.priravik.rate.UserPackage[userPackages.Length];
					{
						for (int x = 0; x < userPackages.Length; x++)
							d[x] = userPackages[x].toExternal();
					}
					r.setUserPackages(d);
				}
				r.setDropOffType(safeStringCopy(dropOffType));
				r.setHubId(hubId);
				r.setDeliveryDate(safeStringCopy(deliveryDate));
				r.setMeterNumber(safeStringCopy(meterNumber));
				r.setPreEIG(preEIG);
				if (destination != null)
					r.setDestination(destination.toExternal());
				r.setShipperAccountNumber(safeStringCopy(shipperAccountNumber));
				r.setPackagingType(safeStringCopy(packagingType));
				if (shipmentSummary != null)
					r.setShipmentSummary(shipmentSummary.toExternal());
				r.setIntlCustomsValue(impToDouble(intlCustomsValue));
				r.setTransactionId(safeStringCopy(transactionId));
				if (payor != null)
					r.setPayor(payor.toExternal());
				r.setExtraHoursLabor(extraHoursLabor);
				r.setAddressCount(addressCount);
				if (origin != null)
					r.setOrigin(origin.toExternal());
				r.setService(safeStringCopy(this.service));
				return r;
			}
			catch (Exception)
			{
				return null;
			}
		}
		
		/// <summary>
		/// True when there are no per-package entries, whether the array is null or empty; one
		/// package or more makes it false.
		/// </summary>
		public virtual bool isSummary()
		{
			if ( (this.userPackages == null) || (this.userPackages.Length==0) )
				return true;
			return false;
		}
		
		/// <summary>
		/// Country codes are compared ignoring case: "us" to "US" is domestic, "CA" to "CA" is
		/// intra-country, and "US" to "CA" is international. Exactly one of isDomestic,
		/// isIntraCountry and isInternational is true, since international means neither of the
		/// others. origin and destination must be non-null, as their countryCode is read directly.
		/// </summary>
		public virtual bool isDomestic()
		{
			if ( (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(origin.countryCode, destination.countryCode)) && (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(origin.countryCode, "US")) )
				return true;
			return false;
		}
		
		public virtual bool isInternational()
		{
			if ( (!isDomestic()) && (!isIntraCountry()) )
				return true;
			return false;
		}
		
		public virtual bool isIntraCountry()
		{
			if ( (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(origin.countryCode, destination.countryCode)) && (!com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(origin.countryCode, "US")) )
				return true;
			return false;
		}
		
		/// <summary>
		/// True for any service code beginning with "SP", compared case-sensitively.
		/// </summary>
		public virtual bool isSmartPost()
		{
			return com.ms.vjsharp.lang.StringImpl.startsWith(this.service, "SP");
		}
		
		/// <summary>
		/// Only internal service type 1 counts as priority overnight.
		/// </summary>
		public static bool isItPriorityOvernightService(int internalSvcType)
		{
			if (internalSvcType == 1)
				return true;
			return false;
		}

		/// <summary>
		/// Returns false for every service type; the argument is not examined.
		/// </summary>
		public static bool isItFreight(int internalSvcType)
		{
			return false;
		}
		
		/// <summary>
		/// Types 30 and 32 count; any other value, such as 31, gives false.
		/// </summary>
		public static bool isItEconomyTwoDayService(int internalSvcType)
		{
			if ( (internalSvcType == 30) || (internalSvcType == 32) )
				return true;
			return false;
		}
		
		public static bool isItFirstOvernightService(int internalSvcType)
		{
			// Types 61, 62 and 66 return true; every other value falls through to false.
			switch (internalSvcType)
			{
                    case 61: case 62: case 66: 
                        return true;
			}
			return false;
		}
	}
}
