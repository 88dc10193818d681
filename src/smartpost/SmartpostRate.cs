using System;
namespace com.priravik.rate.smartpost
{
	
	using ExpressRate = com.priravik.rate.express.rewrite.ExpressRate;
	using RatingException = com.priravik.rate.RatingException;
	using Logger = com.priravik.rate.logging.Logger;
	using Text = com.priravik.rate.util.Text;
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	using CustomerProfile = com.priravik.rate.smartpost.Entities.CustomerProfile;
	using CustomerProfileCollection = com.priravik.rate.smartpost.Entities.CustomerProfileCollection;
	using CustomerProfileDataComponent = com.priravik.rate.smartpost.dao.CustomerProfileDataComponent;
	using RateRequest = com.priravik.rate.service.@internal.RateRequest;
	using Customer = com.priravik.rate.express.Entities.Customer;
	using ZipToZone = com.priravik.rate.smartpost.Entities.ZipToZone;
	using HubDetail = com.priravik.rate.smartpost.Entities.HubDetail;
	using HubConfigCollection = com.priravik.rate.smartpost.Entities.HubConfigCollection;
	using HubDetailCollection = com.priravik.rate.smartpost.Entities.HubDetailCollection;
	using ZipToZoneDataComponent = com.priravik.rate.smartpost.dao.ZipToZoneDataComponent;
	using HubConfigDataComponent = com.priravik.rate.smartpost.dao.HubConfigDataComponent;
	using HubDetailDataComponent = com.priravik.rate.smartpost.dao.HubDetailDataComponent;
	
	public class SmartpostRate : ExpressRate
	{
		private const long serialVersionUID = 1L;
		
		public const int SMARTPOST_BOUND_PRINTED_MATTER = 1;
		
		public const int SMARTPOST_MEDIA_MAIL = 2;
		
		public const int SMARTPOST_PARCEL_SELECT = 3;
		
		public const int SMARTPOST_STANDARD_MAIL = 4;
		
		private const char RATE_FROM_HUB = 'H';
		private const char RATE_FROM_DISTRIBUTION_CENTER = 'D';
		private const char RATE_FROM_PICKUP_LOCATION = 'P';
		// Postal type of the smartpost_zip_zone rows; the binary copy of that table gives every row
		// this type (smartpost.dao.file.ZipToZoneDataAccess.load).
		private const System.String ZIP_ZONE_POSTAL_TYPE = "600";
		//logger
		public Logger logger = null;
		//Data Access Helper
		public DataAccessHelper dah = null;
		//rate zone
		public int zone = 0;
		//discount product code
		public System.String discountProductCode = null;
		//CustomerProfile
		public CustomerProfile customerProfile = null;
		private CustomerProfile listCustomerProfile = null;
		
		/// <summary>
		/// Returns the index of service in the list, so SPBPM→1 and SPSM→4, matching the SMARTPOST_
		/// constants. The "N/A" entry at 0 keeps the indexes lined up.
		/// </summary>
		public static int setInternalServiceCode(System.String service)
		{
			//SPBPM, SPMM, SPPS (parcel select), SPSM
			System.String[] conditions = new System.String[]{"N/A", "SPBPM", "SPMM", "SPPS", "SPSM"};
			return Text.findInArray(conditions, service);
		}
		
		/// <summary>
		/// Moves the zone into a separate band for each service. Zone 5 gives 405 for bound printed
		/// matter, 505 for media mail and 305 for standard mail, while parcel select and unknown
		/// codes keep 5.
		/// </summary>
		public virtual int getLookupZone(int serviceCode)
		{
			switch (serviceCode)
			{
				
				case SMARTPOST_BOUND_PRINTED_MATTER: 
					return zone + 400;
				
				case SMARTPOST_MEDIA_MAIL: 
					return zone + 500;
				
				case SMARTPOST_PARCEL_SELECT: 
					return zone;
				
				case SMARTPOST_STANDARD_MAIL: 
					return (zone + 300);
				}
			return zone;
		}
		
		/// <summary>
		/// Rate of a SmartPost request: the internal service code of the SP service, the shipper's
		/// customer profile for the origin country (the list profile when the shipper has none),
		/// and the zone from the place the profile rates from to the destination zip.
		/// </summary>
		/// <exception cref="RatingException">no customer profile (924), no matching hub (202) or
		/// no zone for the zip pair (905)
		/// </exception>
		public SmartpostRate(RateRequest request, com.priravik.rate.express.Util util, char transType, Customer customer):base(request, util, transType, customer)
		{
			dah = (DataAccessHelper) util.dah;
			logger = util.logger;
			internalServiceCode = setInternalServiceCode(request.service);
			
			CustomerProfileCollection custPCol = CustomerProfileDataComponent.getInstance(dah).loadByAccountNumberAndShipCountryCode(request.shipperAccountNumber, request.origin.countryCode);
			if (custPCol.size() > 0)
				customerProfile = custPCol.get(0);
			else
				customerProfile = getListCustomerProfile();
			
			int originZip;
			switch (Text.getFirstChar(customerProfile.getRateFromFlag()))
			{
				case RATE_FROM_HUB: 
					originZip = getRateFromHub().getHubZip();
					break;
				
				case RATE_FROM_DISTRIBUTION_CENTER: 
					originZip = customerProfile.getOriginZip();
					break;
				
				case RATE_FROM_PICKUP_LOCATION: 
				default: 
					originZip = parseZip(request.origin.postalCode);
					break;
			}
			
			ZipToZone zipToZone = ZipToZoneDataComponent.getInstance(dah).findZone(ZIP_ZONE_POSTAL_TYPE, originZip, parseZip(request.destination.postalCode));
			if (zipToZone == null)
				throw new RatingException(905, RateDefs.ERROR_905);
			zone = zipToZone.getZoneNum();
			rateZone = Text.valueOf(zone);
		}
		
		/// <summary>
		/// The first hub of the shipper's hub configuration (only the request's hub when it names
		/// one) that the master hub table holds on the ship date.
		/// </summary>
		private HubDetail getRateFromHub()
		{
			HubConfigCollection hubConfigs = HubConfigDataComponent.getInstance(dah).loadByAccountNumber(request.shipperAccountNumber);
			HubDetailCollection hubs = HubDetailDataComponent.getInstance(dah).load();
			for (int i = 0; i < hubConfigs.size(); i++)
			{
				int[] hubIds = hubConfigs.get(i).getHubIds();
				if (hubIds == null)
					continue;
				for (int j = 0; j < hubIds.Length; j++)
				{
					if (request.hubId != 0 && request.hubId != hubIds[j])
						continue;
					HubDetail hub = hubs.findByShipDateAndHubNumber(request.shipDate, hubIds[j]);
					if (hub != null)
						return hub;
				}
			}
			throw new RatingException(202, RateDefs.ERROR_202);
		}
		
		/// <summary>
		/// The five-digit zip of a postal code ("44130-1234" gives 44130), 0 when it is not numeric.
		/// </summary>
		private static int parseZip(System.String postalCode)
		{
			if (postalCode == null)
				return 0;
			if (postalCode.Length > 5)
				postalCode = postalCode.Substring(0, 5);
			return Text.parseInt(postalCode);
		}
		
		public SmartpostRate(ExpressRate o):base(o)
		{
			// Throws InvalidCastException if o is not a SmartpostRate. Only customerProfile is
			// copied at this level.
			SmartpostRate temp = (SmartpostRate) o;
			customerProfile = temp.customerProfile;
		}
		
		/// <returns>  char rateScale
		/// </returns>
		/// <exception cref="RatingException">
		/// </exception>
		public override char getRatescaleUOM()
		{
			return 'L';
		}
		
		/// <returns>  customerProfile
		/// </returns>
		/// <exception cref="RatingException">
		/// </exception>
		public virtual CustomerProfile getListCustomerProfile()
		{
			// Loaded once and then cached, using account "000000000" for the request's origin
			// country.
			if (listCustomerProfile == null)
			{
				CustomerProfileDataComponent cpdc = CustomerProfileDataComponent.getInstance(dah);
				CustomerProfileCollection custPCol = cpdc.loadByAccountNumberAndShipCountryCode("000000000", request.origin.countryCode);
				
				// No list profile for the origin country is reported as error 924. When there are
				// several, the first one is used.
				if (custPCol.size() == 0)
				{
					throw new RatingException(924, "Customer Infomation Database Error." + ": " + "getListCustomerProfile()");
				}
				
				listCustomerProfile = custPCol.get(0);
			}
			return listCustomerProfile;
		}
	}
}
