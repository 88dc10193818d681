using System;
namespace com.priravik.rate.service
{
	/// <summary> <p> Title: RateBean</p>
	/// 
	/// <p> Description: </p>
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/RateInterface;")]
	public partial class RateBean : RateInterface
	{
		public static com.priravik.rate.ground.Entities.ZipToZoneCollection getListZoneTable()
		{
			return listZoneTable;
		}
		private static com.priravik.rate.ground.Entities.ZipToZoneCollection listZoneTable;
		private static System.String expressDataDirectory;
		
		public static bool groundOnline;
		
		private Rater groundEngine;
		private com.priravik.rate.express.ExpressEngine expressEngine;
		
		/// <summary> the properties</summary>
		private java.util.Properties properties = null;
		
		/// <summary>cache </summary>
		private com.priravik.rate.cache.Cache cache = null;
		private com.priravik.rate.cache.Cache groundCache = null;
		private com.priravik.rate.cache.Cache expressCache = null;
		private com.priravik.rate.cache.Cache smartpostCache = null;
		
		/// <summary> DataAcctessHelper </summary>
		private com.priravik.rate.service.DataAccessHelper dah = null;
		
		/// <summary> DataAccessHelper </summary>
		private com.priravik.rate.ground.dao.DataAccessHelper smartpostDah = null;
		
		/// <summary> DataAccessHelper </summary>
		private com.priravik.rate.ground.dao.DataAccessHelper gdah = null;
		
		/// <summary> c2c helper.</summary>
		private C2cHelper c2c = null;
		
		/// <summary> mode code is used for reporting.
		/// 0 -- internal; 1-- production(corp); 2 -- remote(demo)
		/// </summary>
		private System.String mode = "";
		
		/// <summary> startTime is used for time elapse calculation</summary>
		public static long startTime;
		
		/// <summary> dasTierTable is for recording the DasTierMapArray version# for
		/// PriraVik Express(i.e., "IPD", "Priority", "E-Commerce").
		/// </summary>
		private static DasTierTable dasTierTable = null;
		
		/// <summary> dasTierTableSync guards the loading of dasTierTable.
		/// </summary>
		private static java.lang.Boolean dasTierTableSync = new java.lang.Boolean(false);
		
		/// <summary> the logger</summary>
		private static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(RateBean).FullName);
		
		public static Rater offlineGroundEngine;
		
		private System.String getProperty(java.util.Hashtable h, System.String propname, System.String defaultValue)
		{
			System.String value = (System.String) h.get(propname);
			if (value == null)
				return defaultValue;
			return value;
		}
		
		/// <summary>
		/// The lock makes concurrent first callers load the table once; force=true reloads it even
		/// when loaded. The read after the lock can see a table replaced by a later forced reload.
		/// </summary>
		public static DasTierTable getDasTierTable(bool force, System.String caller)
		{
			lock (dasTierTableSync)
			{
				if (dasTierTable == null || force)
				{
					dasTierTable = loadDasTierTable(caller);
				}
			}
			return dasTierTable;
		}
		
		public RateBean()
		{
			// startTime and logger are static, so every new RateBean resets them for all
			// instances.
			startTime = java.lang.System.currentTimeMillis();
			logger = com.priravik.rate.logging.Logger.getLogger(typeof(RateBean).FullName);
			init();
		}
		
		public RateBean(java.util.Properties prop)
		{
			startTime = java.lang.System.currentTimeMillis();
			logger = com.priravik.rate.logging.Logger.getLogger(typeof(RateBean).FullName);
			properties = prop;
			init();
		}
		
		
		/// <summary>
		/// Splits a shipment summary into packageCount single packages. Floored shares go to every
		/// package and the leftovers go to the first, so the totals are preserved. Example: 10 LBS
		/// over 3 packages gives 3 each, remainder 1, so the weights are 4, 3, 3.
		/// </summary>
		private UserPackage[] transformSummaryToPackageList(UserPackage shipmentSummary)
		{
			/* If not multiple, just send a copy of the summary.
			* If this is changed, you need to fix up the for loop below that goes
			* through this list.
			*/
			
			int numPackages = shipmentSummary.getPackageCount();
			
			UserPackage[] packages;
			
			// A single package is returned as a copy so callers can modify it without touching the
			// summary. A count of zero or less is not handled and reaches the division below.
			if (numPackages == 1)
			{
				
				packages = new UserPackage[numPackages];
				
				packages[0] = new UserPackage(shipmentSummary);
				return packages;
			}
			
			
			
			
			// Just distribute them.
			double weightAmt = Math.Floor(shipmentSummary.getWeight().getAmount() / numPackages);
			double declaredValue = Math.Floor(shipmentSummary.getDeclaredValue() / numPackages);
			double codAmt = Math.Floor(shipmentSummary.getCodAmount() / numPackages);
			Dimension dimension = shipmentSummary.getDimension();
			int dimpiece = 0;
			int dimRemainder = 0;
			if (dimension != null)
				//m37575		
				dimpiece = shipmentSummary.getDimension().getVolume() / numPackages;
			
			// Ceiling rounds a fractional leftover upward, so the first package can carry slightly
			// more than the true remainder. Example: 10.5 over 2 gives 5 each and a remainder of
			// 1, so 6 + 5 = 11.
			double weightRemainder = Math.Ceiling(shipmentSummary.getWeight().getAmount() - (numPackages * weightAmt));
			
			if (shipmentSummary.getWeight().getUnitOfMeasure().Equals("LBS", StringComparison.OrdinalIgnoreCase))
			{
				// When the share drops below the minimum, every package gets the minimum and the
				// remainder is dropped, so the total weight can exceed the summary weight.
				if (weightAmt < 1)
				{
					// Min weight for LBS is 1.
					weightAmt = 1.0;
					weightRemainder = 0.0;
				}
			}
			else
			{
				// For non-LBS units the check is share*3 < 1, meaning a share under about 0.34,
				// which is then raised to 0.34.
				if (weightAmt * 3 < 1)
				{
					// Min weight for KGS is 0.34
					weightAmt = 0.34;
					weightRemainder = 0.0;
				}
			}
			
			double valueRemainder = Math.Ceiling(shipmentSummary.getDeclaredValue() - (numPackages * declaredValue));
			double codRemainder = Math.Ceiling(shipmentSummary.getCodAmount() - (numPackages * codAmt));
			//m37575
			if (dimension != null)
				dimRemainder = shipmentSummary.getDimension().getVolume() - (numPackages * dimpiece);
			
			packages = new UserPackage[numPackages];
			System.String unitOfMeasure = shipmentSummary.getWeight().getUnitOfMeasure();
			Weight weight = new Weight(weightAmt, unitOfMeasure);
			
			for (int i = 0; i < numPackages; i++)
			{
				// Each package copies the summary and then has its count forced to 1. The
				// dimension volume is set through getDimension on the copy, so it depends on how
				// UserPackage copies its dimension.
				packages[i] = new UserPackage(shipmentSummary);
				packages[i].setPackageCount(1);
				if (i == 0)
				{
					packages[i].setWeight(new Weight(weightAmt + weightRemainder, unitOfMeasure));
					packages[i].setDeclaredValue(declaredValue + valueRemainder);
					packages[i].setCodAmount(codAmt + codRemainder);
					//m37575
					if (dimension != null)
						packages[i].getDimension().setVolume(dimpiece + dimRemainder);
				}
				else
				{
					packages[i].setWeight(new Weight(weightAmt, unitOfMeasure));
					packages[i].setDeclaredValue(declaredValue);
					packages[i].setCodAmount(codAmt);
					//m37575
					if (dimension != null)
						packages[i].getDimension().setVolume(dimpiece);
				}
			}
			return packages;
		}
		
		/// <summary> Used to get rating information from the database.  Will load the database files if necessary</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual RateResponse getRate(RateRequest request)
		{
			RateResponse response = null;

			long rateStart = java.lang.System.currentTimeMillis();
			
			try
			{
				
				// Elapsed time is logged on both the success and the failure path; the exception
				// is rethrown unchanged.
				response = timedGetRate(request);
			}
			catch (RatingException)
			{
				long rateFinish = java.lang.System.currentTimeMillis();
				logger.debug("getRate() time: " + (rateFinish - rateStart) + " msec. (exception thrown)");
				throw ;
			}
			
			long rateFinish2 = java.lang.System.currentTimeMillis();
			logger.debug("getRate() time: " + (rateFinish2 - rateStart) + " msec. (good result)");
			return response;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private Rater getRateEngine(RateRequest request, DataAccessHelper dah)
		{
			//Checks whether the service provides CAT or goes into Ground.
			//getBaseServiceCd returns the 3-character base service.
			System.String serviceStr = request.getService().Trim();
			System.String baseserviceStr = request.getBaseServiceCd().Trim();
			
			// Only a request with both the service and the base service blank is rejected. A
			// request with only the base service set falls through to express.
			if (serviceStr.Length < 1 && baseserviceStr.Length < 1)
				throw new RatingException(200, "Invalid service.");
		
			// Only these exact, case-sensitive ground codes go to the ground engine; every other
			// service, including SPPS, goes to express.
			if (serviceStr.Equals("FXG") || serviceStr.Equals("FXI") || serviceStr.Equals("FXH") || serviceStr.Equals("FXGR") || serviceStr.Equals("FXHR"))
				return groundEngine;
			else 
				return expressEngine;
		}
		
		/// <summary> This method determines if the rate request is to be included in the primary rate counter
		/// for retail. Our logic includes the inclusion in primary rate counter
		/// for retail rates when the rateType is NOT "01" and the rateType does not contain "01" (credit card rates).
		///
		/// @param request The request to evaluate.
		/// @return True if included for primary rate count for retail rates.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static bool isPrimaryRateCounter(RateRequest request)
		{
			return isPrimaryRateRetail(request);
		}
		
		/// <summary> This method determines if the rate request is to be included in the extralist measurement
		/// set. The rate type will determine whether the rate request should be included.
		///
		/// @param request The request to evaluate.
		/// @return True if this request is to be included for rates using the extra list.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static bool requestIncludesExtraList(RateRequest request)
		{
			// True only for a non-null rate type that contains "01" somewhere in it and that is
			// not a primary list rate.
			return (isPrimaryRateList(request) == false && request.getRateType() != null && request.getRateType().IndexOf("01", StringComparison.Ordinal) >= 0);
		}
		
		
		/// <summary>
		/// An all-zero string is returned unchanged, since no non-zero character is found; "00123"
		/// becomes "123".
		/// </summary>
		private System.String stripLeadingZeros(System.String meter)
		{
			if (meter != null)
			{
				for (int i = 0; i < meter.Length; i++)
				{
					if (meter[i] != '0')
					{
						meter = meter.Substring(i);
						break;
					}
				}
			}
			return meter;
		}

		/// <summary> This implementation of flushCache only supports the onlineChange flush.
		/// This is called by the FlushCache Web Service only.
		/// </summary>
		public virtual void  flushCache(System.String keyPattern)
		{
			// Flushing by key pattern is deliberately a no-op; only the call is logged.
			logger.debug("flushCache('" + keyPattern + "' -- ignored!");
		}
		
		/// <summary> This implementation removes only the files whose name is passed in.
		/// This is called by the implementRates Web Service only.
		/// </summary>
		private void  removeOnlyChangedFiles(com.priravik.rate.cache.Cache c, System.String dirname, System.String[] files)
		{
			for (int i = 0; i < files.Length; i++)
			{
				// dirname is joined by plain concatenation, so it must already end with a
				// separator.
				System.String path = dirname + files[i];
				logger.debug("implementRates removing file: " + path);
				c.removeMultiple(path);
			}
		}
		
		/// <summary> This method takes a long volume measure and divides it by the constant
		/// divisor, then converts the resulting figure to a <code>Weight</code>
		/// object with the <code>UnitOfMeasure</code> set to the parameter
		/// <code>userEnteredWeightType</code>.  Meant to provide a common service
		///  method for the shipment summary  and individual multi-package
		/// dialog boxes.
		///
		/// @param volume             <code>long</code>  volume measure.
		/// @param userEnteredWeightType           <code>String</code>  mnemonic.
		/// @param divisor            <code>int</code>  divisor.
		///
		/// @return       <code>Weight</code>  object containing the resulting
		///                         dimensional weight to be used in rating calcs.
		/// </summary>
		public virtual Weight calcDimWeight(long volume, System.String userEnteredWeightType, int divisor)
		{
			return com.priravik.rate.express.ExpressRater.calcDimWeight(volume, userEnteredWeightType, divisor);
		}
		
		/// <summary> Check all dependencies, for speed of use of SOS, in case of first user
		/// will not have a "long delay." Ground data fetching(dependencies)
		/// checking.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  checkDependenciesForGround()
		{
			// A fixed one-package sample request is run through getRate so the ground tables load
			// before the first real user. A RatingException propagates to the caller.
			RateRequest shipmentSelections = new RateRequest();
			shipmentSelections.setShipperAccountNumber("");
			shipmentSelections.setOrigin(new Location("44333", "US"));
			shipmentSelections.setDestination(new Location("44333", "US"));
			shipmentSelections.setService("FXG");

			RateRequest rateRequest = shipmentSelections;
			rateRequest.setUserPackages(new UserPackage[1]);
			rateRequest.getUserPackages()[0] = new UserPackage();
			rateRequest.getUserPackages()[0].setWeight(new Weight(1.0, "LBS"));
			getRate(shipmentSelections);
		}
		
		/// <summary> Check all dependencies, for speed of use of SOS, in case of first user
		/// will not have a "long delay". Smart Post data fetching(dependencies)
		/// checking.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  checkDependenciesForSmartPost()
		{
			// Skipped entirely unless the smartpost feature is enabled.
			bool bSPEnabled = VersionController.isEnabled("smartpost");
			if(bSPEnabled == true)
			{
				RateRequest shipmentSelections = new RateRequest();
				shipmentSelections.setShipperAccountNumber("000000000");
				shipmentSelections.setOrigin(new Location("44333", "US"));
				shipmentSelections.setDestination(new Location("44333", "US"));
				shipmentSelections.setService("SPPS");
				shipmentSelections.setHubId(5379);

				RateRequest rateRequest = shipmentSelections;
				rateRequest.setUserPackages(new UserPackage[1]);
				rateRequest.getUserPackages()[0] = new UserPackage();
				rateRequest.getUserPackages()[0].setWeight(new Weight(1.0, "LBS"));
				getRate(shipmentSelections);
			}
		}

		/// <summary> Check all dependencies, for speed of use of SOS, in case of first user
		/// will not have a "long delay". PriraVik Express Domestic data fetching(dependencies)
		/// checking.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  checkDependenciesForExpressDomestic()
		{
			RateRequest shipmentSelections = new RateRequest();
			shipmentSelections.setShipperAccountNumber("");
			shipmentSelections.setOrigin(new Location("44333", "US"));
			shipmentSelections.setDestination(new Location("44333", "US"));
			shipmentSelections.setService("11");
			//add shipping date
			java.text.SimpleDateFormat sdf = new java.text.SimpleDateFormat("yyyyMMdd");
			// Express rating needs a ship date; today's date is formatted as yyyyMMdd.
			shipmentSelections.setShipDate(sdf.format(new java.util.GregorianCalendar().getTime()));

			RateRequest rateRequest;
			rateRequest = shipmentSelections;
			rateRequest.setUserPackages(new UserPackage[1]);
			rateRequest.getUserPackages()[0] = new UserPackage();
			rateRequest.getUserPackages()[0].setWeight(new Weight(1.0, "LBS"));
			rateRequest.getUserPackages()[0].setPackageCount(1);
			rateRequest.getUserPackages()[0].setDimension(new Dimension("IN", 1, 1, 1));
			getRate(shipmentSelections);
		}
		
		/// <summary> Check all dependencies, for speed of use of SOS, in case of first user
		/// will not have a "long delay". PriraVik Express Intl data fetching(dependencies)
		/// checking.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  checkDependenciesForExpressIntl()
		{
			RateRequest shipmentSelections = new RateRequest();
			shipmentSelections.setShipperAccountNumber("");
			shipmentSelections.setOrigin(new Location("75008", "FR"));
			shipmentSelections.setDestination(new Location("44333", "US"));
			shipmentSelections.setService("11");
			java.text.SimpleDateFormat sdf = new java.text.SimpleDateFormat("yyyyMMdd");
			shipmentSelections.setShipDate(sdf.format(new java.util.GregorianCalendar().getTime()));

			RateRequest rateRequest;
			rateRequest = shipmentSelections;
			rateRequest.setUserPackages(new UserPackage[1]);
			rateRequest.getUserPackages()[0] = new UserPackage();
			rateRequest.getUserPackages()[0].setWeight(new Weight(1.0, "LBS"));
			rateRequest.getUserPackages()[0].setPackageCount(1);
			rateRequest.getUserPackages()[0].setDimension(new Dimension("IN", 1, 1, 1));
			// The intl flag and the FR origin route this sample through the international express
			// tables.
			rateRequest.setIntlShipmentFlag(true);
			getRate(shipmentSelections);
		}
		
		/// <summary> The properties file that RateBean() reads.</summary>
		public const System.String PROPERTIES_FILE = "c:/crsDotNet/properties/rating.properties.net";

		/// <summary> Loads the properties file at path, then does what RateBean(Properties) does.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public RateBean(System.String path) : this(loadProperties(path))
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private static java.util.Properties loadProperties(System.String path)
		{
			java.util.Properties props = new java.util.Properties();
			try
			{
				java.io.FileInputStream input = new java.io.FileInputStream(path);
				props.load(input);
				input.close();
			}
			catch (System.Exception e)
			{
				throw new RatingException(212, RateDefs.ERROR_212 + ": " + path, e);
			}
			return props;
		}

		/// <summary> A ground or SmartPost helper over the tables in the directory, or, when the
		/// property helper.type is other than ascii, over the database at db.url (as db.user with
		/// db.password); tables without a database class are still read from the directory.
		/// </summary>
		private com.priravik.rate.ground.dao.DataAccessHelper newDataAccessHelper(System.String directory, com.priravik.rate.cache.Cache c)
		{
			System.String type = properties.getProperty("helper.type", "ascii");
			if (type.Equals("ascii"))
				return new com.priravik.rate.ground.dao.DataAccessHelper(directory, c);
			com.priravik.rate.ground.dao.DataAccessHelper h = new com.priravik.rate.ground.dao.DataAccessHelper(directory, c, null, properties.getProperty("db.url"), properties.getProperty("db.user"), properties.getProperty("db.password"), true);
			h.setHelperType(type);
			return h;
		}

		/// <summary> Sets up the feature flags, the caches, the data helpers and the engines
		/// from the properties.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void init()
		{
			if (properties == null)
				properties = loadProperties(PROPERTIES_FILE);
			VersionController.init(properties);
			mode = properties.getProperty("rate.mode", "offline");
			c2c = new C2cHelper(properties);
			cache = new com.priravik.rate.cache.Cache("rating");
			groundCache = new com.priravik.rate.cache.Cache("ground");
			expressCache = new com.priravik.rate.cache.Cache("express");
			smartpostCache = new com.priravik.rate.cache.Cache("smartpost");
			expressDataDirectory = properties.getProperty("express.data.directory", "c:/crsDotNet/data/express");
			dah = new DataAccessHelper(expressDataDirectory, expressCache);
			gdah = newDataAccessHelper(properties.getProperty("ground.data.directory", "c:/crsDotNet/data/ground"), groundCache);
			smartpostDah = newDataAccessHelper(properties.getProperty("smartpost.data.directory", "c:/crsDotNet/data/smartpost"), smartpostCache);
			groundEngine = new com.priravik.rate.ground.RateEngine(gdah, properties);
			offlineGroundEngine = groundEngine;
			expressEngine = new com.priravik.rate.express.ExpressEngine(dah, (com.priravik.rate.ground.RateEngine) groundEngine);
		}

		/// <summary> Makes the request whole, then rates it: online through c2c, SmartPost through the
		/// rewritten express engine with the SmartPost data, MX to MX (when express.offline.intraMx is
		/// on) through it with the express data, every other service through its engine.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private RateResponse timedGetRate(RateRequest request)
		{
			if (mode.Equals("online", StringComparison.OrdinalIgnoreCase))
				return c2c.getRate(new com.priravik.rate.service.@internal.RateRequest(request)).toExternal();
			if (request.getShipmentSummary() != null && (request.getUserPackages() == null || request.getUserPackages().Length == 0))
				request.setUserPackages(transformSummaryToPackageList(request.getShipmentSummary()));
			completeRequest(request);
			if (request.getService().StartsWith("SP"))
				return new com.priravik.rate.express.rewrite.ExpressEngine().getRate(smartpostDah, new com.priravik.rate.service.@internal.RateRequest(request)).toExternal();
			// The rewritten engine is the one that rates intra-Mexico, with its IVA.
			if (VersionController.isEnabled(VersionController.EXPRESS_OFFLINE_INTRAMX) && "MX".Equals(request.getOrigin().getCountryCode(), StringComparison.OrdinalIgnoreCase) && "MX".Equals(request.getDestination().getCountryCode(), StringComparison.OrdinalIgnoreCase))
				return new com.priravik.rate.express.rewrite.ExpressEngine().getRate(dah, new com.priravik.rate.service.@internal.RateRequest(request)).toExternal();
			return getRateEngine(request, dah).getRate(request);
		}

		/// <summary> Gives the fields that the engines read and a caller may leave unset the values
		/// the code expects.
		/// </summary>
		private void completeRequest(RateRequest request)
		{
			if (request.getService() == null)
				request.setService("");
			if (request.getBaseServiceCd() == null)
				request.setBaseServiceCd("");
			if (request.getRateType() == null)
				request.setRateType("");
			if (request.getMeterNumber() == null)
				request.setMeterNumber("");
			request.setMeterNumber(stripLeadingZeros(request.getMeterNumber()));
			// A blank ship date is today, as the ground and SmartPost code take it.
			if (request.getShipDate() == null || request.getShipDate().Equals(""))
				request.setShipDate(new java.text.SimpleDateFormat("yyyyMMdd").format(java.util.Calendar.getInstance().getTime()));
			if (request.getOrigin() != null && request.getOrigin().getStateOrProvinceCode() == null)
				request.getOrigin().setStateOrProvinceCode("");
			if (request.getDestination() != null && request.getDestination().getStateOrProvinceCode() == null)
				request.getDestination().setStateOrProvinceCode("");
			for (int i = 0; request.getUserPackages() != null && i < request.getUserPackages().Length; i++)
				if (request.getUserPackages()[i] != null && request.getUserPackages()[i].getSpecialServices() == null)
					request.getUserPackages()[i].setSpecialServices(new System.String[0]);
		}

		public virtual System.String getVersion()
		{
			return Version.getVersion();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual System.String getZone(RateRequest request)
		{
			completeRequest(request);
			return getRateEngine(request, dah).getZone(request);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual bool getIsServiceDimmable(RateRequest request)
		{
			completeRequest(request);
			return getRateEngine(request, dah).getIsServiceDimmable(request);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual bool getMultiWeightEnabled(System.String accountNumber)
		{
			return ((com.priravik.rate.ground.RateEngine) groundEngine).getMultiWeightEnabled(gdah, accountNumber);
		}

		/// <summary> Imports each file into the ground data directory and puts its tables in force:
		/// a ground data bundle (a .zip) through ImportData, for every account; any other file is the
		/// meter's downloaded rate file, whose header the ground engine's importer reads (the meter
		/// number is the account its own tables go to).
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void loadData(System.String[] filenames, System.String meter)
		{
			System.String date = new java.text.SimpleDateFormat("yyyyMMdd").format(new java.util.GregorianCalendar().getTime());
			for (int i = 0; i < filenames.Length; i++)
			{
				if (filenames[i].EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
				{
					com.priravik.rate.ground.ImportData.doImport(filenames[i], gdah.getDataDirectory());
					groundEngine.implementRates(meter, "*", gdah);
				}
				else
				{
					((com.priravik.rate.ground.RateEngine) groundEngine).implementRates(meter, meter, date, 'G', filenames[i]);
				}
			}
		}

		/// <summary> Puts in force the tables a meter's import left as .new (or .fut) files and
		/// removes the changed files, the imported table names (DllHeader.getFilesFound()), from the
		/// caches: ground (G, S) and SmartPost (P, W, A) types through the ground engine for every
		/// account folder of their data, the express types (D, I, C, E, X, Y, Z, O...) through the
		/// express engine, whose code is returned.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual int implementRates(System.String meter, System.String account, System.String date, char type, System.String[] files)
		{
			if (type == 'G' || type == 'S' || type == 'P' || type == 'W' || type == 'A')
			{
				bool ground = type == 'G' || type == 'S';
				int code = groundEngine.implementRates(meter, "*", ground ? gdah : smartpostDah);
				// The SmartPost DataComponents cache a table under its name alone.
				removeOnlyChangedFiles(ground ? groundCache : smartpostCache, ground ? "/" : "", files);
				return code;
			}
			meter = stripLeadingZeros(meter);
			int result = expressEngine.implementRates(meter, account, dah, date, type);
			removeOnlyChangedFiles(expressCache, meter + (type == 'Y' || type == 'Z' ? "_list/" : "/"), files);
			return result;
		}

		/// <summary> A request counts for retail unless its rate type contains "01".</summary>
		public static bool isPrimaryRateRetail(RateRequest request)
		{
			return request.getRateType() == null || request.getRateType().IndexOf("01", StringComparison.Ordinal) < 0;
		}

		/// <summary> A request is a primary list rate when its rate type is exactly "01".</summary>
		public static bool isPrimaryRateList(RateRequest request)
		{
			return "01".Equals(request.getRateType());
		}

		/// <summary> Loads the DAS tier table from the express data directory; a table that cannot
		/// be loaded is logged with the caller and gives null, which the raters treat as no tiers.
		/// </summary>
		private static DasTierTable loadDasTierTable(System.String caller)
		{
			try
			{
				return new DasTierTable(expressDataDirectory, groundOnline);
			}
			catch (RatingException e)
			{
				logger.warn("(" + caller + ") " + e.getMessage(), e);
				return null;
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
