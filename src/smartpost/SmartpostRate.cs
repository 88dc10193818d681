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
			System.String[] conditions;
			System.String[] temp_StringArray2 = new System.String[5];
			temp_StringArray2[0] = "N/A";
			temp_StringArray2[1] = "SPBPM";
			temp_StringArray2[2] = "SPMM";
			temp_StringArray2[3] = "SPPS";
			temp_StringArray2[4] = "SPSM";
			conditions = temp_StringArray2;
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
