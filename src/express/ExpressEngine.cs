/*
 * Rates express shipments and manages the rate table files behind them. getRate picks an
 * ExpressRater from the origin and destination countries (getTransType, getRater). For a real
 * account whose rate type contains "01", it rates a second time as the generic account 999999999
 * and returns both prices. implementRates promotes staged table files: for a table type it builds
 * the list of files that type needs (createTableList and its per-type builders), checks each
 * file's first record for date range and account (validateRateTables, validateFile), and renames
 * .new or .fut files to .tbl, falling back to checking the current .tbl set. Rating, validation
 * and implementation all lock the shared DataAccessHelper, whose cache entry is dropped for each
 * table moved in sequence.
 */
using System;
using com.priravik.rate.ground;
using System.Threading;
using System.Collections;
using System.IO;
using com.priravik.rate.service;
using com.priravik.rate.util;
using System.Text.RegularExpressions;
namespace com.priravik.rate.express
{
	using RatingException = com.priravik.rate.RatingException;
	using BandPostalDataAccess = com.priravik.rate.express.DataAccess.BandPostalDataAccess;
	using CountryIndexDataAccess = com.priravik.rate.express.DataAccess.CountryIndexDataAccess;
	using PriravikLocationIdServiceTableDataAccess = com.priravik.rate.express.DataAccess.PriravikLocationIdServiceTableDataAccess;
	using LocationIdDataAccess = com.priravik.rate.express.DataAccess.LocationIdDataAccess;
	using PostalCodeDataAccess = com.priravik.rate.express.DataAccess.PostalCodeDataAccess;
	using PostalServiceTableDataAccess = com.priravik.rate.express.DataAccess.PostalServiceTableDataAccess;
	using ProvinceServiceTableDataAccess = com.priravik.rate.express.DataAccess.ProvinceServiceTableDataAccess;
	using RSLocationIdServiceDataAccess = com.priravik.rate.express.DataAccess.RSLocationIdServiceDataAccess;
	using RSPostalServiceDataAccess = com.priravik.rate.express.DataAccess.RSPostalServiceDataAccess;
	using RSProvinceServiceDataAccess = com.priravik.rate.express.DataAccess.RSProvinceServiceDataAccess;
	using RsmatrixDataAccess = com.priravik.rate.express.DataAccess.RsmatrixDataAccess;
	using BandPostal = com.priravik.rate.express.Entities.BandPostal;
	using CountryIndex = com.priravik.rate.express.Entities.CountryIndex;
	using CountryIndex_dtl = com.priravik.rate.express.Entities.CountryIndex_dtl;
	using PriravikLocationIdServiceTable = com.priravik.rate.express.Entities.PriravikLocationIdServiceTable;
	using PriravikLocationIdServiceTable_dtl = com.priravik.rate.express.Entities.PriravikLocationIdServiceTable_dtl;
	using LocationId = com.priravik.rate.express.Entities.LocationId;
	using LocationId_dtl = com.priravik.rate.express.Entities.LocationId_dtl;
	using PostalCode = com.priravik.rate.express.Entities.PostalCode;
	using PostalCode_dtl = com.priravik.rate.express.Entities.PostalCode_dtl;
	using PostalServiceTable = com.priravik.rate.express.Entities.PostalServiceTable;
	using PostalServiceTable_dtl = com.priravik.rate.express.Entities.PostalServiceTable_dtl;
	using ProvinceServiceTable = com.priravik.rate.express.Entities.ProvinceServiceTable;
	using ProvinceServiceTable_dtl = com.priravik.rate.express.Entities.ProvinceServiceTable_dtl;
	using RSLocationIdService = com.priravik.rate.express.Entities.RSLocationIdService;
	using RSLocationIdService_dtl = com.priravik.rate.express.Entities.RSLocationIdService_dtl;
	using RSPostalService = com.priravik.rate.express.Entities.RSPostalService;
	using RSPostalService_dtl = com.priravik.rate.express.Entities.RSPostalService_dtl;
	using RSProvinceService = com.priravik.rate.express.Entities.RSProvinceService;
	using RSProvinceService_dtl = com.priravik.rate.express.Entities.RSProvinceService_dtl;
	using Rsmatrix = com.priravik.rate.express.Entities.Rsmatrix;
	using Rsmatrix_dtl = com.priravik.rate.express.Entities.Rsmatrix_dtl;
	using Rsmatrix_dtlCollection = com.priravik.rate.express.Entities.Rsmatrix_dtlCollection;
	using Rsmatrix_Other = com.priravik.rate.express.Entities.Rsmatrix_Other;
	using Rsmatrix_Other_EntryCollection = com.priravik.rate.express.Entities.Rsmatrix_Other_EntryCollection;
	using Rsmatrix_Repo = com.priravik.rate.express.Entities.Rsmatrix_Repo;
	using ExecutionTimer = com.priravik.rate.util.ExecutionTimer;
	using FileReader = java.io.FileReader;
	using IOException = java.io.IOException;
	using Recalculator = com.priravik.rate.util.Recalculator;
	using Text = com.priravik.rate.util.Text;

	/// <summary>
	/// Marked obsolete with no message and without making its use a compile error. Acts as the
	/// express Rater: it holds the data helper, a ground engine that this class uses only for
	/// domestic zone lookups, and the header layout of each table file.
	/// </summary>
	[System.Obsolete(null, false)]
	public class ExpressEngine : com.priravik.rate.service.Rater
	{
		/// <summary>
		/// Static, so shared by every engine and by the nested MoveThread, which logs through it.
		/// </summary>
		private static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(ExpressEngine).FullName);
		
		/// <summary>
		/// Public so the nested MoveThread can reach it. Its data directory roots every table path
		/// and its cache holds loaded tables. The same instance is the lock object for getRate,
		/// validateRateTables and implementRates.
		/// </summary>
		public com.priravik.rate.service.DataAccessHelper dah;
		
		private com.priravik.rate.ground.RateEngine groundEngine;
		
		/// <summary>
		/// Maps an upper-case table base name, such as RSMATRIX, to the token positions of account,
		/// start date and end date in that table's first record; filled by initIndexTable and read
		/// by validateFile.
		/// </summary>
		private java.util.Hashtable indexTable;
		
		/// <summary>
		/// When true, moveRateTables renames each table on its own thread and waits for all of
		/// them; when false, it renames them one after another and evicts each from the cache.
		/// </summary>
		private bool useThreads;
		/// <summary>
		/// Table and transaction type codes. The methods below switch on the bare char literals;
		/// 'P' means Puerto Rico in getTransType and getRater but the OPA/ODA postal table in
		/// implementRates.
		/// </summary>
		public const char TYPE_DOMESTIC = 'D';
		public const char TYPE_EARNED = 'X';
		public const char TYPE_INTL = 'I';
		public const char TYPE_INTRACA = 'C';
		public const char TYPE_INTL_LIST = 'Z';
		public const char TYPE_INTRACA_LIST = 'Y';
		public const char TYPE_EUROPE = 'E';
		public const char TYPE_OPAODA = 'O';
		public const char TYPE_OPAODA_SERVICE = 'S';
		public const char TYPE_OPAODA_COUNTRY = 'U';
		public const char TYPE_OPAODA_POSTAL = 'P';
		
		private void  initIndexTable()
		{
			// Capacity 100 with load factor 0.75 holds all 23 entries below without a rehash.
			indexTable = new java.util.Hashtable(100, 0.75f);
			indexTable.put("CUST", new FileIndexes(this, 0, 1, 2));
			indexTable.put("DISC", new FileIndexes(this, 0, 1, 2));
			indexTable.put("FUEL", new FileIndexes(this, 0, 1, 2));
			indexTable.put("MILEAGE", new FileIndexes(this, 0, 1, 2));
			indexTable.put("RGX280", new FileIndexes(this, 0, 1, 2));
			indexTable.put("RSMATRIX", new FileIndexes(this, 0, 1, 2));
			indexTable.put("STATION", new FileIndexes(this, 0, 1, 2));
			indexTable.put("SURCG", new FileIndexes(this, 0, 1, 2));
			indexTable.put("ZONESEG", new FileIndexes(this, 0, 1, 2));
			indexTable.put("EDDOM", new FileIndexes(this, 0, 1, 2));
			indexTable.put("EDCAN", new FileIndexes(this, 0, 1, 2));
			indexTable.put("EDINTL", new FileIndexes(this, 0, 1, 2));
			// The four international index tables keep their dates first: start date at token 0,
			// end date at token 1 and account at token 2, the reverse of the layout used above.
			indexTable.put("CNTRYTBL", new FileIndexes(this, 2, 0, 1));
			indexTable.put("INDEXTBL", new FileIndexes(this, 2, 0, 1));
			indexTable.put("LOCINDEX", new FileIndexes(this, 2, 0, 1));
			indexTable.put("PCINDEX", new FileIndexes(this, 2, 0, 1));
			indexTable.put("CALOCID", new FileIndexes(this, 0, 1, 2));
			indexTable.put("CAPOSTAL", new FileIndexes(this, 0, 1, 2));
			indexTable.put("CAPROV", new FileIndexes(this, 0, 1, 2));
			indexTable.put("ODA_OPA", new FileIndexes(this, 0, 1, 2));
			indexTable.put("RSLOCID", new FileIndexes(this, 0, 1, 2));
			indexTable.put("RSPOSTAL", new FileIndexes(this, 0, 1, 2));
			indexTable.put("RSPROV", new FileIndexes(this, 0, 1, 2));
		}
		
		/// <summary>
		/// Appends item only if no element is ordinally equal to it, so table lists stay free of
		/// duplicates; the scan is linear, so each call costs the list's current size.
		/// </summary>
		private void  addUnique(java.util.ArrayList theList, System.String item)
		{
			for (int a = 0; a < theList.size(); a++)
				if (System.String.Equals((System.String) theList.get(a), item))
					return ;
			theList.add(item);
		}
		/// <summary>
		/// Builds the index table and initializes ExpressRounding with the same helper, so the
		/// engine can validate and rate as soon as it is constructed.
		/// </summary>
		public ExpressEngine(com.priravik.rate.service.DataAccessHelper dah, com.priravik.rate.ground.RateEngine groundEngine)
		{
			this.groundEngine = null;
			indexTable = null;
			useThreads = false;
			this.dah = dah;
			this.groundEngine = groundEngine;
			initIndexTable();
			ExpressRounding.initialize(dah);
		}
		
		/// <summary>
		/// Rates a request under the helper lock and then post-processes the response outside it.
		/// Note that the request itself is changed: getRater rewrites its meter number, and the
		/// second pass leaves its shipper account set to 999999999.
		/// </summary>
		[System.Obsolete(null, false)]
		public override RateResponse getRate(RateRequest request)
		{
			RateResponse rr = null;
			// Locking dah serializes rating with validateRateTables and implementRates, which lock
			// the same object, so rating here waits while implementRates is renaming tables.
			lock (dah)
			{
				ExpressRater rater = getRater(request);
				
				// A missing account, or one Text.parseInt reads as 0, is treated as the generic
				// account 999999999.
				System.String acct = request.getShipperAccountNumber();
				if (acct == null || com.priravik.rate.util.Text.parseInt(acct) == 0)
					acct = "999999999";
				System.String origRateType = request.getRateType();
				
				rr = rater.getRate(request);
				
				// For a real account whose original rate type contains "01", the request is rated
				// again as account 999999999, and the rate list becomes the account's actual rate
				// followed by the generic one.
				if (!System.String.Equals(acct, "999999999") && origRateType.IndexOf("01", System.StringComparison.Ordinal) >= 0)
				{
					request.setShipperAccountNumber("999999999");
					rater = null;
					try
					{
						rater = getRater(request);
						RateResponse rr2 = rater.getRate(request);
						rr.setRateList(new Rate[] { rr.getActualRate(), rr2.getActualRate() });
					}
					catch (RatingException re)
					{
						// Any other rating error from the second pass propagates and discards the
						// first result.
						if (re.getErrorCode() != 502)
							throw;
						// 502 error is acceptable.
					}
				}
			}
			
			// The indicator follows the actual rate's type, the correction is applied, and then
			// rate currency types are fixed from the origin country code.
			rr.setActualRateIndicator(rr.getActualRate().getRateType());
			rr.applyCorrection();
			Recalculator.fixAllRateCurrencyTypes(rr, request.getOrigin().getCountryCode());
			return rr;
		}
		
		/// <summary>
		/// Maps the two LIST rate types to their RETAIL names; null and any other value pass
		/// through unchanged.
		/// </summary>
		private System.String fixedRateType(System.String oldRateType)
		{
			if (oldRateType == null)
				return null;
			if (System.String.Equals(oldRateType, "RATED LIST"))
				return "RATED RETAIL";
			if (System.String.Equals(oldRateType, "PAYOR LIST"))
				return "PAYOR RETAIL";
			return oldRateType;
		}
		
		public override System.String getZone(RateRequest request)
		{
			throw new RatingException(999, "getZone() unimplemented.");
		}

		/// <summary>
		/// Delegates to the rater chosen for the request; choosing it also normalizes the request's
		/// meter number.
		/// </summary>
		public override bool getIsServiceDimmable(RateRequest request)
		{
			return getRater(request).getIsServiceDimmable(request);
		}
		
		/// <summary>
		/// Builds a throwaway US-to-US request from two ZIP codes and asks the ground engine for
		/// its zone, parsed as an int; a non-numeric zone makes java.lang.Integer.parseInt throw
		/// NumberFormatException.
		/// </summary>
		public virtual int getDomesticZoneFromGroundEngine(System.String originZip, System.String destZip)
		{
			Location origin = new Location(originZip, "US");
			Location dest = new Location(destZip, "US");
			
			RateRequest rr = new RateRequest();
			rr.setOrigin(origin);
			rr.setDestination(dest);
			
			return java.lang.Integer.parseInt(groundEngine.getZone(rr));
		}

		/// <summary>
		/// Chooses the rater class from getTransType and passes it account, normalized meter,
		/// helper and this engine. Types 'P' and 'D' pick a multi-package rater when the request
		/// has more than one package. Any other type leaves rater null and ends in RatingException
		/// 234.
		/// </summary>
		private ExpressRater getRater(RateRequest request)
		{
			char type = getTransType(request);
			System.String meter = request.getMeterNumber();
			System.String acct = request.getShipperAccountNumber();
			// The trimmed meter is parsed to an int and rendered back, so leading zeros drop: a
			// meter of "0012345" becomes "12345". The request is then updated with that form.
			meter = "" + com.priravik.rate.util.Text.parseInt(meter.Trim());
			request.setMeterNumber(meter);
			ExpressRater rater = null;
			
			switch (type)
			{
				
				case 'P':  {
						if (request.getUserPackages().Length > 1)
							rater = new PuertoRicoMpsRater(acct, meter, dah, this);
						else
							rater = new PuertoRicoRater(acct, meter, dah, this);
						break;
					}
				
				case 'D':  {
						if (request.getUserPackages().Length > 1)
							rater = new DomesticBundleRater(acct, meter, dah, this);
						else
							rater = new DomesticPackageRater(acct, meter, dah, this);
						break;
					}
				
				case 'C':  {  // Intra-Canada
						rater = new IntraCanadaRater(acct, meter, dah, this);
						break;
					}
				
				case 'I':  {  // International
						rater = new InternationalRater(acct, meter, dah, this);
						// _transType is static, so this assignment is seen by every
						// InternationalRater, not just this instance.
						InternationalRater._transType = type;
						break;
					}
				
				default:  {
						rater = null;
						break;
					}
				
			}
			if (rater == null)
			{
				RatingException re = new RatingException(234, "Error: Invalid import Type:");
				logger.error(re);
				throw re;
			}
			return rater;
		}
		
		/// <summary>
		/// Classifies the lane from country and state codes. US to US with PR as either state is
		/// 'P', any other US to US is 'D', and CA to CA is 'C'. Every other pair is 'I', except a
		/// non-US to US shipment whose first package carries special service "5000" or "NATB",
		/// which becomes 'D'.
		/// </summary>
		private char getTransType(RateRequest request)
		{
			char type;
			System.String oc = request.getOrigin().getCountryCode();
			System.String os = request.getOrigin().getStateOrProvinceCode();
			System.String dc = request.getDestination().getCountryCode();
			System.String ds = request.getDestination().getStateOrProvinceCode();

			// Codes compare ignoring case, so "us" counts as US; a null code compares unequal and
			// falls into the non-US branches.
			bool usOrigin = System.String.Equals(oc, "US", System.StringComparison.OrdinalIgnoreCase);
			bool usDest = System.String.Equals(dc, "US", System.StringComparison.OrdinalIgnoreCase);
			
			// The PR test runs before the plain domestic one, so origin US/FL to destination US/PR
			// gives 'P', not 'D'.
			if ((usOrigin && usDest && System.String.Equals(ds, "PR", System.StringComparison.OrdinalIgnoreCase)) || (usDest && usOrigin && System.String.Equals(os, "PR", System.StringComparison.OrdinalIgnoreCase)))
				type = 'P';
			else if (usOrigin && usDest)
				type = 'D';
			else if (System.String.Equals(oc, "CA", System.StringComparison.OrdinalIgnoreCase) && System.String.Equals(dc, "CA", System.StringComparison.OrdinalIgnoreCase))
				type = 'C';
			else if (!usOrigin && !usDest)
				type = 'I';
			else if (usOrigin && !usDest)
				type = 'I';
			else if (!usOrigin && usDest)
			{
				type = 'I';
				// Only the first package's special services are checked. A "NATB" entry is
				// rewritten in place to "5000" and stored back on the package, and the test just
				// below then matches it in the same pass; services {"X","NATB"} become
				// {"X","5000"} and type 'D'.
				if (request.getUserPackages() != null)
				{
					System.String[] serviceList = request.getUserPackages()[0].getSpecialServices();
					if (serviceList != null)
					{
						for (int i = 0; i < serviceList.Length; i++)
						{
							if (System.String.Equals(serviceList[i], "NATB"))
							{
								serviceList[i] = 5000 + "";
								request.getUserPackages()[0].setSpecialServices(serviceList);
							}
							if (System.String.Equals(serviceList[i], 5000 + ""))
							{
								type = 'D';
								break;
							}
						}
					}
				}
			}
			else
				throw new RatingException(203, "Unable to determine transaction type ( DOM/INTL/INTRACANADA/PR ) based on origin dest pair." + " Detailed Message:MeterNbr:" + request.getMeterNumber() + ".. Trans Type could not be determined based on .. Origin & Destination pair.");
			return type;
		}
		
		/// <summary>
		/// Builds the table list for the type and extension, then validates it. Codes from
		/// createTableList other than 0 and 26 (26 meaning a band postal file is missing) are
		/// returned without validation, e.g. -3 for an unknown type or -39 when an index table
		/// can't be loaded.
		/// </summary>
		public virtual int validateRateTables(char type, System.String ext, System.String date, System.String account, System.String meter, System.Object dataAccessHelper)
		{
			java.util.ArrayList tables = new java.util.ArrayList();
			
			int retCode = createTableList(meter, ext, type, tables);
			switch (retCode)
			{
				
				case 0:
				case 26:
					return validateRateTables(type, ext, date, account, meter, dataAccessHelper, tables);
				}

			return retCode;
		}
		
		/// <summary>
		/// Checks each listed table's file with validateFile and returns the first nonzero code
		/// left after cookValidationReturnCode, or 0; tables after the first failure go unchecked.
		/// </summary>
		public virtual int validateRateTables(char type, System.String ext, System.String date, System.String account, System.String meter, System.Object dataAccessHelper, java.util.ArrayList tables)
		{
			int retCode = 0;
			
			com.priravik.rate.util.ExecutionTimer t = new com.priravik.rate.util.ExecutionTimer();
			
			t.start();
			
			/* For US Based Rated accounts check if global table are available,
			* No need to do it for other accounts
			*/
			if (type == 'D' && account == null)
				meter = "9999999";
			// use global tables only.
			
			lock (dah)
			{
				logger.debug("Validating Rating Tables");
				
				logger.debug("Meter Number: " + meter + " Date: " + date);
				
				logger.debug("Type: " + type + " Extension: " + ext);
				
				bool transitToCanada = (type == 'E' && retCode == 26)?true:false;
				retCode = 0;
				bool isAllCurrentTablesValid = true;
				// The retCode == 0 condition stops the loop at the first table that still fails
				// after cooking.
				for (int i = 0; i < tables.size() && retCode == 0; i++)
				{
					System.String curTable = (System.String) tables.get(i);
					// ivatax is only checked for existence, in createIntraCountryTableList; it
					// gets no header check here.
					if (System.String.Equals(curTable, "ivatax", System.StringComparison.OrdinalIgnoreCase))
						continue;
					java.io.File f = new java.io.File(fullpath(dah, meter, curTable, ext, type));
					retCode = validateFile(f, account, date);
					// Any raw result other than -39 clears this flag, so it stays true only when
					// every ed file was absent.
					if (type == 'X' && retCode != - 39)
						isAllCurrentTablesValid = false;
					retCode = cookValidationReturnCode(retCode, type, f.getName());
				}
				
				// So for 'X', 999 means every ed file was missing and each -39 was cooked to 0:
				// eddom, edcan and edintl all absent give 999, which implementRates accepts only
				// in its .tbl pass.
				if (type == 'X')
					if (retCode == 0)
						if (isAllCurrentTablesValid)
							retCode = 999; // if all current tables are valid
				
				if (retCode == 0)
					if (transitToCanada)
						retCode = 26; // if there are no issues with the current US to Canada tables but future date effective tables are available
				
				// For 'E', any negative file result (missing, early, expired or wrong account) is
				// returned as 26.
				if (retCode < 0 && type == 'E')
					retCode = 26; // if there are no current US to Canada tables but there are tables that will be available in the future
			}
			t.end();
			logger.warn("validate tables (" + meter + "-" + type + ") took: " + t.duration() / 1000.0 + "s", 1);
			return retCode;
		}
		
		/// <summary>
		/// Adjusts a file's validation code by type. For ed tables ('X'), only an account mismatch
		/// (-40) stays an error; absence (-39), date errors (-41, -43) and anything else become 0.
		/// For other types the code is kept and logged as a warning, except for a file named fuel
		/// under 'C'.
		/// </summary>
		private int cookValidationReturnCode(int retCode, char type, System.String filename)
		{
			if (retCode != 0)
			{
				if (type == 'X')
				{
					if (retCode == - 39)
					{
						// File does not exist: this could mean that no ed tables have been added for those countries, therefore, ignore and proceed
						logger.info("skipped validation of ed file " + filename + " (" + retCode + ")");
						retCode = 0;
					}
					else if (retCode == - 40)
						logger.info("file failed validate: " + filename + " (" + retCode + ")");
					else
					{
						logger.info("ignoring failed validation of ed file " + filename + " (" + retCode + ")");
						retCode = 0;
					}
				}
				else
				{
					if (type == 'C' && System.String.Equals(filename, "fuel", System.StringComparison.OrdinalIgnoreCase))
					{
						// this is a hack to get around the inability to update the intra-canada fuel tables
						retCode = 0;
					}
					logger.warn("file failed validate: " + filename + " (" + retCode + ")", 1019);
				}
			}
			else
				logger.info("   file validated ok: " + filename);
			return retCode;
		}
		
		/// <summary>
		/// The list variants 'Y' and 'Z' read from a sibling directory with "_list" appended. Meter
		/// "12345", table "cust", ext ".new" and type 'Z' give &lt;dataDir&gt;/12345_list/cust.new.
		/// An empty meter puts the file directly in the data directory.
		/// </summary>
		public virtual System.String fullpath(com.priravik.rate.service.DataAccessHelper dah, System.String meter, System.String table, System.String ext, char type)
		{
			switch (type)
			{
				
				case 'Y':
					
					meter += "_list";
					break;
				
				case 'Z':
					
					meter += "_list";
					break;
				}
			if ((meter.Length) > 0)
				return dah.getDataDirectory() + "/" + meter + "/" + table + ext;
			return dah.getDataDirectory() + "/" + table + ext;
		}
		
		/// <summary>
		/// Same directory rule as fullpath, ending in "/" so a table name and extension can be
		/// appended; moveRateTables and MoveThread build both source and target paths from it.
		/// </summary>
		public virtual System.String basepath(com.priravik.rate.service.DataAccessHelper dah, System.String meter, char type)
		{
			switch (type)
			{
				
				case 'Y':
					
					meter += "_list";
					break;
				
				case 'Z':
					
					meter += "_list";
					break;
				}
			if ((meter.Length) > 0)
				return dah.getDataDirectory() + "/" + meter + "/";
			return dah.getDataDirectory() + "/";
		}
		
		/// <summary>
		/// Lists the domestic tables for a meter. With no CUST file for the meter and extension,
		/// the list is only fuel; a .tbl check always goes on to read rsmatrix. Otherwise the list
		/// gets the base files plus one rate scale table for each service code that rsmatrix names.
		/// </summary>
		private int createDomTableList(System.String meter, System.String ext, java.util.ArrayList tableList, char type)
		{
			System.String[] servicecode_ = new System.String[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25" };
			// Parallel to servicecode_: entry i is the file prefix for service i. Services 03 and
			// 04 therefore share prefix 01 with service 01: service 03 with scale "AB" lists
			// "01AB", and addUnique keeps it once if service 01 names the same scale.
			System.String[] rsmatrix_ = new System.String[] { "01", "02", "01", "01", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25" }; // domestic package
			
			java.io.File cust = new java.io.File(dah.getDataDirectory() + "/" + meter + "/CUST" + ext);
			if (!cust.exists() && !System.String.Equals(ext, ".tbl", System.StringComparison.OrdinalIgnoreCase))
			{
				// We're pretending 9999999 exists for validation!! gack!
				addUnique(tableList, "fuel");
			}
			else
			{
				// Get services and load corresponding tables.
				Rsmatrix data = null;
				// If rsmatrix can't be loaded, the list falls back to fuel for non-global meters
				// (and zoneseg when the plc2010 dim divisor flag is on), plus cust, and the method
				// returns 0.
				try
				{
					RsmatrixDataAccess theDAO = new RsmatrixDataAccess(dah);
					data = theDAO.load(fullpath(dah, meter, "rsmatrix", ext, type));
				}
				catch (RatingException x)
				{
					logger.info("RSMATRIX was not found.. must be implementing non-US origin account.");
					// 9999999 and 9999998 are the global meters; they get no account-specific fuel
					// table.
					if (!System.String.Equals(meter, "9999999") && !System.String.Equals(meter, "9999998"))
					{
						addUnique(tableList, "fuel");
						
						if (VersionController.isEnabled("offline.dimDevisor.plc2010"))
						{
							addUnique(tableList, "zoneseg");
							// When the flag is on, zoneseg must exist; its absence returns -39
							// before cust is added.
							java.io.File zoneseg = new java.io.File(fullpath(dah, meter, "zoneseg", ext, type));
							if (!zoneseg.exists())
							{
								logger.error("ZONESEG table is missing! meter: " + meter + " ext: " + ext + " type: " + type);
								return - 39;
							}
						}
					}
					
					addUnique(tableList, "cust");
					return 0;
				}
				
				// check if account got fuel
				if (!System.String.Equals(meter, "9999999") && !System.String.Equals(meter, "9999998"))
				{
					// Account tables, skipped for the global meters 9999999 and 9999998.
					addUnique(tableList, "fuel");
					addUnique(tableList, "mileage");
					addUnique(tableList, "station");
					addUnique(tableList, "rgx280");
				}
				if (VersionController.isEnabled("offline.dimDevisor.plc2010"))
				{
					addUnique(tableList, "zoneseg");
					java.io.File zoneseg = new java.io.File(fullpath(dah, meter, "zoneseg", ext, type));
					if (!zoneseg.exists())
					{
						logger.error("ZONESEG table is missing! meter: " + meter + " ext: " + ext + " type: " + type);
						return - 39;
					}
				}
				
				addUnique(tableList, "cust"); // customer data file
				addUnique(tableList, "surcg"); // surcharge file
				addUnique(tableList, "rsmatrix"); // rate scale matrix
				
				// Only the first matrix row of each service code is used; a code with no rows adds
				// nothing.
				Rsmatrix_dtlCollection dtlList = data.getDetailRecords();
				Rsmatrix_dtl matrixData = null;
				for (int i = 0; i < servicecode_.Length; i++)
				{
					// Packages
					Rsmatrix_dtlCollection serviceRows = dtlList.lookUpServiceCode(com.priravik.rate.util.Text.parseInt(servicecode_[i]));
					if (serviceRows.size() > 0)
					{
						matrixData = serviceRows.get(0);
						System.String ratescale = null;
						// Product flag 'R' makes the row an Rsmatrix_Repo with a plain list of
						// scale names. Any other flag casts it to Rsmatrix_Other, whose scales sit
						// in entry objects. Empty scale names are skipped in both.
						if (((char) matrixData.getProductFlag()) == 'R')
						{
							foreach (System.String rs in ((Rsmatrix_Repo) matrixData).getRatescales())
							{
								ratescale = rs;
								if ((ratescale.Length) > 0)
									addUnique(tableList, rsmatrix_[i] + ratescale);
							}
						}
						else
						{
							Rsmatrix_Other_EntryCollection others = ((Rsmatrix_Other) matrixData).getRatescale_details();
							for (int j = 0; j < others.size(); j++)
							{
								ratescale = others.get(j).getRatescale();
								if ((ratescale.Length) > 0)
									addUnique(tableList, rsmatrix_[i] + ratescale);
							}
						}
					}
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Lists intra-Canada tables: six service and rate scale index files, oda_opa when the
		/// opaOda flag is off, ivatax when the intraMx flag is on, and every rate scale table the
		/// six files name. The files are read in a fixed order, and the first one that fails to
		/// load ends the method with -39, leaving the list partly filled.
		/// </summary>
		private int createIntraCountryTableList(System.String meter, System.String ext, java.util.ArrayList tableList, char type)
		{
			com.priravik.rate.util.ExecutionTimer t = new com.priravik.rate.util.ExecutionTimer();
			
			t.start();
			
			System.String[] ca_rs_files = new System.String[] { "rspostal", "capostal", "rslocid", "calocid", "rsprov", "caprov" };
			tableList.addAll(java.util.Arrays.asList(ca_rs_files));
			// With the opaOda flag on, oda_opa is left out here; implementRates then handles
			// OPA/ODA tables through validateAndImplementOpaOdaTables.
			if (!VersionController.isEnabled("express.offline.opaOda"))
				tableList.add("oda_opa");
			
			if (VersionController.isEnabled("express.offline.intraMx"))
			{
				// add IVATax table to tableList
				tableList.add("ivatax");
				// ivatax must exist, or the method returns -39, but validateRateTables skips it.
				java.io.File ivaTaxF = new java.io.File(fullpath(dah, meter, "ivatax", ext, type));
				if (!ivaTaxF.exists())
				{
					logger.error("IVATax table is missing");
					return - 39;
				}
			}
			
			// rspostal
			try
			{
				// Each detail record names up to 13 rate scales, or 15 with intraMx. Each scale
				// becomes its name plus a four-character service suffix, e.g. scale "R1" from
				// getP1RateScaleName gives "R10101". The other five files repeat this pattern.
				RSPostalServiceDataAccess dao = new RSPostalServiceDataAccess(dah);
				RSPostalService theEntity = dao.load(fullpath(dah, meter, "RSPOSTAL", ext, type));
				java.util.Iterator dit = theEntity.getDetailRecords().iterator();
				while (dit.hasNext())
				{
					RSPostalService_dtl data = (RSPostalService_dtl) dit.next();
					
					caAddToTableList(tableList, data.getP1RateScaleName(), "0101");
					caAddToTableList(tableList, data.getCpkRateScaleName(), "0202");
					caAddToTableList(tableList, data.getOlRateScaleName(), "0606");
					caAddToTableList(tableList, data.getFoRateScaleName(), "6161");
					caAddToTableList(tableList, data.getFpRateScaleName(), "6262");
					caAddToTableList(tableList, data.getFlRateScaleName(), "6666");
					caAddToTableList(tableList, data.getEsRateScaleName(), "3030");
					caAddToTableList(tableList, data.getEpRateScaleName(), "3232");
					caAddToTableList(tableList, data.getElRateScaleName(), "3636");
					caAddToTableList(tableList, data.getF1AARateScaleName(), "70AA");
					caAddToTableList(tableList, data.getFlDDRateScaleName(), "70DD");
					caAddToTableList(tableList, data.getFlADRateScaleName(), "70AD");
					caAddToTableList(tableList, data.getFlDARateScaleName(), "70DA");

					if (VersionController.isEnabled("express.offline.intraMx"))
					{
						caAddToTableList(tableList, data.getStandardOvernightRatescaleName(), "5151");
						caAddToTableList(tableList, data.getStandardOvernightLetterRatescaleName(), "5656");
					}
				}
			}
			catch (RatingException x)
			{
				logger.debug("couldn't open rspostal" + ext + ". not adding ca tables.");
				return - 39;
			}
			
			// capostal
			try
			{
				// Same extraction as rspostal; a load failure returns -39 without a log line.
				PostalServiceTableDataAccess dao = new PostalServiceTableDataAccess(dah);
				PostalServiceTable theEntity = dao.load(fullpath(dah, meter, "CAPOSTAL", ext, type));
				java.util.Iterator dit = theEntity.getDetailRecords().iterator();
				while (dit.hasNext())
				{
					PostalServiceTable_dtl data = (PostalServiceTable_dtl) dit.next();
					caAddToTableList(tableList, data.getP1RateScaleName(), "0101");
					caAddToTableList(tableList, data.getCpkRateScaleName(), "0202");
					caAddToTableList(tableList, data.getOlRateScaleName(), "0606");
					caAddToTableList(tableList, data.getFoRateScaleName(), "6161");
					caAddToTableList(tableList, data.getFpRateScaleName(), "6262");
					caAddToTableList(tableList, data.getFlRateScaleName(), "6666");
					caAddToTableList(tableList, data.getEsRateScaleName(), "3030");
					caAddToTableList(tableList, data.getEpRateScaleName(), "3232");
					caAddToTableList(tableList, data.getElRateScaleName(), "3636");
					caAddToTableList(tableList, data.getF1AARateScaleName(), "70AA");
					caAddToTableList(tableList, data.getFlDDRateScaleName(), "70DD");
					caAddToTableList(tableList, data.getFlADRateScaleName(), "70AD");
					caAddToTableList(tableList, data.getFlDARateScaleName(), "70DA");
					if (VersionController.isEnabled("express.offline.intraMx"))
					{
						caAddToTableList(tableList, data.getStandardOvernightRatescaleName(), "5151");
						caAddToTableList(tableList, data.getStandardOvernightLetterRatescaleName(), "5656");
					}
				}
			}
			catch (RatingException x)
			{
				return - 39;
			}
			
			// rslocid
			try
			{
				RSLocationIdServiceDataAccess dao = new RSLocationIdServiceDataAccess(dah);
				RSLocationIdService theEntity = dao.load(fullpath(dah, meter, "RSLOCID", ext, type));
				java.util.Iterator dit = theEntity.getDetailRecords().iterator();
				while (dit.hasNext())
				{
					RSLocationIdService_dtl data = (RSLocationIdService_dtl) dit.next();
					caAddToTableList(tableList, data.getP1RateScaleName(), "0101");
					caAddToTableList(tableList, data.getCpkRateScaleName(), "0202");
					caAddToTableList(tableList, data.getOlRateScaleName(), "0606");
					caAddToTableList(tableList, data.getFoRateScaleName(), "6161");
					caAddToTableList(tableList, data.getFpRateScaleName(), "6262");
					caAddToTableList(tableList, data.getFlRateScaleName(), "6666");
					caAddToTableList(tableList, data.getEsRateScaleName(), "3030");
					caAddToTableList(tableList, data.getEpRateScaleName(), "3232");
					caAddToTableList(tableList, data.getElRateScaleName(), "3636");
					caAddToTableList(tableList, data.getF1AARateScaleName(), "70AA");
					caAddToTableList(tableList, data.getFlDDRateScaleName(), "70DD");
					caAddToTableList(tableList, data.getFlADRateScaleName(), "70AD");
					caAddToTableList(tableList, data.getFlDARateScaleName(), "70DA");
					if (VersionController.isEnabled("express.offline.intraMx"))
					{
						caAddToTableList(tableList, data.getStandardOvernightRatescaleName(), "5151");
						caAddToTableList(tableList, data.getStandardOvernightLetterRatescaleName(), "5656");
					}
				}
			}
			catch (RatingException x)
			{
				logger.debug("couldn't open rslocid" + ext + ". not adding ca tables.");
				return - 39;
			}
			
			// calocid
			try
			{
				// Same extraction again; like capostal, a failure here returns -39 without
				// logging.
				PriravikLocationIdServiceTableDataAccess dao = new PriravikLocationIdServiceTableDataAccess(dah);
				PriravikLocationIdServiceTable theEntity = dao.load(fullpath(dah, meter, "CALOCID", ext, type));
				java.util.Iterator dit = theEntity.getDetailRecords().iterator();
				while (dit.hasNext())
				{
					PriravikLocationIdServiceTable_dtl data = (PriravikLocationIdServiceTable_dtl) dit.next();
					caAddToTableList(tableList, data.getP1RateScaleName(), "0101");
					caAddToTableList(tableList, data.getCpkRateScaleName(), "0202");
					caAddToTableList(tableList, data.getOlRateScaleName(), "0606");
					caAddToTableList(tableList, data.getFoRateScaleName(), "6161");
					caAddToTableList(tableList, data.getFpRateScaleName(), "6262");
					caAddToTableList(tableList, data.getFlRateScaleName(), "6666");
					caAddToTableList(tableList, data.getEsRateScaleName(), "3030");
					caAddToTableList(tableList, data.getEpRateScaleName(), "3232");
					caAddToTableList(tableList, data.getElRateScaleName(), "3636");
					caAddToTableList(tableList, data.getF1AARateScaleName(), "70AA");
					caAddToTableList(tableList, data.getFlDDRateScaleName(), "70DD");
					caAddToTableList(tableList, data.getFlADRateScaleName(), "70AD");
					caAddToTableList(tableList, data.getFlDARateScaleName(), "70DA");
					if (VersionController.isEnabled("express.offline.intraMx"))
					{
						caAddToTableList(tableList, data.getStandardOvernightRatescaleName(), "5151");
						caAddToTableList(tableList, data.getStandardOvernightLetterRatescaleName(), "5656");
					}
				}
			}
			catch (RatingException x)
			{
				return - 39;
			}
			
			// rsprov
			try
			{
				RSProvinceServiceDataAccess dao = new RSProvinceServiceDataAccess(dah);
				RSProvinceService theEntity = dao.load(fullpath(dah, meter, "RSPROV", ext, type));
				java.util.Iterator dit = theEntity.getDetailRecords().iterator();
				while (dit.hasNext())
				{
					RSProvinceService_dtl data = (RSProvinceService_dtl) dit.next();
					caAddToTableList(tableList, data.getP1RateScaleName(), "0101");
					caAddToTableList(tableList, data.getCpkRateScaleName(), "0202");
					caAddToTableList(tableList, data.getOlRateScaleName(), "0606");
					caAddToTableList(tableList, data.getFoRateScaleName(), "6161");
					caAddToTableList(tableList, data.getFpRateScaleName(), "6262");
					caAddToTableList(tableList, data.getFlRateScaleName(), "6666");
					caAddToTableList(tableList, data.getEsRateScaleName(), "3030");
					caAddToTableList(tableList, data.getEpRateScaleName(), "3232");
					caAddToTableList(tableList, data.getElRateScaleName(), "3636");
					caAddToTableList(tableList, data.getF1AARateScaleName(), "70AA");
					caAddToTableList(tableList, data.getFlDDRateScaleName(), "70DD");
					caAddToTableList(tableList, data.getFlADRateScaleName(), "70AD");
					caAddToTableList(tableList, data.getFlDARateScaleName(), "70DA");
					if (VersionController.isEnabled("express.offline.intraMx"))
					{
						caAddToTableList(tableList, data.getStandardOvernightRatescaleName(), "5151");
						caAddToTableList(tableList, data.getStandardOvernightLetterRatescaleName(), "5656");
					}
				}
			}
			catch (RatingException x)
			{
				logger.debug("couldn't open rsprov" + ext + ". not adding ca tables.");
				return - 39;
			}
			
			// caprov
			try
			{
				ProvinceServiceTableDataAccess dao = new ProvinceServiceTableDataAccess(dah);
				ProvinceServiceTable theEntity = dao.load(fullpath(dah, meter, "CAPROV", ext, type));
				java.util.Iterator dit = theEntity.getDetailRecords().iterator();
				while (dit.hasNext())
				{
					ProvinceServiceTable_dtl data = (ProvinceServiceTable_dtl) dit.next();
					caAddToTableList(tableList, data.getP1RateScaleName(), "0101");
					caAddToTableList(tableList, data.getCpkRateScaleName(), "0202");
					caAddToTableList(tableList, data.getOlRateScaleName(), "0606");
					caAddToTableList(tableList, data.getFoRateScaleName(), "6161");
					caAddToTableList(tableList, data.getFpRateScaleName(), "6262");
					caAddToTableList(tableList, data.getFlRateScaleName(), "6666");
					caAddToTableList(tableList, data.getEsRateScaleName(), "3030");
					caAddToTableList(tableList, data.getEpRateScaleName(), "3232");
					caAddToTableList(tableList, data.getElRateScaleName(), "3636");
					caAddToTableList(tableList, data.getF1AARateScaleName(), "70AA");
					caAddToTableList(tableList, data.getFlDDRateScaleName(), "70DD");
					caAddToTableList(tableList, data.getFlADRateScaleName(), "70AD");
					caAddToTableList(tableList, data.getFlDARateScaleName(), "70DA");
					if (VersionController.isEnabled("express.offline.intraMx"))
					{
						caAddToTableList(tableList, data.getStandardOvernightRatescaleName(), "5151");
						caAddToTableList(tableList, data.getStandardOvernightLetterRatescaleName(), "5656");
					}
				}
			}
			catch (RatingException x)
			{
				logger.debug("couldn't open caprov" + ext + ". not adding ca tables.");
				return - 39;
			}
			
			// Timing is logged only when all six files loaded.
			t.end();
			logger.warn("createCaTableList (" + meter + "-" + type + ") took: " + t.duration() / 1000.0 + "s", 1);
			
			return 0;
		}
		
		/// <summary>
		/// A null name is logged and skipped, an empty name is skipped quietly, and any other name
		/// is listed once with its suffix appended.
		/// </summary>
		private void  caAddToTableList(java.util.ArrayList tableList, System.String rateScaleName, System.String postFix)
		{
			if (rateScaleName == null)
			{
				logger.warn("caAddToTableList got null rateScaleName for postFix: " + postFix);
				return ;
			}
			if ((rateScaleName.Length) > 0)
				addUnique(tableList, rateScaleName + postFix);
		}
		
		/// <summary>
		/// Accepts only 8-character names, a 4-character scale plus its 4-character suffix. Callers
		/// concatenate before calling, so a null or empty scale arrives as just the suffix, e.g.
		/// "0101", and is dropped by the length test rather than the null check.
		/// </summary>
		private void  intlAddToTableList(java.util.ArrayList tableList, System.String rateScaleName)
		{
			if (rateScaleName == null)
			{
				logger.warn("intlAddToTableList got null rateScaleName");
				return ;
			}
			if ((rateScaleName.Length) == 8)
				addUnique(tableList, rateScaleName);
		}
		
		/// <summary>
		/// Lists the four international index files plus every rate scale table named in pcindex,
		/// INDEXTBL and LOCINDEX, read in that order. The first of these that fails to load ends
		/// the method with -39. The 86xx suffixes are listed alongside the 70xx ones described
		/// below.
		/// </summary>
		private int createIntlTableList(System.String meter, System.String ext, java.util.ArrayList tableList, char type)
		{
			System.String[] filenames_ = new System.String[] { "cntrytbl", "locindex", "indextbl", "pcindex" };
			tableList.addAll(java.util.Arrays.asList(filenames_));
			
			// pcindex
			// Group A
			// 0101 = IP
			// 0202 = CPK
			// 0606 = OL
			// 3737 = IES
			// 7070 = IPF
			
			// Group B
			// 6161 = FIL
			// 6262 = FIP
			// 6666 = FI
			// 1515 = 10kgBox
			// 2525 = 25kgBox
			
			// Group C
			// 4141 = IE
			
			// IPF special entries
			// at = ata dta atd dtd
			// type = IPF_ATA IPF_ATD IPF_DTA IPF_DTD
			// 70aa = IPF_ATA
			// 70ad = IPF_ATD
			// 70da = IPF_DTA
			// 70dd = IPF_DTD
			
			PostalCode data = null;
			try
			{
				PostalCodeDataAccess dao = new PostalCodeDataAccess(dah);
				data = dao.load(fullpath(dah, meter, "pcindex", ext, type));
			}
			catch (RatingException x)
			{
				logger.debug("Couldn't load 'pcindex" + ext + "' not adding any intl tables.");
				return - 39;
			}
			
			// Each record can add up to 19 tables, one per scale getter.
			java.util.Iterator dit = data.getDetailRecords().iterator();
			while (dit.hasNext())
			{
				PostalCode_dtl dateBlock = (PostalCode_dtl) dit.next();
				intlAddToTableList(tableList, dateBlock.getIpRatescale() + "0101");
				intlAddToTableList(tableList, dateBlock.getCpkRatescale() + "0202");
				intlAddToTableList(tableList, dateBlock.getOlRatescale() + "0606");
				intlAddToTableList(tableList, dateBlock.getIesRatescale() + "3737");
				intlAddToTableList(tableList, dateBlock.getIpfsRatescale() + "7070");
				intlAddToTableList(tableList, dateBlock.getFilRatescale() + "6161");
				intlAddToTableList(tableList, dateBlock.getFipRatescale() + "6262");
				intlAddToTableList(tableList, dateBlock.getFiRatescale() + "6666");
				intlAddToTableList(tableList, dateBlock.get_10kgBox() + "1515");
				intlAddToTableList(tableList, dateBlock.get_25kgBox() + "2525");
				intlAddToTableList(tableList, dateBlock.getIeRatescale() + "4141");
				intlAddToTableList(tableList, dateBlock.getIefAtaRatescale() + "86aa");
				intlAddToTableList(tableList, dateBlock.getIefDtaRatescale() + "86da");
				intlAddToTableList(tableList, dateBlock.getIefAtdRatescale() + "86ad");
				intlAddToTableList(tableList, dateBlock.getIefDtdRatescale() + "86dd");
				intlAddToTableList(tableList, dateBlock.getIpfAtaRatescale() + "70aa");
				intlAddToTableList(tableList, dateBlock.getIpfDtaRatescale() + "70da");
				intlAddToTableList(tableList, dateBlock.getIpfAtdRatescale() + "70ad");
				intlAddToTableList(tableList, dateBlock.getIpfDtdRatescale() + "70dd");
			}
			
			// indextbl
			// Group A
			// 0101 = IP
			// 0202 = CPK
			// 0606 = OL
			// 3737 = IES
			// 7070 = IPF
			
			// Group B
			// 6161 = FIL
			// 6262 = FIP
			// 6666 = FI
			// 1515 = 10kgBox
			// 2525 = 25kgBox
			
			// Group C
			// 4141 = IE
			
			// IPF special entries
			// at = ata dta atd dtd
			// type = IPF_ATA IPF_ATD IPF_DTA IPF_DTD
			// 70aa = IPF_ATA
			// 70ad = IPF_ATD
			// 70da = IPF_DTA
			// 70dd = IPF_DTD
			
			CountryIndex data2 = null;
			try
			{
				CountryIndexDataAccess dao = new CountryIndexDataAccess(dah);
				data2 = dao.load(fullpath(dah, meter, "INDEXTBL", ext, type));
			}
			catch (RatingException x)
			{
				return - 39;
			}
			
			java.util.Iterator dit2 = data2.getDetailRecords().iterator();
			while (dit2.hasNext())
			{
				CountryIndex_dtl dateBlock = (CountryIndex_dtl) dit2.next();
				intlAddToTableList(tableList, dateBlock.getIpRatescale() + "0101");
				intlAddToTableList(tableList, dateBlock.getCpkRatescale() + "0202");
				intlAddToTableList(tableList, dateBlock.getOlRatescale() + "0606");
				intlAddToTableList(tableList, dateBlock.getIesRatescale() + "3737");
				intlAddToTableList(tableList, dateBlock.getIpfsRatescale() + "7070");
				intlAddToTableList(tableList, dateBlock.getFilRatescale() + "6161");
				intlAddToTableList(tableList, dateBlock.getFipRatescale() + "6262");
				intlAddToTableList(tableList, dateBlock.getFiRatescale() + "6666");
				intlAddToTableList(tableList, dateBlock.get_10kgBox() + "1515");
				intlAddToTableList(tableList, dateBlock.get_25kgBox() + "2525");
				intlAddToTableList(tableList, dateBlock.getIeRatescale() + "4141");
				intlAddToTableList(tableList, dateBlock.getIefAtaRatescale() + "86aa");
				intlAddToTableList(tableList, dateBlock.getIefDtaRatescale() + "86da");
				intlAddToTableList(tableList, dateBlock.getIefAtdRatescale() + "86ad");
				intlAddToTableList(tableList, dateBlock.getIefDtdRatescale() + "86dd");
				intlAddToTableList(tableList, dateBlock.getIpfAtaRatescale() + "70aa");
				intlAddToTableList(tableList, dateBlock.getIpfDtaRatescale() + "70da");
				intlAddToTableList(tableList, dateBlock.getIpfAtdRatescale() + "70ad");
				intlAddToTableList(tableList, dateBlock.getIpfDtdRatescale() + "70dd");
			}
			
			// locindex
			// Group A
			// 0101 = IP
			// 0202 = CPK
			// 0606 = OL
			// 3737 = IES
			// 7070 = IPF
			
			// Group B
			// 6161 = FIL
			// 6262 = FIP
			// 6666 = FI
			// 1515 = 10kgBox
			// 2525 = 25kgBox
			
			// Group C
			// 4141 = IE
			
			// IPF special entries
			// at = ata dta atd dtd
			// type = IPF_ATA IPF_ATD IPF_DTA IPF_DTD
			// 70aa = IPF_ATA
			// 70ad = IPF_ATD
			// 70da = IPF_DTA
			// 70dd = IPF_DTD
			
			LocationId data3 = null;
			try
			{
				LocationIdDataAccess dao = new LocationIdDataAccess(dah);
				data3 = dao.load(fullpath(dah, meter, "LOCINDEX", ext, type));
			}
			catch (RatingException x)
			{
				return - 39;
			}
			
			java.util.Iterator dit3 = data3.getDetailRecords().iterator();
			while (dit3.hasNext())
			{
				LocationId_dtl dateBlock = (LocationId_dtl) dit3.next();
				intlAddToTableList(tableList, dateBlock.getIpRatescale() + "0101");
				intlAddToTableList(tableList, dateBlock.getCpkRatescale() + "0202");
				intlAddToTableList(tableList, dateBlock.getOlRatescale() + "0606");
				intlAddToTableList(tableList, dateBlock.getIesRatescale() + "3737");
				intlAddToTableList(tableList, dateBlock.getIpfsRatescale() + "7070");
				intlAddToTableList(tableList, dateBlock.getFilRatescale() + "6161");
				intlAddToTableList(tableList, dateBlock.getFipRatescale() + "6262");
				intlAddToTableList(tableList, dateBlock.getFiRatescale() + "6666");
				intlAddToTableList(tableList, dateBlock.get_10kgBox() + "1515");
				intlAddToTableList(tableList, dateBlock.get_25kgBox() + "2525");
				intlAddToTableList(tableList, dateBlock.getIeRatescale() + "4141");
				intlAddToTableList(tableList, dateBlock.getIefAtaRatescale() + "86aa");
				intlAddToTableList(tableList, dateBlock.getIefDtaRatescale() + "86da");
				intlAddToTableList(tableList, dateBlock.getIefAtdRatescale() + "86ad");
				intlAddToTableList(tableList, dateBlock.getIefDtdRatescale() + "86dd");
				intlAddToTableList(tableList, dateBlock.getIpfAtaRatescale() + "70aa");
				intlAddToTableList(tableList, dateBlock.getIpfDtaRatescale() + "70da");
				intlAddToTableList(tableList, dateBlock.getIpfAtdRatescale() + "70ad");
				intlAddToTableList(tableList, dateBlock.getIpfDtdRatescale() + "70dd");
			}
			
			return 0;
		}
		
		/// <summary>
		/// Lists BANDPOST and the postal table of each two-letter country it names, e.g. "CA" gives
		/// CAPOST. A country whose postal file is missing is left out and makes the result 26, but
		/// the loop goes on. If BANDPOST can't be loaded, nothing is listed and the result is 25.
		/// </summary>
		private int create154TableList(System.String meter, System.String ext, java.util.ArrayList tableList, char type)
		{
			int retCode = 0;
			try
			{
				BandPostalDataAccess dao = new BandPostalDataAccess(dah);
				BandPostal data = dao.load(fullpath(dah, meter, "BANDPOST", ext, type));
				
				tableList.add("BANDPOST");
				
				System.String[] ccodes = data.getCountryList().getCountryCodes();
				for (int i = 0; i < ccodes.Length; i++)
				{
					// Country codes of any other length get no postal table.
					if ((ccodes[i].Length) == 2)
					{
						System.String postalTableName = ccodes[i] + "POST";
						java.io.File f = new java.io.File(fullpath(dah, meter, postalTableName, ext, type));
						if (!f.exists())
						{
							retCode = 26; // special code differentiate for US to CA
						}
						else
							tableList.add(postalTableName);
					}
				}
			}
			catch (RatingException x)
			{
				return 25;
			}
			return retCode;
		}
		
		/// <summary>
		/// The ed tables are a fixed set; their existence and dates are checked later, where
		/// cookValidationReturnCode accepts missing ones.
		/// </summary>
		private int createEdTableList(System.String meter, System.String ext, java.util.ArrayList tableList, char type)
		{
			System.String[] ed_files = new System.String[] { "eddom", "edcan", "edintl" };
			tableList.addAll(java.util.Arrays.asList(ed_files));
			return 0;
		}
		
		/// <summary>
		/// Clears tables first, so implementRates can reuse one list across its .new, .fut and .tbl
		/// passes. The list variants share builders with their base types ('Z' with 'I', 'Y' with
		/// 'C'); an unknown type returns -3 with an empty list.
		/// </summary>
		private int createTableList(System.String meter, System.String ext, char type, java.util.ArrayList tables)
		{
			int retCode = 0;
			
			// Create list of tables to look for
			tables.clear();
			switch (type)
			{
				
				case 'D':
					
					retCode = createDomTableList(meter, ext, tables, type);
					break;
				
				case 'I':
				case 'Z':
					
					retCode = createIntlTableList(meter, ext, tables, type);
					break;
				
				case 'C':
				case 'Y':
					
					retCode = createIntraCountryTableList(meter, ext, tables, type);
					break;
				
				case 'E':
					
					retCode = create154TableList(meter, ext, tables, type);
					break;
				
				case 'X':
					
					retCode = createEdTableList(meter, ext, tables, type);
					break;
				
				default:
					
					retCode = - 3;
					break;
				
			}
			
			return retCode;
		}
		
		/// <summary>
		/// Token positions of the account, start date and end date in a table's first '~'-separated
		/// record. The one-argument constructor gives 6, 4 and 5, the layout validateFile uses for
		/// tables not in indexTable.
		/// </summary>
		private class FileIndexes
		{
			public int acct;
			public int startDate;
			public int endDate;
			private ExpressEngine engine;
			
			public FileIndexes(ExpressEngine engine)
			{
				this.engine = engine;
				acct = 6;
				startDate = 4;
				endDate = 5;
			}
			
			public FileIndexes(ExpressEngine engine, int acct, int startDate, int endDate)
			{
				this.engine = engine;
				this.acct = acct;
				this.startDate = startDate;
				this.endDate = endDate;
			}
		}
		
		/// <summary>
		/// Promotes every listed table from ext to .tbl in the meter's directory, replacing any
		/// existing .tbl, either on one thread per table or one after another.
		/// </summary>
		private void  moveRateTables(System.String meter, System.String ext, char type, java.util.ArrayList tables)
		{
			com.priravik.rate.util.ExecutionTimer t = new com.priravik.rate.util.ExecutionTimer();
			
			t.start();
			
			if (useThreads)
			{
				java.util.ArrayList threads = new java.util.ArrayList();
				for (int i = 0; i < tables.size(); i++)
				{
					// All threads start before any is joined, so the renames run at the same time.
					ThreadHolder th = new ThreadHolder(this);
					th.moveThread = new MoveThread(this, meter, ext, type, (System.String) tables.get(i));
					th.thread = new java.lang.Thread(th.moveThread);
					th.thread.start();
					threads.add(th);
				}
				java.util.Iterator it = threads.iterator();
				while (it.hasNext())
				{
					try
					{
						ThreadHolder th = (ThreadHolder) it.next();
						// join waits for each thread in turn; an interruption is printed and the
						// wait moves on to the next thread.
						th.thread.join();
					}
					catch (java.lang.InterruptedException e)
					{
						java.lang.System.err.println("Interupted while waiting of threads to finish");
						e.printStackTrace();
					}
				}
			}
			else
			{
				for (int i = 0; i < tables.size(); i++)
				{
					
					System.String baseTable = (System.String) tables.get(i);
					System.String topath = basepath(dah, meter, type) + baseTable + ".tbl";
					
					System.String frompath = basepath(dah, meter, type) + baseTable + ext;
					
					// move to permanent name and location
					moveFile(frompath, topath);
					
					// Cache entries are keyed meter/table, e.g. "12345/cust"; removing the entry
					// makes the next lookup read the promoted file.
					System.String key = meter + "/" + baseTable;
					logger.debug("moveRateTables removing '" + key + "' from cache");
					dah.getCache().remove(key);
				}
			}
			
			t.end();
			logger.warn("moveRateTables (" + meter + "-" + type + ") took: " + t.duration() / 1000.0 + "s", 1);
		}
		
		/// <summary>
		/// 'O' handles the service, country and postal tables, and 'S', 'U' and 'P' handle one
		/// each. For each, the .new file is preferred over .tbl and loaded through OpaOdaHelper;
		/// only a .new file is then renamed to .tbl and its cache key dropped. Loading comes before
		/// the rename, so an exception from the load leaves the .new file in place and stops the
		/// tables after it.
		/// </summary>
		private void  validateAndImplementOpaOdaTables(char type)
		{
			OpaOdaHelper opaOdaHelper = new OpaOdaHelper(dah.getCache(), logger, dah.getDataDirectory());
			System.String filename = null;
			System.String cachename = null;
			
			if (type == 'O' || type == 'S')
			{
				filename = dah.getDataDirectory() + "/service_tbl";
				cachename = getFilenameToImplement(filename, - 45);
				opaOdaHelper.getOpaOdaServiceCollection(cachename, "", true);
				if (cachename.EndsWith(".new", System.StringComparison.Ordinal))
				{
					moveFile(cachename, filename + ".tbl");
					dah.getCache().remove("OASERVICE");
				}
			}
			if (type == 'O' || type == 'U')
			{
				filename = dah.getDataDirectory() + "/country_tbl";
				cachename = getFilenameToImplement(filename, - 46);
				opaOdaHelper.getOpaOdaCountryCollection(cachename, "", true);
				if (cachename.EndsWith(".new", System.StringComparison.Ordinal))
				{
					moveFile(cachename, filename + ".tbl");
					dah.getCache().remove("OACOUNTRY");
				}
			}
			if (type == 'O' || type == 'P')
			{
				filename = dah.getDataDirectory() + "/postal_tbl";
				cachename = getFilenameToImplement(filename, - 47);
				opaOdaHelper.getOpaOdaPostalCollection(cachename, "", true);
				if (cachename.EndsWith(".new", System.StringComparison.Ordinal))
				{
					moveFile(cachename, filename + ".tbl");
					dah.getCache().remove("OAPOSTAL");
				}
			}
			
			// With the dastiers flag on, das_postal_tier is promoted for 'O' and 'P' without being
			// loaded first, and RateBean.getDasTierTable is called with true after the rename. If
			// neither the .new nor the .tbl file exists, RatingException -51 is thrown.
			if (VersionController.isEnabled("dastiers.plc2010"))
			{
				if (type == 'O' || type == 'P')
				{
					filename = dah.getDataDirectory() + "/das_postal_tier";
					cachename = getFilenameToImplement(filename, - 51);
					if (cachename.EndsWith(".new", System.StringComparison.Ordinal))
					{
						moveFile(cachename, filename + ".tbl");
						RateBean.getDasTierTable(true, "ODA/OPA implementRates()");
					}
				}
			}
		}
		
		/// <summary>
		/// Replaces to with from by deleting any existing target and then renaming the source. Both
		/// failures only log warnings (1001, 1002), so a failed delete still tries the rename and
		/// the caller gets no result.
		/// </summary>
		private void  moveFile(System.String from, System.String to)
		{
			java.io.File frompath = new java.io.File(from);
			java.io.File topath = new java.io.File(to);
			if (topath.exists())
				if (!topath.delete())
					logger.warn("moveFile could not delete '" + to + "'", 1001);
				else
					logger.debug("moveFile deleted '" + to + "'");
			if (!frompath.renameTo(topath))
				logger.warn("moveFile could not rename '" + from + "' to '" + to + "'", 1002);
			else
				logger.debug("moveFile renamed '" + from + "' to '" + to);
		}
		
		/// <summary>
		/// Returns the staged .new file if present, else the current .tbl; with neither, it throws
		/// RatingException with the caller's code, and the message names the .tbl path.
		/// </summary>
		private System.String getFilenameToImplement(System.String baseFilename, int errorCode)
		{
			System.String filename = baseFilename + ".new";
			if ((new java.io.File(filename)).exists())
				return filename;
			filename = baseFilename + ".tbl";
			if ((new java.io.File(filename)).exists())
				return filename;
			throw new RatingException(errorCode, "OpaOda table couldn't not be loaded: " + filename);
		}
		
		public override int implementRates(System.String meter, System.String account, System.Object dataAccessHelper, System.String date, char type)
		{
			com.priravik.rate.util.ExecutionTimer t = new com.priravik.rate.util.ExecutionTimer();
			
			t.start();
			
			int retCode = 0;
			int internalCode = 0;
			
			// Create list of tables to look for
			java.util.ArrayList tables = new java.util.ArrayList();
			
			// C# lock is re-entrant, so the recursive calls below take dah again on the same
			// thread without blocking.
			lock (dah)
			{
				
				if (type == 'D')
				{
					retCode = implementRates(meter, account, dataAccessHelper, date, 'X');
					
					if (retCode == 0)
						return retCode;
				}
				
				if (type == 'E')
				{
					retCode = implementRates(meter, account, dataAccessHelper, date, 'I');
					
					if (retCode == 0)
						return retCode;
				}
				
				if (type == 'C' || type == 'I')
				{
					retCode = implementRates(meter, account, dataAccessHelper, date, 'D');
					
					if (retCode == 0)
						return retCode;
				}
				
				// With the opaOda flag on, 'O', 'U', 'S' and 'P' skip the file-list passes: an
				// error is logged and gives 0, success gives 1. With the flag off, these types
				// reach createTableList, which returns -3 for them.
				if (VersionController.isEnabled("express.offline.opaOda"))
				{
					if (type == 'O' || type == 'U' || type == 'S' || type == 'P')
					{
						// OPAODA tables are a special case, no need to search for filename combinations or validate them.
						try
						{
							validateAndImplementOpaOdaTables(type);
						}
						catch (RatingException re)
						{
							logger.error(re.getLocalizedMessage(), re.getErrorCode());
							return 0;
						}

						return 1;
					}
				}

				// Table sets are tried in the order .new, .fut, then the current .tbl. A pass
				// counts when validation gives 0, or 26 for partial band postal data, and the
				// first passing staged set is renamed to .tbl.
				retCode = createTableList(meter, ".new", type, tables);
				if (retCode == 0 || retCode == 26)
					retCode = validateRateTables(type, ".new", date, account, meter, dataAccessHelper, tables);
				
				if (retCode == 0 || retCode == 26)
				{
					moveRateTables(meter, ".new", type, tables);
					// retCode becomes a per-type code that is only logged below (e.g. 'I' from
					// .new gives 5); the method returns internalCode, and a 26 result skips the
					// switch.
					if (retCode == 0)
					{
						switch (type)
						{
							
							case 'D':
								
								retCode = 1;
								break;
							
							case 'I':
							case 'Z':
								
								retCode = 5;
								break;
							
							case 'C':
							case 'Y':
								
								retCode = 27;
								break;
							
							case 'E':
								
								retCode = 30;
								break;
							
							case 'X':
								
								retCode = 1;
								break;
							}
					}
					internalCode = 1;
				}
				else
				{
					// The .fut codes are one higher per type than the .new ones, except 'X', which
					// is 1 in every pass.
					retCode = createTableList(meter, ".fut", type, tables);
					if (retCode == 0 || retCode == 26)
						retCode = validateRateTables(type, ".fut", date, account, meter, dataAccessHelper, tables);
					
					if (retCode == 0 || retCode == 26)
					{
						moveRateTables(meter, ".fut", type, tables);
						if (retCode == 0)
						{
							switch (type)
							{
								
								case 'D':
									
									retCode = 2;
									break;
								
								case 'I':
								case 'Z':
									
									retCode = 6;
									break;
								
								case 'C':
								case 'Y':
									
									retCode = 28;
									break;
								
								case 'E':
									
									retCode = 31;
									break;
								
								case 'X':
									
									retCode = 1;
									break;
								}
						}
						internalCode = 1;
					}
					else
					{
						// The .tbl pass renames nothing; it only confirms the current tables. Here
						// 25 (BANDPOST unreadable) and 999 (every ed file absent) also count as in
						// place.
						retCode = createTableList(meter, ".tbl", type, tables);
						if (retCode == 0 || retCode == 26)
							retCode = validateRateTables(type, ".tbl", date, account, meter, dataAccessHelper, tables);
						// For 'E', any nonzero result replaces internalCode just below, so 25 or
						// 26 is returned as is.
						internalCode = (retCode == 0 || retCode == 26 || retCode == 25 || retCode == 999)?1:0;
						if (retCode == 0)
						{
							switch (type)
							{
								
								case 'D':
									
									retCode = 3;
									break;
								
								case 'I':
								case 'Z':
									
									retCode = 7;
									break;
								
								case 'C':
								case 'Y':
									
									retCode = 29;
									break;
								
								case 'E':
									
									retCode = 32;
									break;
								
								case 'X':
									
									retCode = 1;
									break;
								}
						}
						else if (type == 'E')
							internalCode = retCode;
					}
				}
				
				logger.debug("Internal Code(" + meter + "-" + type + ") is: " + retCode);
				
				// Whenever 'E' ends with a nonzero internalCode, a currency-conversion-flag.txt
				// holding convert.currency=true is written into the meter's directory; a write
				// failure is ignored.
				if (internalCode != 0 && type == 'E')
				{
					try
					{
						java.io.PrintStream pout = new java.io.PrintStream(new java.io.FileOutputStream(fullpath(dah, meter, "currency-conversion-flag", ".txt", type)));
						pout.println("convert.currency=true");
						pout.close();
					}
					catch (java.io.IOException ioe)
					{
					}
				}
			}
			
			t.end();
			logger.warn("implementRates(" + meter + "-" + type + ") took: " + t.duration() / 1000.0 + "s", 1);
			
			return internalCode;
		}
		
		/// <summary>
		/// Checks a table's first data record against the rating date and account. It returns -39
		/// for a missing or unreadable file, -43 when the date is before the start, -41 when it is
		/// after the end, -40 on an account mismatch, and 0 otherwise, including for an empty file.
		/// </summary>
		private int validateFile(java.io.File f, System.String account, System.String date)
		{
			if (!f.exists())
				return - 39;
			System.String filename = f.getName();
			// The lookup key is the upper-cased name before the first dot, e.g. "rsmatrix.new"
			// gives "RSMATRIX".
			filename = filename.Substring(0, filename.IndexOf('.')).ToUpper();
			
			ExpressEngine.FileIndexes idx = null;
			idx = (ExpressEngine.FileIndexes) indexTable.get(filename);
			if (idx == null)
			{
				// An unlisted name ending in POST, such as BANDPOST or CAPOST, gets the
				// dates-first layout 2, 0, 1; any other unlisted name gets 6, 4, 5.
				if (filename.EndsWith("POST", System.StringComparison.Ordinal))
					idx = new FileIndexes(this, 2, 0, 1);
				else
					idx = new FileIndexes(this);
			}
			
			int acct = idx.acct;
			int startDate = idx.startDate;
			int endDate = idx.endDate;
			
			java.io.BufferedReader buf = null;
			try
			{
				buf = new java.io.BufferedReader(new java.io.FileReader(f), 1024);
				System.String line = buf.readLine();
				
				// A leading record starting with "default" is skipped, so the next line is the one
				// checked.
				if (line != null && line.StartsWith("default", System.StringComparison.Ordinal))
					line = buf.readLine();
				if (line != null)
				{
					System.String[] tokens = com.priravik.rate.util.Text.split(line, '~');

					// Dates compare as ordinal strings, so the table dates and the date argument
					// must share one fixed-width, most-significant-first format for the order to
					// hold.
					if (System.String.CompareOrdinal(date, tokens[startDate]) < 0)
					{
						logger.error("Rate table is early: " + f.getAbsolutePath());
						logger.error("Date: " + date + "\tTable start date: " + tokens[startDate]);
						return - 43;
					}
					if (System.String.CompareOrdinal(date, tokens[endDate]) > 0)
					{
						logger.error("Rate table is expired: " + f.getAbsolutePath());
						logger.error("Date: " + date + "\tTable end date: " + tokens[endDate]);
						return - 41;
					}
					
					// A null or empty account skips the account check.
					if (account != null && account.Length > 0 && !System.String.Equals(account, tokens[acct]))
					{
						logger.error("Rate table account (" + tokens[acct] + ") does not match passed in account (" + account + ")");
						return - 40;
					}
				}
			}
			catch (java.io.IOException ioe)
			{
				logger.error("validateFile failed", ioe);
				return - 39;
			}
			finally
			{
				// The reader is closed on every path, and a failure to close is ignored.
				if (buf != null)
				{
					try
					{
						buf.close();
					}
					catch (java.io.IOException e)
					{
					}
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Accepts file names that end in the pattern, comparing both in upper case; pattern ".new"
		/// accepts both "CUST.NEW" and "cust.new".
		/// </summary>
		public class ExpressFileFilter : java.io.FilenameFilter
		{
			public System.String pattern;

			public ExpressFileFilter(System.String pattern)
			{
				this.pattern = "";
				this.pattern = pattern;
			}
			
			public virtual bool accept(java.io.File dir, System.String name)
			{
				if (name.ToUpper().EndsWith(pattern.ToUpper(), System.StringComparison.Ordinal) == true)
					return true;
				return false;
			}
		}
		
		/// <summary>
		/// Pairs a MoveThread with the thread running it, so moveRateTables can join that thread
		/// later.
		/// </summary>
		private class ThreadHolder
		{
			public ExpressEngine.MoveThread moveThread;
			
			public java.lang.Thread thread;
			private ExpressEngine engine;
			
			public ThreadHolder(ExpressEngine engine)
			{
				this.engine = engine;
			}
		}
		
		/// <summary>
		/// Runnable for the threaded path of moveRateTables. It renames one table from its
		/// extension to .tbl in the meter's directory, deleting any existing .tbl first, and logs
		/// successful deletes and renames at info level.
		/// </summary>
		private class MoveThread : java.lang.Runnable
		{
			private int retCode;
			private System.String meter;
			private System.String ext;
			private char type;
			private System.String table;
			private ExpressEngine engine;

			public MoveThread(ExpressEngine engine, System.String meter, System.String ext, char type, System.String table)
			{
				this.engine = engine;
				retCode = 0;
				this.meter = null;
				this.ext = null;
				this.table = null;
				this.meter = meter;
				this.ext = ext;
				this.type = type;
				this.table = table;
			}
			
			public virtual void  run()
			{
				moveFile();
			}
			
			public virtual void  moveFile()
			{
				System.String baseTable = table;
				// Paths come from the owning engine's basepath, so the list types 'Y' and 'Z' use
				// the _list directory here too.
				System.String topath = engine.basepath(engine.dah, meter, type) + baseTable + ".tbl";
				
				System.String frompath = engine.basepath(engine.dah, meter, type) + baseTable + ext;
				
				// move to permanent name and location
				java.io.File to = new java.io.File(topath);
				if (to.exists())
					if (!to.delete())
						logger.warn("moveRateTables could not delete '" + topath + "'", 1001);
					else
						logger.info("moveRateTables deleted '" + topath + "'");
				java.io.File from = new java.io.File(frompath);
				if (!from.renameTo(to))
					logger.warn("moveRateTables could not rename '" + frompath + "' to '" + topath + "'", 1002);
				else
					logger.info("moveRateTables renamed '" + frompath + "' to '" + topath);
			}
		}
	}
}
