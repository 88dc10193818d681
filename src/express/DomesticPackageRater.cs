/*
 * Rates one domestic express shipment, including Puerto Rico lanes, from customer tables that the
 * constructor opens and the later steps read: customer, zone segment, fuel, surcharge, earned
 * discount, rate scale matrix and delivery area zips. Both getRate overloads run the same chain.
 * validateRequest checks and normalizes the request, the service is mapped and bumped by weight,
 * and the dim weight, zone and rate table are set on the DomesticRateWork. The billed weight is
 * then chosen before getSinglePieceRate prices freight, discounts, minimum charge, surcharges,
 * declared value, fuel and caps. The DomesticRateWork carries all per-transaction state between
 * these methods, so getZone and getRateScale must run before any rating call that reads drw.zr or
 * drw.drt. Money amounts are handled as whole numbers, and waiver and discount percentages are
 * scaled so that 10000 means the full amount.
 */
using System;
using System.Collections;
using com.priravik.rate.express.Entities;
using com.priravik.rate.logging;
using com.priravik.rate.service;
using com.priravik.rate.util;
namespace com.priravik.rate.express
{
	
	/// <summary> DomesticPackageRater is used for rating all air services from the 'US & its Territories' to 
	/// "US & its Territories" (Domestic only).
	/// All the Domestic Zone Codes, Rate Tables and Discount Tables are implemented in this Class.
	/// The hierarchy of Rating Entities involved here, with respect to this class, will be as given below.
	/// 
	/// <pre>
	/// CustomerRateRequest
	/// |____RateRequest
	/// |____UserPackage[]
	/// |____|___UserPackage
	/// |____|___Weight
	/// |____|___Dimension
	/// |____Location(Origin)
	/// |____Location(Destination)
	/// </pre>
	/// <pre>
	/// DomesticPackageRater
	/// |____Rsmatrix
	/// |____Customer
	/// |____ZoneSegment
	/// |____|___Domestic_Dtl
	/// |____|___PuertoRico_Dtl
	/// |____DomesticRateTable
	/// |____Surcharge
	/// |____|___Surcharge_dtl
	/// |____|...
	/// </pre>
	/// <pre>
	/// RateResponse
	/// |____Rate
	/// |____|___Surcharge[]
	/// |____|___PackageRate[]
	/// |____|___|___Surcharge[]
	/// |____|___|___Discount[]
	/// </pre>
	/// 
	/// </summary>
	[Obsolete]
	public partial class DomesticPackageRater:ExpressRater
	{
		public static char _transType;
		/// <summary>
		/// Customer table of the meter, or of meter 9999999 for account 999999999. validateRequest
		/// checks dates, account, currency and flags against it, and it supplies the fallback dim
		/// divisors and the multiplier protection flag that changes minimum weight and five pound
		/// rating.
		/// </summary>
		public com.priravik.rate.express.Entities.Customer _cust;
		/// <summary>
		/// Zone segment table of the shipper's own meter; getDimDivisorFactor scans its detail rows
		/// for the first one matching rating type and internal service.
		/// </summary>
		private com.priravik.rate.express.Entities.ZoneSegment _zoneSeg;
		/// <summary>
		/// Fuel table handed to getNonFixedPct; a zero percentage from it turns the fuel surcharge
		/// off for the package.
		/// </summary>
		private com.priravik.rate.express.Entities.Fuel _fuel;
		/// <summary>
		/// Station table, left null until checkIfAKHZipIsRural first needs it for an Alaska or
		/// Hawaii destination, then reused by later calls on this rater.
		/// </summary>
		private com.priravik.rate.express.Entities.Station _stn;
		private com.priravik.rate.express.Entities.Mileage _mile;
		/// <summary>
		/// Surcharge table. Every surcharge, declared value, fuel waiver and cap amount is looked
		/// up here by surcharge code, taking the first detail record with that code.
		/// </summary>
		private com.priravik.rate.express.Entities.Surcharge _surCharge;
		/// <summary>
		/// Earned discount table; calculateEarnedDiscount skips it when it is null or not enabled.
		/// </summary>
		private com.priravik.rate.express.Entities.EarnedDiscount _ed;
		/// <summary>
		/// Rate scale matrix; supplies the heavy weight flag, the GSA flag and the ship minimum
		/// used by five pound rating.
		/// </summary>
		public com.priravik.rate.express.Entities.Rsmatrix _rs;
		/// <summary>
		/// Delivery area zip list indexed by numeric zip; a nonzero entry for the destination zip
		/// adds code 49 in setSurchargeCode.
		/// </summary>
		private com.priravik.rate.express.Entities.DasTable _das;
		/// <summary>
		/// Handed to each DomesticRateWork that getRate creates.
		/// </summary>
		public ExpressEngine expressEngine;
		/// <summary>
		/// Data access for the Util instances that open tables, both here and for the lazily opened
		/// station table.
		/// </summary>
		public com.priravik.rate.service.DataAccessHelper dah;
		public static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(DomesticPackageRater).FullName);
		
		/// <summary> Opens the customer's tables for the meter. A list request (account 999999999)
		/// reads the customer, surcharge, earned discount and rate scale matrix tables of the
		/// list meter 9999999; fuel and zone segment always come from the shipper's meter.
		/// </summary>
		public DomesticPackageRater(System.String accountNumber, System.String meterNumber, com.priravik.rate.service.DataAccessHelper dah, ExpressEngine expressEngine)
		{
			this.dah = dah;
			this.expressEngine = expressEngine;
			System.String tableMeter = System.String.Equals(accountNumber, "999999999") ? "9999999" : meterNumber;
			Util util = new Util(dah, accountNumber, meterNumber, logger);

			_fuel = (com.priravik.rate.express.Entities.Fuel) util.openTable("FUEL.tbl", java.lang.Class.FromType(typeof(DataComponents.FuelDataComponent)), true, 502);
			_zoneSeg = (com.priravik.rate.express.Entities.ZoneSegment) util.openTable("ZONESEG.tbl", java.lang.Class.FromType(typeof(DataComponents.ZoneSegmentDataComponent)), false, 1004);
			_cust = (com.priravik.rate.express.Entities.Customer) util.openTable("CUST.tbl", java.lang.Class.FromType(typeof(DataComponents.CustomerDataComponent)), true, 502, tableMeter);
			_surCharge = (com.priravik.rate.express.Entities.Surcharge) util.openTable("SURCG.tbl", java.lang.Class.FromType(typeof(DataComponents.SurchargeDataComponent)), true, 502, tableMeter);
			_rs = (com.priravik.rate.express.Entities.Rsmatrix) util.openTable("RSMATRIX.tbl", java.lang.Class.FromType(typeof(DataComponents.RsmatrixDataComponent)), true, 1030, tableMeter);
			_ed = (com.priravik.rate.express.Entities.EarnedDiscount) util.openTable("EDDOM.tbl", java.lang.Class.FromType(typeof(DataComponents.EarnedDiscountDataComponent)), false, 1049, tableMeter);
			// The delivery area zip list is shared by all meters and lies in the data directory.
			_das = (com.priravik.rate.express.Entities.DasTable) util.openTable("DasTable", java.lang.Class.FromType(typeof(DataComponents.DasTableDataComponent)), false, 0, "");
			// When the table is not found under its first name, the ".txt.tbl" name is tried. If
			// both yield null, _das stays null and setSurchargeCode skips the zip lookup.
			if (_das == null)
				_das = (com.priravik.rate.express.Entities.DasTable) util.openTable("DasTable.txt.tbl", java.lang.Class.FromType(typeof(DataComponents.DasTableDataComponent)), false, 0, "");
		}
		
		/* (non-Javadoc)
		* @see ExpressRater#getInternalSvcType(String) 
		*/
		public override int getInternalSvcType(System.String serviceType, System.String meterNumber, System.Boolean isItPRShipment)
		{
			int actualSvcType = 0;
			// The external service code arrives as a string and is mapped through the Puerto Rico
			// or the domestic conversion table, chosen by isItPRShipment.
			int svc = Text.parseInt(serviceType);

			if (isItPRShipment)
				actualSvcType = ServiceConversionTable.getPuertoRico(svc);
			else
				actualSvcType = ServiceConversionTable.getDomestic(svc);

			System.String msg = null;
			
			// A zero from the conversion table marks a service with no internal equivalent on this
			// lane, so rating stops with error 200 and a message naming the lane type and meter.
			if(actualSvcType == 0)
			{
				if (isItPRShipment)
					msg = " Service:" + svc + ", not valid as Puerto Rico Svc..." 
						+ " Rating for meterNbr:" + meterNumber; 
				else
					msg = " Service:" + svc + ", not valid as Domestic Svc..." 
						+ " Rating for meterNbr:" + meterNumber; 

				throw new RatingException(200, "Invalid service." + "Detailed Message:" + msg);
			}
			return actualSvcType;
				
		}
		
		/* (non-Javadoc)
		* @see ExpressRater#getDimDivisorFactor(long, boolean, boolean, java.lang.String, int) 
		*/
		public override int getDimDivisorFactor(long volume, bool isUSOutBound, bool isMPS,
			System.String userEnteredWeightType, int internalSvcType, 
			System.Boolean isItPRShipment, char transType)
		{
			// -1 marks that no zone segment row matched; it is the only value that sends the
			// lookup on to the customer table below.
			int dimDivisor = -1;

			// 1728 cubic inches is 12 x 12 x 12. Example: a 12 x 12 x 12 package counts as small,
			// while a 12 x 12 x 13 package (volume 1872) does not.
			bool atMostOneCubicFootPkg = (volume <= 1728) ? true : false;
			
			// Puerto Rico shipments look up zone segment rows of rating type 'P' instead of the
			// passed transaction type; the change stays local to this call.
			if (isItPRShipment)
				transType = 'P';

			if(_zoneSeg != null)
			{
				ZoneSegment_dtlCollection zsc = _zoneSeg.getDetailRecords();

				//getting the dim divisor factor
				System.Collections.IEnumerator it = zsc.GetEnumerator();

				while (it.MoveNext()) 
				{
					ZoneSegment_dtl zsd = (ZoneSegment_dtl) it.Current;
					// Only the first row whose rating type and service both match is used; the
					// break below ends the scan even when the chosen factor is zero.
					if (zsd.getRatingType() == transType &&
						zsd.getService() == internalSvcType) 
					{
						if (atMostOneCubicFootPkg) 
						{
							// Small packages of services 14, 1, 7, 16 and 5 take the
							// reduced-volume divisor from the row. Any other small package gets 0,
							// and larger packages take the row's regular divisor.
							switch (internalSvcType)
							{
							
								case (14): // inter priority
								case (1): // inter priority
								case (7): // standard overnight
								case (16): // standard overnight
								case (5): // 2 day
								{
									dimDivisor = zsd.getLessthanCCFootdimDivisorFactor();
									break;
								}
							
								default:
								{
									dimDivisor = 0;
									break;
								}
							
							}
						}
						else 
							dimDivisor = zsd.getDimDivisorFactor();
						break;
					}
				}
			}

			// Makes the same choice against the customer table when no zone segment row applied or
			// the zone segment table was not opened.
			if (dimDivisor == -1) 
			{
				if (atMostOneCubicFootPkg)
				{
					switch (internalSvcType)
					{
						case (14):// inter priority
						case (1):// inter priority
						case (7):// standard overnight
						case (16):// standard overnight
						case (5):// 2 day
						{
							dimDivisor = _cust.getLessthanCCFootdomesticDimDivisor();
							break;
						}
						
						default:
						{
							dimDivisor = 0;
							break;
						}
					
					}
				}
				else
					dimDivisor = _cust.getDomesticDimDivisor();
			}
			return dimDivisor;
		}
		
		/// <summary> This method validates the RateRequest object passed to this class.  If RateRequest
		/// is invalid then appropriate RatingException will be thrown.
		/// 
		/// </summary>
		/// <param name="request">com.priravik.rate.RateRequest object
		/// </param>
		/// <throws>  RatingException if request object is invalid </throws>
		private void  validateRequest(RateRequest request)
		{
			System.String errMsg = null;
			
			// The meter number is passed through Text.parseInt only for use in the error messages
			// below.
			System.String msize = System.Convert.ToString(Text.parseInt(request.getMeterNumber()));
			UserPackage[] userPk = request.getUserPackages();
			// A null package array fails with code 204, and an array with more than one package
			// fails with the same code just below.
			if(userPk == null)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: Must have ONE Pkg to rate Domestic Package" 
					+ " Entered pkg count is..NON..";
				throw new RatingException(204, "Invalid Package Count."+ errMsg);
			}
			int userPkCnt = userPk.Length;

			if(userPk != null && userPkCnt > 1)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: Must have ONE Pkg to rate Domestic Package" 
					+ " Entered pkg count: " + userPkCnt; 
				throw new RatingException(204, "Invalid Package Count."+ errMsg);
			}

			Weight wt = userPk[0].getWeight();
			// A missing weight passes this check; a present weight of zero or less fails with code
			// 500.
			if(wt != null && wt.getAmount() <= 0)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: Actual Weight of Package must be greater than zero..." 
					+ " Entered Weight:" + wt.getAmount(); 
				throw new RatingException(500, "Bad Weight"+ errMsg);
			}

			System.String shipDt = request.getShipDate();
			// The ship date and the customer start and end dates are compared as strings, so they
			// must share a format in which string order equals date order. A date before the start
			// gives 504; a date after the end gives 503.
			if(shipDt.CompareTo(_cust.getStartDate())<0)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: shipDate is earlier than date in cust Object";
				throw new RatingException(504, "Early rate in rate table"+ errMsg);
			}

			if(shipDt.CompareTo(_cust.getEndDate())> 0)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: shipDate is later than date in cust Object";
				RatingException re = new RatingException(503, "Rate Expired Date in Rate Table" + errMsg);
				// Only the expired-table case is logged before it is thrown.
				logger.error(re);
				throw re;
			}
			
			System.String accNbr = request.getShipperAccountNumber();
			// Account 999999999 passes without matching; any other shipper account must equal the
			// customer table's account or the request fails with 201.
			if(!accNbr.Equals("999999999") &&
				!accNbr.Equals("999999999") &&
				accNbr.CompareTo(_cust.getAccountNumber())!= 0)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: account Number does n't match the Cust Object.";
				throw new RatingException(201, "Account Number is missing or invalid."+ errMsg);
			}
					  
			System.String[] red = userPk[0].getSpecialServices();
					  
			bool isCastleSS = false;
			if(red != null)
			{
				// Special service "5000" on the package requires character 3 of the customer flags
				// to be 'Y', skips the currency check and swaps the origin at the end of this
				// method.
				for(int ii = 0; ii < red.Length; ii++)
				{
					if(red[ii].Equals("" + 5000))
					{
						isCastleSS = true;
						break;
					}
				}
			}

			System.String flags = _cust.getFlags();
			// Null flags or flags shorter than four characters count as not enabled, which gives
			// error 508 when special service 5000 is present.
			if(isCastleSS && (flags == null || flags.Length < 4 || flags[3] != 'Y'))
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: NATB is not enabled for this account";
				throw new RatingException(508, "NATB not Allowed"+ errMsg);
			}
			System.String rateCurr = request.getCurrencyCode();
			// An empty or missing currency means "USD". The customer's rating currency must match
			// it unless special service 5000 is present; otherwise the request fails with 506.
			if(rateCurr == null || rateCurr.Equals(""))
				rateCurr = "USD";
			if(!isCastleSS && _cust.getRatingCurrency().CompareTo(rateCurr) != 0)
			{
				errMsg = "MeterNbr:" + msize 
					+ " Error: Entered Currency type does not match with Cust Object";
				throw new RatingException(506, "Currency Mismatch"+ errMsg);
			}

			// The drop-off type is normalized in place. Null becomes "N", "Y" or "N" in any case
			// stays, and any other value is parsed as a number, with 4 or more becoming "Y" and
			// less becoming "N". Example: "5" becomes "Y" and "2" becomes "N". Surcharge selection
			// later compares against "Y".
			if(request.getDropOffType() == null)
				request.setDropOffType("N");
				
			if(!System.String.Equals("Y", request.getDropOffType(), StringComparison.OrdinalIgnoreCase) &&
				!System.String.Equals("N", request.getDropOffType(), StringComparison.OrdinalIgnoreCase))
			{
				int doType = Text.parseInt(request.getDropOffType());
				if(doType >= 4)
					request.setDropOffType("Y");
				else
					request.setDropOffType("N");
			}

			// Null commit codes become empty strings, so the later commit code comparisons in
			// surcharge selection see an empty code rather than null.
			if(request.getDestination().getCommitCode() == null)
				request.getDestination().setCommitCode("");
			if(request.getOrigin().getCommitCode() == null)
				request.getOrigin().setCommitCode("");

			// A null oversize indicator becomes empty; only "EO" is treated as oversize later.
			if(userPk[0].getOverSize() == null || userPk[0].getOverSize().Equals(""))
				userPk[0].setOverSize("");

			// A package count of zero is replaced by the array length, which is 1 once the checks
			// above have passed.
			if(userPk[0].getPackageCount() == 0)
				userPk[0].setPackageCount(userPkCnt);

			// With special service 5000, the request's origin is replaced by a US location built
			// from the customer table's CFS origin and zip. This runs before getZone, so the zone
			// is computed from that location.
			if (isCastleSS)
			{
				Location ln = new Location(_cust.getCfsOriginLocation(), "", _cust.getCfsZip(), "US", "");
				request.setOrigin(ln);
			}
		}
		
		/// <summary> This method looks up the fuel surcharge amount and the product waiver
		/// for the given service in the customer surcharge table.
		/// 
		/// </summary>
		/// <param name="meterNbr">
		/// </param>
		/// <param name="internalSvcType">
		/// 
		/// </param>
		private SurAmtAndProdWaiver getFuelSurchargeWaiverAmt(System.String meterNbr, int internalSvcType)
		{
			
			// The first surcharge detail with code 24 is taken as the fuel record and cast to
			// Surcharge_Fuel.
			Surcharge_dtlCollection sdc = _surCharge.getDetailRecords();

			Surcharge_Fuel srgFuel = null;
			System.Collections.IEnumerator itSrgDtls = sdc.GetEnumerator();
			while (itSrgDtls.MoveNext()) 
			{
				Surcharge_dtl sd = (Surcharge_dtl) itSrgDtls.Current;
				if (sd.getSurchargeCode() == 24) 
				{
					srgFuel = (Surcharge_Fuel) sd;
					break;
				}
			}

			SurAmtAndProdWaiver rc = new SurAmtAndProdWaiver(this);

			long prodWaiver = 0;

			// Without a fuel record both returned values stay zero, and getFuelSurcharge then
			// charges no fuel because it needs a nonzero waiver.
			if (srgFuel != null) 
			{
				rc.surChargeAmt = srgFuel.getSurchargeAmount();
				logger.debug(" Fuel Pct from Surcharge Table " + rc.surChargeAmt);

				long[] prodWaivArr = null;
				prodWaivArr = srgFuel.getProductWaiverPercent();

				// The fuel product waiver array is read at internalSvcType - 1, so service 1 reads
				// element 0. An array shorter than the service number gives no product waiver.
				if (prodWaivArr == null ||
					prodWaivArr.Length < internalSvcType) 
					prodWaiver = 0;
				else
					prodWaiver = prodWaivArr[internalSvcType - 1];
				
				// Waiver fallback: with no product waiver the record's discount waiver is used,
				// and if that is also zero the full 10000 applies.
				if (prodWaiver == 0) 
				{
					prodWaiver = srgFuel.getDiscountWaiverPercent();
					if (prodWaiver == 0)
						prodWaiver = 10000;
				}

				// A stored waiver of 1 becomes 0, which getFuelSurcharge treats as no fuel charge.
				// Example: product waiver 1 yields 0, while product waiver 7500 stays 7500 and
				// charges 75 percent of the computed fuel.
				if (prodWaiver == 1)
					prodWaiver = 0;

			}
			rc.prodWaiver = prodWaiver;
		
			return rc;
		
		}
		
		/// <summary> This method calculates the fuel surcharge based on the nonfixed percentage obtained from customer's
		/// fuel surcharge table and the parameters sent to this method.
		/// 
		/// </summary>
		/// <param name="baseMinusDiscAndRebateAmt">
		/// </param>
		/// <param name="billedWeight">
		/// </param>
		/// <param name="originCntry">
		/// </param>
		/// <param name="drw">
		/// </param>
		/// <param name="surcharges">
		/// 
		/// </param>
		public virtual FuelData getFuelSurcharge(double baseMinusDiscAndRebateAmt, Weight billedWeight, System.String originCntry, DomesticRateWork drw, Surcharge[] surcharges)
		{
			long prodWaiver = 0;
			long waiverMinWgt = 0;

			FuelData rc = new FuelData(this);
			double fuelSurchargeDbl = 0.0d;
			long surcharge = 0;

			// For Puerto Rico shipments, the fuel table is read with country "PR" when the origin
			// state is PR. drw.transType is set to 'D' on the shared work object, and later calls
			// see that value.
			if (drw.isItPRShipment) 
			{
				if (System.String.Equals(drw.request.getOrigin().getStateOrProvinceCode(), "PR", StringComparison.OrdinalIgnoreCase))
					originCntry = "PR";
				drw.transType = 'D';
			}

			long fuelPct = getNonFixedPct(originCntry, drw.meterNumber, _fuel, drw.transType);
			
			logger.debug(" Fuel Percentage from Fuel Table " + fuelPct);

			// A zero percentage returns at once with a zero amount and fuelPercentage left at
			// zero, so the response shows no fuel percent.
			if (fuelPct == 0) 
			{
				fuelSurchargeDbl = 0.0;
				rc.isPctFixed = false;
				rc.surChrAmt = fuelSurchargeDbl;
				return rc;
			}

			SurAmtAndProdWaiver surAmtProd = new SurAmtAndProdWaiver(this);
			
			surAmtProd = getFuelSurchargeWaiverAmt(drw.meterNumber, drw.internalSvcType);
			prodWaiver = surAmtProd.prodWaiver;

			// A nonzero fixed amount in the customer's fuel record overrides the fuel table
			// percentage and marks the percentage as fixed. Both are scaled so that 100 is one
			// percent of the fuel base.
			if (surAmtProd.surChargeAmt != 0) 
			{
				surcharge = surAmtProd.surChargeAmt;
				rc.isPctFixed = true;
			}
			else 
			{
				surcharge = fuelPct;
				rc.isPctFixed = false;
			}
			
			rc.fuelPercentage = surcharge;

			double subTotal = baseMinusDiscAndRebateAmt;

			//Need to include Surcharge amount in the subTotal. 
			//Sur Codes: 4, 5, 28, 34, 49, 16, 17, 18, 19, 20, 21, 25, 26, 27, 30, 53
			if(surcharges != null)
			{
				// Each listed surcharge adds its amount once to the fuel base. Codes are parsed
				// with Text.parseInt, and any other code, including declared value 2 and fuel 24,
				// is ignored.
				for(int i = 0; i < surcharges.Length ; i++)
				{
					switch(Text.parseInt(surcharges[i].getCode()))
					{
						case (4):
						case (5):
						case (28):
						case (34):
						case (49):
						case (16):
						case (17):
						case (18):
						case (19):
						case (20):
						case (21):
						case (25):
						case (26):
						case (27):
						case (30):
						case (53):
						{
							subTotal += surcharges[i].getAmount();
							break;
						}
					}
				}
			}
				

			// waiverMinWgt is zero, so any positive billed weight qualifies; a zero percentage or
			// a zero waiver gives no fuel charge.
			if (billedWeight.getAmount() > waiverMinWgt &&
				surcharge != 0 &&
				prodWaiver != 0) 
			{
			
				// Fuel = percentage x subtotal x waiver / 100000000, rounded half up. Example:
				// percentage 1250, subtotal 2004 and waiver 10000 give 25050000000, which divides
				// to 250.5. The remainder of 50000000 bumps it to 251.5, and the int cast
				// truncates that to 251. With a subtotal of 2003 the result is 250.
				double maxSurVal = surcharge * subTotal;
				maxSurVal = maxSurVal * prodWaiver;
				double wholeNumber = maxSurVal / 100000000.0;
				double remainder = maxSurVal % 100000000.0;

				if (remainder >= 50000000.0) 
					wholeNumber++;


				fuelSurchargeDbl = (int) wholeNumber;
			}
			else 
			{
				fuelSurchargeDbl = 0.0;
			}

			rc.surChrAmt = fuelSurchargeDbl;
			return rc;
		}
		
		/// <summary> This method calculates the declared value charge based on the
		/// Declared Value of the package. If no declared value or it is zero
		/// the method will return 0.
		/// 
		/// </summary>
		/// <param name="doubleDeclaredAmt">
		/// </param>
		/// <param name="billedWeight">
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		public virtual double getDeclaredValueCharge( com.priravik.rate.express.Entities.Surcharge surcharge,
			double doubleDeclaredAmt, Weight billedWeight, DomesticRateWork drw)
		{
			long dvcAmt = 0;

			// The declared amount is truncated to whole units and scaled by 100, so 250.75 becomes
			// 25000; the record's limits and charges are compared on that scale.
			long declaredAmt = ((long) doubleDeclaredAmt) * 100;
			//Calculate the DVC only if the declared amount is greater than 0$
			if (declaredAmt <= 0)
				return 0;

			Surcharge_dtlCollection sdc = _surCharge.getDetailRecords();

			int domOverPak = 0;
			// Services 11, 12 and 17 read declared value record code 3, and every other service
			// reads code 2. The first record with that code is cast to Surcharge_DecVal.
			if (drw.internalSvcType == 11 ||
				drw.internalSvcType == 12 ||
				drw.internalSvcType == 17) 
				domOverPak = 3;
			else
				domOverPak = 2;

			Surcharge_DecVal srgDecVal = null;
			System.Collections.IEnumerator itSrgDtls = sdc.GetEnumerator();
			while (itSrgDtls.MoveNext()) 
			{
				Surcharge_dtl sd = ((Surcharge_dtl) itSrgDtls.Current);
				if (domOverPak == sd.getSurchargeCode()) 
				{
					srgDecVal = (Surcharge_DecVal) sd;
					break;
				}
			}

			// With no declared value row for the code there is no charge.
			if (srgDecVal == null)
				return 0;
			long minDecValAmt = srgDecVal.getMinDecValAmount();
			long maxDecValAmt = srgDecVal.getMaxDecValAmount();
			long waver = srgDecVal.getDiscountWaiverPercent();
			long minDecValChg = srgDecVal.getMinDecValCharge();

			// drw.dvcRateType records 'S' when the record's waiver is exactly 10000 and 'P'
			// otherwise.
			if (waver == 10000)
				drw.dvcRateType = 'S';
			else
				drw.dvcRateType = 'P';

			// Between the minimum and maximum declared amounts, the minimum charge is scaled by
			// the waiver with rounding; above the maximum, no minimum applies. Example: waiver
			// 5000 and minimum charge 250 give (1250000 + 5000) / 10000 = 125.
			if (declaredAmt > minDecValAmt && declaredAmt < maxDecValAmt)
				minDecValChg = (waver * minDecValChg + 5000) / 10000;
			else if (declaredAmt > maxDecValAmt)
				minDecValChg = 0;

			//Calculate the "charge"
			if (declaredAmt > minDecValAmt) 
			{
				// Adding 9900 before dividing by 10000 counts each started hundred; at or below
				// the minimum declared amount nothing is charged. Example: 25000 becomes 34900 and
				// then 3 hundreds. At 50 per hundred and waiver 10000 the charge is 150, raised to
				// the minimum charge if that is higher.
				declaredAmt += 9900;
				int hdred = (int)(declaredAmt / 10000);
				dvcAmt = hdred * srgDecVal.getDecValChgPerHundred();
				dvcAmt = (waver * dvcAmt + 5000) / 10000;
				if (dvcAmt < minDecValChg) 
					dvcAmt = minDecValChg;
			}

			return dvcAmt;
		}
		
		/// <summary> This method calculates the declared value charge based on the
		/// Declared Value of the package. If no declared value or it is zero
		/// the method will return 0.
		/// 
		/// </summary>
		/// <param name="declaredAmt">
		/// </param>
		/// <param name="billedWeight">
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		public virtual double old_getDeclaredValueCharge( com.priravik.rate.express.Entities.Surcharge surcharge,
			double declaredAmt, Weight billedWeight, DomesticRateWork drw)
		{
			double dvcAmt = 0;

			//Calculate the DVC only if the declared amount is greater than 0$
			if (declaredAmt <= 0)
				return dvcAmt;

			Surcharge_dtlCollection sdc = _surCharge.getDetailRecords();

			int domOverPak = 0;
			if (drw.internalSvcType == 11 ||
				drw.internalSvcType == 12 ||
				drw.internalSvcType == 17) 
				domOverPak = 3;
			else
				domOverPak = 2;

			Surcharge_DecVal srgDecVal = null;
			System.Collections.IEnumerator itSrgDtls = sdc.GetEnumerator();
			while (itSrgDtls.MoveNext()) 
			{
				Surcharge_dtl sd = (Surcharge_dtl) itSrgDtls.Current;
				if (domOverPak == sd.getSurchargeCode()) 
				{
					srgDecVal = (Surcharge_DecVal) sd;
					break;
				}
			}

			if (srgDecVal == null) 
			{
				dvcAmt = 0;
				logger.warn(" No info for declared Value found in Surcharge Object for MeterNbr:" + drw.meterNumber, 1000);
				return dvcAmt;

			}

			// The waiver here comes from getWaiver for the service and record code, not from the
			// record's discount waiver alone.
			long waver = getWaiver(drw.internalSvcType, domOverPak, srgDecVal);

			if (waver == 10000)
				drw.dvcRateType = 'S';
			else
				drw.dvcRateType = 'P';

			double charge = 0;
			long maxDecValAmt, minDecValAmt, minDecValChg;

			double wgtAmt = billedWeight.getAmount();

			// The free amount and the top of the minimum band depend on the matrix GSA flag, the
			// record code and the waiver. Example with the GSA flag set: billed weight 10 gives
			// (9070 + 99) / 100 = 91.69, truncated to 91 and raised to 250.
			if (_rs.getGsaFlag() != 'N') 
			{
				minDecValChg = 0;
				minDecValAmt = 250;
				maxDecValAmt = (long)((wgtAmt * 907 + 99) / 100d);
				if (maxDecValAmt < minDecValAmt) 
					maxDecValAmt = minDecValAmt;

			}
			else if (domOverPak == 3) 
			{
				minDecValChg = 0;
				minDecValAmt = 100;
				maxDecValAmt = (long) wgtAmt;
				if (maxDecValAmt < minDecValAmt) 
					maxDecValAmt = minDecValAmt;
			}
			else 
			{
				minDecValAmt = srgDecVal.getMinDecValAmount() / 100;
				if (waver != 10000) 
				{
					if (declaredAmt > minDecValAmt) 
						minDecValAmt = 0;
					maxDecValAmt = minDecValAmt;
					minDecValChg = 0;
				}
				else 
				{
					maxDecValAmt = srgDecVal.getMaxDecValAmount() / 100;
					minDecValChg = srgDecVal.getMinDecValCharge();
				}
			}

			double declaredAmt1 = declaredAmt;
			// Amounts up to the minimum are free. Up to the maximum, the minimum charge scaled by
			// the waiver applies. Above it, each started hundred over the maximum adds the
			// per-hundred charge.
			if (declaredAmt1 <= minDecValAmt) 
			{
				dvcAmt = 0;
				return dvcAmt;

			}

			long decChgPerHdred = srgDecVal.getDecValChgPerHundred();

			if (declaredAmt1 <= maxDecValAmt) 
			{
				charge = minDecValChg;
				charge = ((long)(charge * waver)) / 10000;
			}
			else 
			{
				// Example: declared 450, maximum 250, 50 per hundred, minimum charge 0 and waiver
				// 10000 give (549 - 250) = 299, then 2 hundreds, for a charge of 100.
				charge = declaredAmt1 + 99;
				charge = ((long)(charge - maxDecValAmt)) / 100;
				charge = charge * decChgPerHdred + minDecValChg;
				charge = ((long)(charge * waver)) / 10000;
			}
			logger.debug(" Domestic DVC:" + charge);
			dvcAmt = charge;
			return dvcAmt;
		}
		
		/// <summary> This method will call the private method(s) to compare the pro-
		/// perties of request object with the customer object sent to this object
		/// in the constructor before processing the rate.
		/// 
		/// </summary>
		/// <param name="request">RateRequest object.
		/// </param>
		/// <returns> Rate Rate output after processing.
		/// </returns>
		/// <throws>  RatingException where RatingException objects has error information.
		/// </throws>
		public override RateResponse getRate(RateRequest request)
		{
			// Account 999999999 is passed to DomesticRateWork and to getZone as isCastle.
			bool isCastle = (System.String.Equals(request.getShipperAccountNumber(), "999999999"));
			DomesticRateWork drw = new DomesticRateWork(request, new Util(dah, request.getShipperAccountNumber(), request.getMeterNumber(), logger), isCastle, expressEngine);
			// The transaction type is set before any lookup, since the dim divisor lookup and the
			// fuel table lookup read it.
			drw.transType = 'D';
			// Validation runs first because it normalizes drop-off, commit codes and oversize and
			// may replace the origin, and every later step reads those fields.
			validateRequest(request);
			
			drw.internalSvcType = getInternalSvcType(request.getService(), drw.meterNumber, drw.isItPRShipment);
			
			// The bump uses the actual package weight, before dim or billed weight exist, and its
			// result replaces the internal service for all later steps. Example: internal service
			// 2 at 2.5 lb becomes 1.
			drw.internalSvcType = bumpService(request.getUserPackages()[0].getWeight(), drw.internalSvcType);

			// The dim weight depends on the bumped service, because the dim divisor lookup is
			// keyed by it.
			BilledWeightAndType bwt = getDimWeight(request.getUserPackages()[0], drw);

			drw.bwt = bwt;
			System.String destSOPC = request.getDestination().getStateOrProvinceCode();
			System.String origSOPC = request.getOrigin().getStateOrProvinceCode();
			System.String origPinCode = request.getOrigin().getPostalCode();
			System.String destPinCode = request.getDestination().getPostalCode();


			// getZone fills drw.zr and getRateScale fills drw.drt. getBilledWeight reads the
			// oversize minimum weight from drw.drt, so both must run before it.
			drw.getZone(origSOPC, destSOPC, origPinCode, destPinCode, isCastle);

			drw.getRateScale();

			// The billed weight is the highest of actual, dim and oversize minimum weight, with
			// ties going to the actual weight.
			bwt = getBilledWeight(request.getUserPackages()[0], 
						bwt, drw);

			Weight bw = bwt.billedWeight;
			// drw.ratedWeight keeps this weight even when the rate scale later raises the
			// package's billing weight to its minimum.
			drw.ratedWeight = bwt.billedWeight;
			return getSinglePieceRate(bw, drw);
		
		}
		
		//<-----------------------------------------------PACKAGE METHODS FOLLOW---------->
		
		/// <summary> This method rates the request held by the given transaction object.
		/// 
		/// </summary>
		/// <param name="drw">DomesticRateWork object
		/// </param>
		/// <returns> RateResponse for the package
		/// </returns>
		public virtual RateResponse getRate(DomesticRateWork drw)
		{
			
			// Runs the same sequence as the RateRequest overload, for a caller that built the
			// DomesticRateWork itself. drw.transType is not set here, so it keeps whatever the
			// caller assigned.
			validateRequest(drw.request);
			
			drw.internalSvcType = getInternalSvcType(drw.request.getService(), drw.meterNumber, drw.isItPRShipment);

			drw.internalSvcType = bumpService(drw.request.getUserPackages()[0].getWeight(), drw.internalSvcType);
			
			BilledWeightAndType bwt = getDimWeight(drw.request.getUserPackages()[0], drw);
			drw.bwt = bwt;

			System.String destSOPC = drw.request.getDestination().getStateOrProvinceCode();
			System.String origSOPC = drw.request.getOrigin().getStateOrProvinceCode();
			System.String origPinCode = drw.request.getOrigin().getPostalCode();
			System.String destPinCode = drw.request.getDestination().getPostalCode();

			bool isCastle = false;

			isCastle = (System.String.Equals(drw.request.getShipperAccountNumber(), "999999999"));
			
			drw.getZone(origSOPC, destSOPC, origPinCode, destPinCode, isCastle);

			drw.getRateScale();
			
			bwt = getBilledWeight(drw.request.getUserPackages()[0], 
								bwt, drw );

			Weight bw = bwt.billedWeight;
			
			drw.ratedWeight = bwt.billedWeight;
						
			// Copies the dim divisor onto drw so that fillResponse can report it.
			drw.dimDivisor = bwt.dimDivisor;
		
			return getSinglePieceRate(bw, drw);
		
		}
		
		/// <summary> This method 'bumps' certain service types to another service type
		/// if the package weight is more than 2 pounds.
		/// </summary>
		public virtual int bumpService( Weight actualWeight, int internalSvcType)
		{
			int newSvcType = internalSvcType;

			// The test is strictly more than 2.0, so exactly 2.0 keeps the service. Example: at
			// 2.1 lb, 18 becomes 16, 9 becomes 5 and 20 becomes 7; other services are returned
			// unchanged at any weight.
			if(actualWeight.getAmount() > 2.0)
			{
				switch (internalSvcType)
				{	
					case(2):
						newSvcType = 1;
						break;
										
						
					case(18):
						newSvcType = 16;
						break;

					case(9):
						newSvcType = 5;
						break;
										
						
					case(20):
						newSvcType = 7;
						break;
																
				}
			}
			return newSvcType;
		}
		
		/// <summary> Takes the billed weight and current transaction object and returns the 
		/// Rate object.</summary>
		public virtual RateResponse getSinglePieceRate(Weight billedWeight , DomesticRateWork drw)
		{
			// Delegates with isHeavyWeight false, so the weight and the rating scheme choose the
			// scale.
			return getSinglePieceRate(billedWeight , drw, false);
		}
		
		/// <summary> Rates one piece at the billed weight: the freight on the rate scale, the
		/// surcharges, the declared value and fuel surcharges and the surcharge caps, and fills
		/// the response. drw must hold the zone and the rate table (getZone, getRateScale).
		/// </summary>
		/// <param name="isHeavyWeight">true rates the piece on the heavy weight rate scale, as the
		/// bundle rater does for the whole bundle weight; false lets the weight and the rating
		/// scheme choose the scale. Without a heavy weight rate the primary scale is used.
		/// </param>
		public virtual RateResponse getSinglePieceRate(Weight billedWeight , DomesticRateWork drw, bool isHeavyWeight)
		{
			UserPackage[] userPk = drw.request.getUserPackages();
			// The package count of the first package multiplies the per-package surcharges and
			// drives five pound and heavy weight splitting.
			int pkgCount = userPk[0].getPackageCount();

			// Hold at location (special service 1) on any package makes the shipment HAL.
			for (int p = 0; p < userPk.Length; p++)
			{
				System.String[] ss = userPk[p].getSpecialServices();
				for (int i = 0; ss != null && i < ss.Length; i++)
				{
					// This loop can set drw.isItHAL but never clears it.
					if (Text.parseInt(ss[i]) == 1)
						drw.isItHAL = true;
				}
			}

			// A forced heavy weight request skips getRateScaleType entirely.
			System.String rateScaleType = isHeavyWeight ? "HWT" : getRateScaleType(billedWeight, drw);
			PackageRate pr = null;
			if (System.String.Equals(rateScaleType, "HWT"))
			{
				// The heavy weight rate is compared with the rate at the next deficit weight
				// break, and the cheaper of the two is kept.
				pr = getRateOnHWTRateScale(drw.drt.getHvywtDetails(), billedWeight, pkgCount, drw);
				if (pr != null)
					pr = getDeficitBillingRate(pr, pkgCount, drw);
			}
			// A null heavy weight result, from the matrix flag being off or from missing heavy
			// weight details, falls back to the primary scale and records "PRIMARY".
			if (pr == null)
			{
				rateScaleType = "PRIMARY";
				pr = getRateOnPrimaryRateScale(drw.drt.getDetails(), billedWeight, pkgCount, drw);
			}
			// The scale actually used is stored on drw.zr, where surcharge multiplication,
			// applyCaps and fillResponse read it.
			drw.zr.rateScaleType = rateScaleType;

			SurchargeData dsd = new SurchargeData(this);
			// The package rate's billing weight can exceed the rated weight when the scale's
			// minimum weight or a deficit break raised it; surcharge pricing sees both.
			dsd.billedWeight = pr.getBillingWeight();
			dsd.ratedWeight = billedWeight;
			dsd.RatingScheme = drw.zr.ratingScheme;
			dsd.request = drw.request;
			dsd.internalSvcType = drw.internalSvcType;
			dsd.meterNumber = drw.meterNumber;
			dsd.accntNumber = drw.accntNumber;
			dsd.isItHAL = drw.isItHAL;
			dsd.isItPR = drw.isItPRShipment;
			dsd.RateScaleType = rateScaleType;
			Surcharge[] surcharges = getSurcharges(dsd);
			// An empty array keeps appendDVCAndFuelSurcharge from building its list from null.
			if (surcharges == null)
				surcharges = new Surcharge[0];
			pr.setSurcharges(surcharges);

			double declaredAmt = userPk[0].getDeclaredValue();
			// The declared value is priced from the first package's declared amount and is not
			// part of the fuel base.
			double declValueChargeAmt = getDeclaredValueCharge(_surCharge, declaredAmt, pr.getBillingWeight(), drw);

			// The fuel base is freight after discounts and rebate; getFuelSurcharge adds the
			// listed surcharge amounts from the array to it.
			FuelData fd = getFuelSurcharge(pr.getBaseCharge() - pr.sumDiscounts() - pr.getRebate(), pr.getBillingWeight(),
				drw.request.getOrigin().getCountryCode(), drw, surcharges);
			// After this step the package net charge includes every surcharge.
			appendDVCAndFuelSurcharge(pr, declaredAmt, declValueChargeAmt, fd.surChrAmt);

			// Caps can lower surcharges, remove repeated ones and recompute the package's fuel
			// surcharge and net charge.
			applyCaps(pr, drw);

			return fillResponse(declValueChargeAmt, fd, pr, drw.zr, drw.drt, drw);
		}
		
		/// <summary> Looks up the surcharge detail for the given surcharge code and returns
		/// its amount after the waivers are applied.
		/// </summary>
		public virtual long getDataFromSurChargeObject( SurchargeData dsd ,int surChargeCode)
		{
			long svcChargeAmt = 0;
			Surcharge_dtl sdt = null;

			Surcharge_dtlCollection sdc = _surCharge.getDetailRecords();

			System.Collections.IEnumerator itSrgDtls = sdc.GetEnumerator();

			// Only the first detail with the requested code is used; with no such record the
			// charge is zero.
			while (itSrgDtls.MoveNext())
			{
				Surcharge_dtl sd = (Surcharge_dtl) itSrgDtls.Current;
				if (surChargeCode == sd.getSurchargeCode()) 
				{
					sdt = sd;
					break;
				}
			}

			if (sdt != null)
				svcChargeAmt = getSurChargeWaiver(sdt, dsd);

			return svcChargeAmt;
		}
		
		/// <summary> This method returns the surcharge amount of the given surcharge detail
		/// after the product level waiver is applied. For per pound surcharges the
		/// weight based amount is used when it is higher.
		/// 
		/// </summary>
		/// <param name="surChrg_dtl">: Takes the surchargeDtl object as it's paramenter
		/// 
		/// </param>
		/// <returns> 
		/// </returns>
		private long getSurChargeWaiver(Surcharge_dtl surChrg_dtl , SurchargeData dsd)
		{

			long svcChargeAmt = 0, minAmt = 0;
			int surChrgCode = surChrg_dtl.getSurchargeCode();

			switch (surChrgCode)
			{
				case(36):
				case(37):
				case(38):
				case(39):
				{
					// For Alaska and Hawaii codes 36 to 39, freight services weigh by the billing
					// weight and other services by the rated weight, both truncated to whole
					// units.
					bool isItFreightService = ZoneConvertorUtil.isItFreightService(dsd.internalSvcType);
					long weightToCalc = 0;
					if (isItFreightService)
						weightToCalc = (long) dsd.billedWeight.getAmount();
					else
						weightToCalc = (long) dsd.ratedWeight.getAmount();
					
					Surcharge_AKHI sd = (Surcharge_AKHI) surChrg_dtl;
					System.String destSOPC = dsd.request.getDestination().getStateOrProvinceCode();
					System.String destPostalCode = dsd.request.getDestination().getPostalCode();

					// Rural destinations use the rural per-pound rate, and metro destinations use
					// the metro rate.
					if (checkIfAKHZipIsRural(destSOPC, destPostalCode, dsd.accntNumber, dsd.meterNumber))
					{
						minAmt = sd.getPerPoundRuralCharge();
					}
					else
					{
						minAmt = sd.getPerPoundMetroCharge();
					}
					
					long surWaiver = getProductLevelSurChargeWaiver(sd, surChrgCode, dsd.internalSvcType);

					// The weight-based amount and the flat amount are both scaled by the product
					// waiver, and the larger one wins; dsd.weightUsed records which. Example: 50
					// per pound at 10 units with waiver 10000 gives 500, which beats a flat 300.
					minAmt = minAmt * weightToCalc;
					minAmt = (minAmt * surWaiver) / 10000;

					svcChargeAmt = sd.getSurchargeAmount();
					svcChargeAmt = (svcChargeAmt * surWaiver) / 10000;					

					if (minAmt > svcChargeAmt)
					{
						svcChargeAmt = minAmt;
						dsd.weightUsed = true;
					}
					else
						dsd.weightUsed = false;
					break;
				}
				
				case(34):
				case(35):
				{
					Surcharge_InsidePickupAndDelivery_IDGADG srgIDG = null ;
					srgIDG = (Surcharge_InsidePickupAndDelivery_IDGADG)surChrg_dtl;

					svcChargeAmt = srgIDG.getSurchargeAmount();

					long surWaiver1 = getProductLevelSurChargeWaiver(srgIDG, surChrgCode, dsd.internalSvcType);
							
					svcChargeAmt = (svcChargeAmt * surWaiver1) / 10000;
					
					// The per-pound charge is scaled by 100 before the waiver, rounded up to a
					// whole hundred, then multiplied by the billing weight over 100. Example: 25
					// per pound, waiver 5000 and 200 units: 2500 becomes 1250, then 1349 / 100 =
					// 13, and 13 x 200 / 100 = 26.
					minAmt = srgIDG.getPerPoundCharge() * 100;
					
					minAmt = (minAmt * surWaiver1) / 10000;
					
					minAmt = ((minAmt + 99) / 100) * 
						(long) dsd.billedWeight.getAmount() / 100;

					if (minAmt > svcChargeAmt)
					{
						svcChargeAmt = minAmt;
						dsd.weightUsed = true;
					}
					else
						dsd.weightUsed = false;
					break;
				}
				
				case(11):
				case(14):
				{
					Surcharge_InsidePickupAndDelivery_IDGADG srgIDG;
					srgIDG = (Surcharge_InsidePickupAndDelivery_IDGADG)surChrg_dtl;

					// Uses the same per-pound rule as codes 34 and 35. The waiver is read before
					// the flat amount, which does not change the result.
					long surWaiver = getProductLevelSurChargeWaiver(srgIDG, surChrgCode, dsd.internalSvcType);
					
					svcChargeAmt = srgIDG.getSurchargeAmount();
					
					svcChargeAmt = (svcChargeAmt * surWaiver) / 10000;
						
					minAmt = srgIDG.getPerPoundCharge() * 100;
					
					minAmt = (minAmt * surWaiver) / 10000;
					
					minAmt = ((minAmt + 99) / 100) * 
						(long) dsd.billedWeight.getAmount() / 100;

					if (minAmt > svcChargeAmt)
					{
						svcChargeAmt = minAmt;
						dsd.weightUsed = true;
					}
					else
						dsd.weightUsed = false;

					break;
				}
				default:
				{
					// Every other code is the flat amount scaled by the product waiver. Example:
					// 500 with waiver 7500 gives 375.
					svcChargeAmt = surChrg_dtl.getSurchargeAmount();	
					long surWaiver = getProductLevelSurChargeWaiver(surChrg_dtl, surChrgCode, dsd.internalSvcType);
					svcChargeAmt = (svcChargeAmt * surWaiver) / 10000;
					break;
				}
			}

			return svcChargeAmt;

		}

		/// <summary> An Alaska or Hawaii destination zip is rural when the meter's station table
		/// does not list it as a metro zip.
		/// </summary>
		private bool checkIfAKHZipIsRural(System.String destSOPC, System.String destPostalCode, System.String accntNumber, System.String meterNumber)
		{
			// Destinations outside Alaska and Hawaii are never rural.
			if (!System.String.Equals(destSOPC, "AK", StringComparison.OrdinalIgnoreCase) &&
				!System.String.Equals(destSOPC, "HI", StringComparison.OrdinalIgnoreCase))
				return false;

			// The station table is opened under the account and meter passed on this first call
			// and kept for all later calls.
			if (_stn == null)
				_stn = (com.priravik.rate.express.Entities.Station) new Util(dah, accntNumber, meterNumber, logger).openTable("STATION.tbl", java.lang.Class.FromType(typeof(DataComponents.StationDataComponent)), true, 1031);

			// The destination postal code is compared as a number with each station record's metro
			// zip; any match makes the destination metro.
			int zip = Text.parseInt(destPostalCode);
			java.util.Iterator it = _stn.getDetailRecords().iterator();
			while (it.hasNext())
			{
				if (((Station_dtl) it.next()).getMetroZipcode() == zip)
					return false;
			}
			return true;
		}

		/// <summary> This method will return the waiver for the service that is sent in as one of the 
		/// parameters. A 10000 number will be returned if there is no match for  
		/// the service, which means that no waiver is available.
		/// </summary>
		private long getProductLevelSurChargeWaiver(Surcharge_dtl surChrg_dtl, int surChrgCode, int internalSvcType)
		{
			long svcChargeAmt =0;
			long[] surWaiverArr = null;

			// Each detail subclass supplies its own product waiver array, so the getter is called
			// on the cast type.
			if (surChrg_dtl is Surcharge_AKHI)
				surWaiverArr = ((Surcharge_AKHI) surChrg_dtl).getProductWaiverPercent();
			else if (surChrg_dtl is Surcharge_InsidePickupAndDelivery_IDGADG)
				surWaiverArr = ((Surcharge_InsidePickupAndDelivery_IDGADG) surChrg_dtl).getProductWaiverPercent();
			else if (surChrg_dtl is Surcharge_DecVal)
				surWaiverArr = ((Surcharge_DecVal) surChrg_dtl).getProductWaiverPercent();				
			else
				surWaiverArr = surChrg_dtl.getProductWaiverPercent();				

			// Each product waiver array is indexed directly by service type. A zero entry, a
			// missing array or a service past its end falls back to the record's discount waiver.
			if(surWaiverArr == null || internalSvcType >= surWaiverArr.Length || (svcChargeAmt = surWaiverArr[internalSvcType]) == 0)
			{
				switch(surChrgCode)
				{
					// the declared value surcharges take no default waiver
					case(2):
					case(3):
						break;
					default:
					{
						svcChargeAmt = surChrg_dtl.getDiscountWaiverPercent();
		
						// An unset waiver falls back to the record's discount waiver, and a zero
						// there means the full 10000.
						if (svcChargeAmt == 0)
							svcChargeAmt = 10000;
			
						break;
					}
				}
			}

			// A stored 1 becomes 0, which zeroes the surcharge once the caller multiplies by it.
			// Example: waiver 1 turns a 500 surcharge into 0, while waiver 10000 leaves it at 500.
			if (svcChargeAmt == 1 )
				svcChargeAmt = 0;

			return svcChargeAmt;
		}
		
		/// <summary> This method will calculate the various surcharges that will be applied to the transaction and will
		/// return an array of surcharges applied</summary>
		/// <param name="dsd"> a struct containing various pieces of information needed to calculate the surcharge</param>
		/// <returns> array of applied surcharges</returns>
		public virtual Surcharge[] getSurcharges(SurchargeData dsd)
		{
			long surAmt = 0, cmpdSur = 0;
			// surCode holds the internal service type, and the nested switches below test it
			// against service numbers.
			int surCode = dsd.internalSvcType;
			RateRequest rr = dsd.request;

			bool isItFreightService = ZoneConvertorUtil.isItFreightService(dsd.internalSvcType);

			String[] red = rr.getUserPackages()[0].getSpecialServices();
			int pkgCount = rr.getUserPackages()[0].getPackageCount();
			// setSurchargeCode returns the package's special services together with the codes
			// derived from commit codes, destination, size and delivery area, replacing the array
			// read just above.
			red = setSurchargeCode(rr, dsd.isItHAL );

			System.String declValCurrCode = dsd.request.getDeclaredValueCurrencyCode();
			if(declValCurrCode == null || declValCurrCode.Equals(""))
				declValCurrCode = "USD";
			// The declared value currency defaults to USD; requests 10 and 34 apply the under-500
			// test only when it is USD.
			bool isItInUSD = declValCurrCode.Equals("USD");

			if (red == null)
				return null;

			System.Collections.ArrayList srgArrLst = new System.Collections.ArrayList();

			System.String originSOPC = rr.getOrigin().getStateOrProvinceCode();
			int sc = 0;
			// A string list of the codes serves the Contains tests below, which look for other
			// requested codes such as "28" or "1".
			ArrayList ar = new ArrayList();
			for (int i = 0; i < red.Length; i++)
				ar.Add(red[i]);

			// The destination and origin commit-derived codes found in the list, or 0, steer
			// requests 28, 1001 and 1002 below.
			int isODA = isODASurcharge(ar);
			int isOPA = isOPASurcharge(ar);

			for (int i = 0; i < red.Length; i++)
			{

				// Each entry sets sc, the code written to the response, and surAmt. An entry with
				// sc 0 adds nothing to the list, while a nonzero sc is listed even with a zero
				// amount.
				int surchargeRequested = Text.parseInt(red[i]);
				surAmt = 0;
				sc = 0;
				switch(surchargeRequested)
				{
					
					// Request 15 is reported as 47 and charged per package only for services 1,
					// 14, 2, 6, 13, 24 and 21; other services list it at zero.
					case(15):
					{
						sc = 47;
						switch (surCode)
						{
							case (1):
							case (14):
							case (2):
							case (6):
							case (13):
							case (24):
							case (21):
							{
								surAmt = getDataFromSurChargeObject(dsd, 47);
								surAmt = surAmt * pkgCount;
								break;
							}

							default: 
							{
								surAmt = 0;
								break;
							}
						}
						break;
					}
					

					// Request 9 is reported as 5 and charged per package unless the drop-off type
					// is "Y"; applyCaps later caps code 5 as the pickup total.
					case(9):
					{
						sc = 5;
						if(System.String.Equals(rr.getDropOffType(), "Y", StringComparison.OrdinalIgnoreCase))
							surAmt = 0;
						else
						{
							surAmt = getDataFromSurChargeObject(dsd, 5);
							surAmt = surAmt * pkgCount;
						}
						break;
					}
					
					// Request 3 is reported as 4. Hold at location and service 17 pay nothing, and
					// services 11 and 12 read record 9.
					case(3):
					{
						sc = 4;
						if (dsd.isItHAL || surCode == 17)
							surAmt = 0;
						else if (surCode == 11 || surCode == 12)
							surAmt = getDataFromSurChargeObject(dsd, 9);
						else
							surAmt = getDataFromSurChargeObject(dsd, 4);
						break;
					}
					
					// Request 33 is reported as 44 and reads record 7 unless the shipment is held
					// at location.
					case(33):
					{
						sc = 44;

						if (dsd.isItHAL)
							surAmt = 0;
						else
							surAmt = getDataFromSurChargeObject(dsd, 7);
						break;
					}

					// Request 23: freight services read record 22 once. Other services read record
					// 23 and pay it per package only on the heavy weight scale, outside first
					// overnight and when the origin is not Puerto Rico.
					case(23):
					{
						sc = 23;
						if (isItFreightService)
							surAmt = getDataFromSurChargeObject(dsd, 22);
						else
						{
							surAmt = getDataFromSurChargeObject(dsd, 23);
							if (System.String.Equals("HWT", dsd.RateScaleType) &&
								!isItFreightService &&
								!ZoneConvertorUtil.isItFirstOvernightService(dsd.internalSvcType) &&
								!System.String.Equals("PR", dsd.request.getOrigin().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase))
								surAmt = surAmt * pkgCount;
						}
						break;
					}

					// Request 28 is zero when held at location or when any destination
					// commit-derived code is in the list. Otherwise freight reads record 29, and
					// other services read record 28, per package on the heavy weight scale.
					case(28):
					{
						sc = 28;
						if (dsd.isItHAL)
							surAmt = 0;
						else
						{
							switch (isODA)
							{
								case (1017):
								case (1019):
								case (1021):
								case (1026):
								case (1030):
								{
									// already calculated as part of the ODA
									surAmt = 0;
									break;
								}
								default:
								{
									if (isItFreightService)
										surAmt = getDataFromSurChargeObject(dsd, 29);
									else
									{
										surAmt = getDataFromSurChargeObject(dsd, 28);
										if (System.String.Equals("HWT", dsd.RateScaleType))
											surAmt = surAmt * pkgCount;
									}
									break;
								}
							}
						}
						break;
					}

					// Request 1002 is listed as 34 only for freight services. It is left out when
					// drop-off is "Y" or an origin code of 1018 or higher is present. Example:
					// with 1016 present it is still charged; with 1020 present it is not.
					case(1002):
					{
						sc = 0;
						if (System.String.Equals(rr.getDropOffType(), "Y", StringComparison.OrdinalIgnoreCase))
							surAmt = 0;
						else if (isOPA >= 1018)
							surAmt = 0;
						else if (isItFreightService)
						{
							surAmt = getDataFromSurChargeObject(dsd, 34);
							sc = 34;
						}
						break;
					}

					// Request 1001 is listed as 35 only for freight services. It is left out when
					// held at location or when a destination code of 1019 or higher is present.
					case(1001):
					{
						sc = 0;
						if (dsd.isItHAL)
							surAmt = 0;
						else if (isODA >= 1019)
							surAmt = 0;
						else if (isItFreightService)
						{
							surAmt = getDataFromSurChargeObject(dsd, 35);
							sc = 35;
						}
						break;
					}
					
					// Origin codes are reported as the code minus 1000, so 1018 becomes 18. They
					// drop out for drop-off exactly "Y" (compared case-sensitively here), for
					// Alaska or Hawaii origins with service 17 and for Puerto Rico origins.
					// Non-freight services list the code with a zero amount.
					case(1016):
					case(1018):
					case(1020):
					case(1025):
					case(1027):
					{
						sc = surchargeRequested - 1000;						

						if (System.String.Equals(rr.getDropOffType(), "Y"))
						{
							surAmt = 0;
							sc = 0;
						}
						else if ((System.String.Equals("AK", rr.getOrigin().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase) || 
								System.String.Equals("HI", rr.getOrigin().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase)) &&
								(surCode == 17))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isLocationPuertoRico(rr.getOrigin()))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (System.String.Equals("PR", rr.getOrigin().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase)
							&& (surCode == 12))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isItFreightService)
						{
							surAmt = getDataFromSurChargeObject(dsd, surchargeRequested - 1000);
							isOPA = surchargeRequested;
						}

						break;
					}
					
					// Destination codes are charged and listed, as the code minus 1000, only for
					// freight services. Hold at location, the listed island and service pairs, and
					// lanes from the contiguous states to Alaska or Hawaii and between Hawaii and
					// Alaska drop them.
					case(1017):
					case(1019):
					case(1021):
					case(1026):
					case(1030):
					{

						if (dsd.isItHAL)
						{
							surAmt = 0;
							sc = 0;
						}
						else if (System.String.Equals("HI", rr.getOrigin().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase) &&
							System.String.Equals("HI", rr.getDestination().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase) &&
							(surCode == 11 || surCode == 17))
						{
							surAmt = 0;
							sc = 0;
						}
						else if ((System.String.Equals("AK", rr.getDestination().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase) ||
							System.String.Equals("HI", rr.getDestination().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase)) &&
							(surCode == 17))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (System.String.Equals("PR", rr.getDestination().getStateOrProvinceCode(), StringComparison.OrdinalIgnoreCase) &&
							(surCode == 12))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isLocationUS48(rr.getOrigin()) &&
							isLocationAlaska(rr.getDestination()))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isLocationUS48(rr.getOrigin()) &&
							isLocationHawaii(rr.getDestination()))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isLocationHawaii(rr.getOrigin()) &&
							isLocationAlaska(rr.getDestination()))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isLocationAlaska(rr.getOrigin()) &&
							isLocationHawaii(rr.getDestination()))
						{
							surAmt = 0;
							sc = 0;
						}
						else if (isItFreightService)
						{
							surAmt = getDataFromSurChargeObject(dsd, surchargeRequested - 1000);
							sc = surchargeRequested - 1000;
						}

						break;
					}

					// Request 36 is priced only when the rating scheme is not P, Y or R and the
					// origin is not Alaska, or when the origin is Puerto Rico. It is then reported
					// as 36 and otherwise not listed.
					case(36):
					{
						sc = 0;
						char ratingScheme = dsd.RatingScheme;
						int akCode = 0;
						if ((ratingScheme != 'P' && ratingScheme != 'Y' && ratingScheme != 'R' &&
							!System.String.Equals(originSOPC, "AK", StringComparison.OrdinalIgnoreCase)) ||
							System.String.Equals(originSOPC, "PR", StringComparison.OrdinalIgnoreCase))
						{
							// Services 6, 8, 10, 13, 19 and 21 through 25 read record 37. Services
							// 2, 9 and 18 read 36 above 2 units of billing weight and 37
							// otherwise. All other services read 36.
							switch (surCode)
							{
								case (6):
								case (8):
								case (10):
								case (13):
								case (19):
								case (21):
								case (22):
								case (23):
								case (24):
								case (25):
									akCode = 37;
									break;
								case (2):
								case (9):
								case (18):
									if (dsd.billedWeight.getAmount() > 2)
										akCode = 36;
									else
										akCode = 37;
									break;
								default:
									akCode = 36;
									break;
							}
							sc = 36;
							surAmt = getDataFromSurChargeObject(dsd, akCode);
						}
						break;
					}

					// Request 31 follows the same rule with Hawaii and records 38 and 39, but it
					// is reported as 31 even when the condition fails, then with a zero amount.
					case(31):
					{
						sc = 31;
						char ratingScheme = dsd.RatingScheme;
						int hiCode = 0;
						if ((ratingScheme != 'P' && ratingScheme != 'Y' && ratingScheme != 'R' &&
							!System.String.Equals(originSOPC, "HI", StringComparison.OrdinalIgnoreCase)) ||
							System.String.Equals(originSOPC, "PR", StringComparison.OrdinalIgnoreCase))
						{
							switch (surCode)
							{
								case (6):
								case (8):
								case (10):
								case (13):
								case (19):
								case (21):
								case (22):
								case (23):
								case (24):
								case (25):
									hiCode = 39;
									break;
								case (2):
								case (9):
								case (18):
									if (dsd.billedWeight.getAmount() > 2)
										hiCode = 38;
									else
										hiCode = 39;
									break;
								default:
									hiCode = 38;
									break;
							}
							surAmt = getDataFromSurChargeObject(dsd, hiCode);
						}
						break;
					}

					// Request 49 is zero for hold at location, Hawaii or Puerto Rico destinations,
					// Puerto Rico origins and services 11 to 14, 17 and 24. Alaska destinations
					// pay record 52 only with commit code "O#". Elsewhere record 85 applies when
					// request 28 is also present and record 86 otherwise, per package on the heavy
					// weight scale for non-freight services.
					case(49):
					{
						sc = 49;
						System.String destSOPC = rr.getDestination().getStateOrProvinceCode();
						System.String destCommitCode = rr.getDestination().getCommitCode();

						if (dsd.isItHAL ||
							System.String.Equals(destSOPC, "HI", StringComparison.OrdinalIgnoreCase) ||
							System.String.Equals(destSOPC, "PR", StringComparison.OrdinalIgnoreCase) ||
							System.String.Equals(originSOPC, "PR", StringComparison.OrdinalIgnoreCase) ||
							surCode == 13 || surCode == 14 || surCode == 24 ||
							surCode == 11 || surCode == 12 || surCode == 17)
							surAmt = 0;
						else if (System.String.Equals(destSOPC, "AK", StringComparison.OrdinalIgnoreCase))
						{
							if (destCommitCode != null &&
								System.String.Equals(destCommitCode, "O#", StringComparison.OrdinalIgnoreCase))
								surAmt = getDataFromSurChargeObject(dsd, 52);
							else
								surAmt = 0;
						}
						else if (ar.Contains("28"))
						{
							surAmt = getDataFromSurChargeObject(dsd, 85);
							if (System.String.Equals("HWT", dsd.RateScaleType) && !isItFreightService)
								surAmt = surAmt * pkgCount;
						}
						else
						{
							surAmt = getDataFromSurChargeObject(dsd, 86);
							if (System.String.Equals("HWT", dsd.RateScaleType) && !isItFreightService)
								surAmt = surAmt * pkgCount;
						}
						break;
					}

					// Request 14 is reported as 43. Freight reads record 11 and other services
					// read record 10, charged per package only for service 1 when the surcharge
					// table's contracted indicator is 'N'.
					case(14):
					{
						sc = 43;
						if (isItFreightService)
							surAmt = getDataFromSurChargeObject(dsd, 11);
						else
						{
							surAmt = getDataFromSurChargeObject(dsd, 10);
							if (_surCharge.getMatContractedInd() == 'N' && surCode == 1)
								surAmt = surAmt * pkgCount;
						}
						break;
					}

					// Request 4 is reported as 10. Freight reads record 14 and other services read
					// record 15, charged per package for services 1, 7, 5 and 16 when the
					// contracted indicator is 'N'.
					case(4):
					{
						sc = 10;
						if (isItFreightService)
							surAmt = getDataFromSurChargeObject(dsd, 14);
						else
						{
							surAmt = getDataFromSurChargeObject(dsd, 15);
							if (_surCharge.getMatContractedInd() == 'N')
							{
								switch (surCode)
								{
									case (1):
									case (7):
									case (5):
									case (16):
										surAmt = surAmt * pkgCount;
										break;
								}
							}
						}
						break;
					}
					
					// Request 53 is always listed but charged, per package, only when the package
					// is marked "EO".
					case(53): // Oversize
					{
						sc = 53;
						if (System.String.Equals(rr.getUserPackages()[0].getOverSize(), ("EO"))) 
						{
							surAmt = getDataFromSurChargeObject(dsd, 53);
							surAmt = surAmt * pkgCount;
						}
						
						break;
					}

					// Request 16 tests the request's external service code, not the internal one.
					// It is charged as 60 per package only between US points on shipments not
					// rated as Puerto Rico.
					case(16):
					{
						if (System.String.Equals(rr.getOrigin().getCountryCode(), "US", StringComparison.OrdinalIgnoreCase) &&
							System.String.Equals(rr.getDestination().getCountryCode(), "US", StringComparison.OrdinalIgnoreCase) &&
							!dsd.isItPR)
						{
							switch (System.Int32.Parse(rr.getService()))
							{
								case (11):
								case (20):
								case (30):
								case (31):
								case (51):
								case (74):
									sc = 60;
									surAmt = getDataFromSurChargeObject(dsd, sc);
									surAmt = surAmt * pkgCount;
									break;
							}
						}
						break;
					}

					// Request 10 becomes 91 for non-freight, non-Puerto Rico shipments declared
					// under 500 in USD, or in any other currency, unless request 1, 23, 4 or 14 is
					// also present.
					case(10):
					{
						if (!dsd.isItPR && !ZoneConvertorUtil.isItFreightService(dsd.internalSvcType))
						{
							bool applyCharge = false;
							if (isItInUSD && dsd.request.getUserPackages()[0].getDeclaredValue() < 500)
								applyCharge = true;
							else if (!isItInUSD)
								applyCharge = true;

							if (ar.Contains("1") || ar.Contains("23") || ar.Contains("4") || ar.Contains("14"))
								applyCharge = false;

							if (applyCharge)
							{
								sc = 91;
								surAmt = getDataFromSurChargeObject(dsd, sc);
								surAmt = surAmt * pkgCount;
							}
						}
						break;
					}

					// Request 34 becomes 92 only when request 28 is present, none of 1, 23, 4 and
					// 14 is present, and the same currency and 500 rule as request 10 holds.
					case(34):
					{
						if (!dsd.isItPR && !ZoneConvertorUtil.isItFreightService(dsd.internalSvcType))
						{
							bool applyCharge = false;
							if (ar.Contains("1") || ar.Contains("23") || ar.Contains("4") || ar.Contains("14"))
								applyCharge = false;
							else
								applyCharge = true;

							if (ar.Contains("28") && applyCharge)
							{
								if (isItInUSD && dsd.request.getUserPackages()[0].getDeclaredValue() < 500)
									applyCharge = true;
								else if (!isItInUSD)
									applyCharge = true;
								else
									applyCharge = false;
							}
							else
								applyCharge = false;

							if (applyCharge)
							{
								sc = 92;
								surAmt = getDataFromSurChargeObject(dsd, sc);
								surAmt = surAmt * pkgCount;
							}
						}
						break;
					}

					// Request 35 becomes 93 for non-freight, non-Puerto Rico shipments without
					// request 1.
					case(35):
					{
						if (!dsd.isItPR && !ZoneConvertorUtil.isItFreightService(dsd.internalSvcType) &&
							!ar.Contains("1"))
						{
							sc = 93;
							surAmt = getDataFromSurChargeObject(dsd, sc);
							surAmt = surAmt * pkgCount;
						}
						break;
					}

					// Requests 5 and 6 add nothing to the list.
					case(5):
					case(6):
					{
						sc = 0;
						break;
					}

					// Any other code is read from the surcharge table under its own number and
					// charged per package; a code with no record is listed at zero.
					default: // pickup input charges
					{
						sc = surchargeRequested;
						surAmt = getDataFromSurChargeObject(dsd, sc);
						surAmt = surAmt * pkgCount;
						break;
					}
				}

				cmpdSur += surAmt;

				// The remapped value only feeds the debug message below.
				if ((surchargeRequested == 36 || surchargeRequested == 31) &&
					System.String.Equals(originSOPC, "PR", StringComparison.OrdinalIgnoreCase))
					surchargeRequested = 7;


				if (sc != 0)
				{
					Surcharge srg = new Surcharge();
					srg.setAmount(surAmt);
					srg.setCode("" + sc);
					srgArrLst.Add(srg);
				}
				if (surAmt != 0)
					logger.debug(" The Surcharge Code[" + surchargeRequested + "]" + " Amount " + surAmt);
			}

			Surcharge[] rc = (Surcharge[]) srgArrLst.ToArray(typeof(Surcharge));
			
			return rc;
		
		}
		
		/// <summary>
		/// Result pair of getFuelSurchargeWaiverAmt: the fixed fuel amount, zero when the table has
		/// none, and the waiver scaled so that 10000 is the full amount.
		/// </summary>
		public class SurAmtAndProdWaiver 
		{
			
			public SurAmtAndProdWaiver(DomesticPackageRater enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			private void  InitBlock(DomesticPackageRater enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public long surChargeAmt;
			public long prodWaiver;
			private DomesticPackageRater enclosingInstance;
		}

		/// <summary>
		/// Result of getFuelSurcharge, read by getSinglePieceRate, applyCap and fillResponse: the
		/// fuel amount, the percentage (which fillResponse divides by 100) and whether it came from
		/// the customer's fixed amount.
		/// </summary>
		public class FuelData
		{
			public FuelData(DomesticPackageRater enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
	
			private void  InitBlock(DomesticPackageRater enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public double surChrAmt;
			public double fuelPercentage;
			public bool isPctFixed;
			private DomesticPackageRater enclosingInstance;
		}
		/// <summary>
		/// Per-package inputs for surcharge pricing, filled by getSinglePieceRate and applyCaps.
		/// </summary>
		public class SurchargeData
		{
			/// <summary>
			/// Set by getSurChargeWaiver when the weight-based amount beat the flat amount; each
			/// per-pound code overwrites it.
			/// </summary>
			public bool weightUsed;
			public char RatingScheme;
			public Weight billedWeight;
			public Weight ratedWeight;
			public RateRequest request;
			public int internalSvcType;
			public System.String meterNumber;
			public System.String accntNumber;
			public bool isItHAL;
			public bool isItPR;
			public System.String RateScaleType;
			private DomesticPackageRater enclosingInstance;
			
			public SurchargeData(DomesticPackageRater enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			private void  InitBlock(DomesticPackageRater enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				isItHAL = false;
				isItPR = false;
			}
		}

		/// <summary>
		/// Discount and rebate for one discount method, produced by getDiscountAndRebate.
		/// </summary>
		public class DiscountAndRebate
		{
			public DiscountAndRebate(DomesticPackageRater enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
	
			private void  InitBlock(DomesticPackageRater enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				isHALDiscountApplied = false;
			}

			public double discount;
			public double rebate;
			public char discountMethod;
			/// <summary>
			/// True when the hold at location discount replaced the method's discount.
			/// </summary>
			public bool isHALDiscountApplied;
			private DomesticPackageRater enclosingInstance;
		}
		
		/// <summary>
		/// Base charge together with the weight break row it came from; that row's discount methods
		/// and rating type drive the discounts.
		/// </summary>
		public class BaseCharge_WeightBreak
		{
			public BaseCharge_WeightBreak(DomesticPackageRater enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			private void  InitBlock(DomesticPackageRater enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public com.priravik.rate.express.Entities.DomesticRateTable_weightBreak rsWeightBreak;
			public double baseCharge;
			private DomesticPackageRater enclosingInstance;
		}

		/// <summary> Checks which surcharge codes apply to the request and returns them
		/// together with the special services of the package.
		/// </summary>
		private System.String[] setSurchargeCode(RateRequest request, bool isItHAL)
		{
			System.Collections.ArrayList tempResHolder = new System.Collections.ArrayList();

			// The service number here is parsed from the request's external service code, so the
			// case lists below use that numbering.
			int internalSvcType = Text.parseInt(request.getService());

			// Commit-code surcharges come first in the list, ahead of the package's special
			// services.
			tempResHolder.AddRange(generateParamountSurchargeCodes(
				request.getOrigin().getCommitCode(),
				request.getDestination().getCommitCode(),
				request.getDropOffType(), isItHAL));

			// Contradictions are handled or modified here.
			System.String tempClrKw = null;

			System.String destSOPC = request.getDestination().getStateOrProvinceCode();

			System.String origSOPC = request.getOrigin().getStateOrProvinceCode();

			// An Alaska destination from another state adds "36", and a Hawaii destination from
			// another state adds "31", once, unless the package already asked for it.
			if (System.String.Equals(destSOPC, "AK", StringComparison.OrdinalIgnoreCase) && !System.String.Equals(origSOPC, "AK", StringComparison.OrdinalIgnoreCase))
				tempClrKw = "" + 36;
			else 
				if (System.String.Equals(destSOPC, "HI", StringComparison.OrdinalIgnoreCase) && !System.String.Equals(origSOPC, "HI", StringComparison.OrdinalIgnoreCase))
					tempClrKw = "" + 31;
	
			bool flagfoundSC = false;
			int si = 0;

			String[] red = request.getUserPackages()[0].getSpecialServices();
			for (si = 0; red != null && si < red.Length; si++)
			{
				// Null special services are skipped.
				if (red[si] != null)
				{
					tempResHolder.Add(red[si]);
					if (System.String.Equals(red[si], tempClrKw))
						flagfoundSC = true;
				}
			}

			if (tempClrKw != null && !flagfoundSC)
				tempResHolder.Add(tempClrKw);

			int[] dims = getSortedDims(request.getUserPackages()[0]);

			// Unless both ends are Puerto Rico, a package marked "EO" adds 53, except for services
			// 70, 80 and 83.
			if (!System.String.Equals(origSOPC, "PR", StringComparison.OrdinalIgnoreCase) ||
				!System.String.Equals(destSOPC, "PR", StringComparison.OrdinalIgnoreCase))
			{
				switch (internalSvcType)
				{					
					case(70):
					case(80):
					case(83):
						break;
					default:
					{						
						if (System.String.Equals(request.getUserPackages()[0].getOverSize(), ("EO")))
							tempResHolder.Add("" + 53);
						break;
					}
				}
			}

			// A longest side of 61 or more on a package not marked "EO" adds 16 once. Example: 62
			// x 10 x 10 sorts to [10, 10, 62] and qualifies.
			if (dims != null && (dims[2] >= 61) 
				&& !System.String.Equals(request.getUserPackages()[0].getOverSize(), ("EO")))
			{
				bool found16 = false;
				if(request.getUserPackages()[0].getSpecialServices() != null)
				{
					for(int ni = 0; ni < request.getUserPackages()[0].getSpecialServices().Length; ni++)
					{
						if (System.String.Equals(request.getUserPackages()[0].getSpecialServices()[ni],
									"" + 16))		   
						{
							found16 = true;
							break;
						}
					}	
				}
				if (!found16)
					tempResHolder.Add("" + 16);
			}

			// For the listed services and no hold at location, code 49 is added directly for a
			// non-Puerto Rico origin to an Alaska destination with commit code "O#", and otherwise
			// by the delivery area zip list.
			if (!isItHAL)
			{
				switch (internalSvcType) 
				{
					case (11):
					case (12):
					case (13):
					case (14):
					case (16):
					case (51):
					case (52):
					case (56):
					case (30):
					case (31):
					case (32):
					case (36):
					case (33):
					case (34):
					case (53):
					case (54):
					case (20):
					case (22):
					case (26):
					{
						// OUT OF AREA DELIVERY - destination zip not serviceable.
						if (!System.String.Equals(origSOPC, "PR", StringComparison.OrdinalIgnoreCase)
							&& System.String.Equals(destSOPC, "AK", StringComparison.OrdinalIgnoreCase)
							&& System.String.Equals(request.getDestination().getCommitCode(), "O#")) 
							tempResHolder.Add("" + 49);
						else if (_das != null )
						{
							int[] das = _das.getZipCodeList();
							if (das != null) 
							{
								// The destination postal code is parsed as a number and used
								// directly as the index into the zip list; a nonzero entry adds
								// 49.
								int pin = Text.parseInt(
									request.getDestination().getPostalCode());

								// Account for pins greater than the
								// index size in the array.
								if (pin < das.Length && das[pin] != 0)
									tempResHolder.Add("" + 49);
							}
						}
						break;
					}
				}
			}

			System.String[] rc = (System.String[]) tempResHolder.ToArray(typeof(System.String));
			return rc;
		}

		//------------------------------ Methods to Calculate the sub_total for rating --------------------------

		private DiscountAndRebate getDiscountAndRebate(char discMethod, com.priravik.rate.express.Entities.DomesticRateTable_weightBreak rsWeightBreak,
			double billedWeightAmt, double baseChargeAmt, DomesticRateWork drw)
		{
			com.priravik.rate.express.Entities.DomesticRateTable drt = drw.drt;
			int discountZone = drw.zr.discountZone;
			// The weight break offset chooses which column of the zone's discount amounts applies.
			short discountWeightBreakOffset = getDiscountWeightBreakOffset(billedWeightAmt, drw);

			System.String discType;
			// Service 2 at 2 units or less uses discount type "02"; all other cases use "01".
			if (drw.internalSvcType == 2 && billedWeightAmt <= 2)
				discType = "02";
			else
				discType = "01";

			// Discount and rebate are read for the same method, type, offset and discount zone.
			// Methods 2 and 3 treat them as percentages scaled so that 10000 is 100 percent; any
			// other method uses them as amounts.
			long discount = getDiscountOrRebateAmt(discMethod, "DISC", discType, discountWeightBreakOffset, discountZone, drt);
			long rebate = getDiscountOrRebateAmt(discMethod, "REBATE", discType, discountWeightBreakOffset, discountZone, drt);

			if (discMethod == '2' || discMethod == '3')
			{
				char ratingType = rsWeightBreak.getRatingType();
				// Rating type 'L' applies the percentage to the per-pound increment, rounds it and
				// multiplies by whole pounds. Example: increment 150 and 2000 give (300000 + 5000)
				// / 10000 = 30 per pound, so 10 pounds give 300.
				if (ratingType == 'L')
				{
					long incr = rsWeightBreak.getIncrement();
					long perPoundDisc = incr * discount;
					long perPoundRebate = incr * rebate;
					perPoundDisc = (perPoundDisc + 5000) / 10000;
					perPoundRebate = (perPoundRebate + 5000) / 10000;
					discount = ((long) billedWeightAmt) * perPoundDisc;
					rebate = ((long) billedWeightAmt) * perPoundRebate;
				}
				else if (ratingType == 'T')
				{
					// Rating type 'T' multiplies increment, percentage and weight and divides by
					// 1000000 with rounding. Example: increment 150, percentage 2000 and weight 10
					// give 3000000, which becomes 3 after adding 500000 and dividing.
					long incr = rsWeightBreak.getIncrement();
					long discAmt = incr * discount;
					long rebateAmt = incr * rebate;
					discAmt = (long)(discAmt * billedWeightAmt);
					rebateAmt = (long)(rebateAmt * billedWeightAmt);
					discAmt += 500000;
					discAmt /= 1000000;
					rebateAmt += 500000;
					rebateAmt /= 1000000;
					discount = discAmt;
					rebate = rebateAmt;
				}
				else
				{
					// Other rating types apply the percentage to the whole base charge. Example:
					// base 2000 at 2500 gives (5000000 + 5000) / 10000 = 500.
					long baseTimesPercent = ((long) baseChargeAmt) * discount;
					discount = (baseTimesPercent + 5000) / 10000;
					baseTimesPercent = ((long) baseChargeAmt) * rebate;
					rebate = (baseTimesPercent + 5000) / 10000;
				}
			}

			DiscountAndRebate dar = new DiscountAndRebate(this);

			// Hold at location shipments of 151 units or more outside services 11, 12 and 17 are
			// compared with the type "04" discount. That discount is its percentage of the base,
			// truncated, but at least its fixed amount, and the larger discount wins. Example:
			// base 3000 at 1000 gives 300, which replaces a method discount of 250.
			if (drw.isItHAL && billedWeightAmt >= 151 &&
				drw.internalSvcType != 17 &&
				drw.internalSvcType != 11 &&
				drw.internalSvcType != 12)
			{
				long halMinDiscount = getDiscountOrRebateAmt('1', "DISC", "04", discountWeightBreakOffset, discountZone, drt);
				long halDiscountPct = getDiscountOrRebateAmt('2', "DISC", "04", discountWeightBreakOffset, discountZone, drt);
				long halDiscount = (long)(baseChargeAmt * halDiscountPct);
				halDiscount /= 10000;
				if (halDiscount < halMinDiscount)
					halDiscount = halMinDiscount;
				if (halDiscount > discount)
				{
					discount = halDiscount;
					dar.isHALDiscountApplied = true;
				}
			}

			dar.discountMethod = discMethod;
			dar.discount = discount;
			dar.rebate = rebate;
			return dar;
		}

		private short getDiscountWeightBreakOffset(double weight, DomesticRateWork drw)
		{
			com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscountCollection discounts = drw.drt.getDiscounts();
			// No discount break table, no entry for "PR" or "00", or no range holding the weight
			// gives 0, which getDiscountOrRebateAmt reads as "use the default discount".
			if (discounts.size() < 1)
				return 0;

			System.String discountId;
			if (drw.isItPRShipment)
				discountId = "PR";
			else
				discountId = "00";

			com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscount wbDiscount = null;
			System.Collections.IEnumerator it = discounts.GetEnumerator();
			while (it.MoveNext())
			{
				com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscount wbd = (com.priravik.rate.express.Entities.DomesticRateTable_weightBreakDiscount) it.Current;
				if (System.String.Equals(wbd.getDiscountId(), discountId))
				{
					wbDiscount = wbd;
					break;
				}
			}

			if (wbDiscount == null)
				return 0;

			long[] weightBreakMax = wbDiscount.getWeightBreakMax();
			long[] weightBreakMin = wbDiscount.getWeightBreakMin();
			if (weightBreakMax == null || weightBreakMin == null)
				return 0;

			// Returns the 1-based position of the first min..max range holding the weight.
			// Example: mins [0, 151] and maxes [150, 500] give 2 for a weight of 200.
			for (int i = 0; i < weightBreakMax.Length; i++)
			{
				if (weight >= weightBreakMin[i] && weight <= weightBreakMax[i])
					return (short)(i + 1);
			}
			return 0;
		}

		private long getDiscountOrRebateAmt(char discountMethod, System.String discOrReb, System.String discType,
			short discountWeightBreakOffset, int discountZone, com.priravik.rate.express.Entities.DomesticRateTable drt)
		{
			long amt = 0;
			com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfoCollection zoneLines = drt.getDiscZoneLines();

			int zoneIndex = 0;
			bool zoneFound = false;
			// The zone line is found by discountZone; no match means no discount or rebate.
			for (; zoneIndex < zoneLines.size(); zoneIndex++)
			{
				if (zoneLines[zoneIndex].getZoneNumber() == discountZone)
				{
					zoneFound = true;
					break;
				}
			}

			if (!zoneFound)
				return 0;

			com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountWeightBreak zoneWeightBreak = null;
			com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountWeightBreakCollection weightBreaks = zoneLines[zoneIndex].getWeightBreaks();
			System.Collections.IEnumerator it = weightBreaks.GetEnumerator();
			while (it.MoveNext())
			{
				com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountWeightBreak zdwb = (com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountWeightBreak) it.Current;
				// Within that zone, the first weight break with the requested method and type is
				// used.
				if (zdwb.getDiscountMethod() == discountMethod &&
					System.String.Equals(zdwb.getDiscountType(), discType))
				{
					zoneWeightBreak = zdwb;
					break;
				}
			}

			if (zoneWeightBreak == null)
				return 0;

			// The rebate is a single amount per row. Discounts use the column at the offset and
			// fall back to the row's default when the offset is 0 or that column holds 0.
			if (System.String.Equals(discOrReb, "REBATE"))
				amt = zoneWeightBreak.getRebateAmount();
			else if (System.String.Equals(discOrReb, "DISC"))
			{
				if (discountWeightBreakOffset == 0)
					amt = zoneWeightBreak.getDefaultDiscount();
				else
				{
					long[] discountAmounts = zoneWeightBreak.getDiscountAmounts();
					if (discountAmounts != null && discountAmounts.Length != 0)
						amt = discountAmounts[discountWeightBreakOffset - 1];
					if (amt == 0)
						amt = zoneWeightBreak.getDefaultDiscount();
				}
			}
			return amt;
		}
		
		/// <summary> This method calculates the base charge for the billed weight from the
		/// weight breaks of the given rate scale.
		/// 
		/// </summary>
		/// <param name="rateScale_dtl">
		/// </param>
		/// <param name="billedWeight">
		/// </param>
		/// <param name="pkgCount">
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		private BaseCharge_WeightBreak getBaseCharge(com.priravik.rate.express.Entities.DomesticRateTable_details rateScale_dtl, Weight billedWeight, int pkgCount, DomesticRateWork drw,
			bool isHWT)
		{
			long baseChargeAmt = 0;

			double y = billedWeight.getAmount();
			// The weight is floored to find the break, so 7.6 searches as 7.
			y = System.Math.Floor(billedWeight.getAmount());
			com.priravik.rate.express.Entities.DomesticRateTable_weightBreakCollection rsArrLst = rateScale_dtl.getWeightBreak();
			int baseChgWgtBreakOffset = 0;
			// A weight below the first break uses the first row. When isHWT is false, the billed
			// weight object is raised to that break and stays raised after this method, because
			// the save below happens after this change.
			if (rsArrLst != null && y < rsArrLst[0].getWgtBreak())
			{
				baseChgWgtBreakOffset = 1;
				if (!isHWT)
				{
					billedWeight.setAmount(rsArrLst[0].getWgtBreak());
				}
			}
			else
			{
				baseChgWgtBreakOffset = 0;
				// Otherwise the scan stops at the first break above the weight, and the decrement
				// below steps back to the last break at or below it. Example: breaks 1, 2, 5 and
				// 10 with weight 7 stop at index 3 and use index 2 (break 5).
				for (; rsArrLst != null && baseChgWgtBreakOffset < rsArrLst.size(); baseChgWgtBreakOffset++)
				{
					if (rsArrLst[baseChgWgtBreakOffset].getWgtBreak() > y)
						break;
				}
			}

			long accAmt = 0;
			long incr = 0;
			baseChgWgtBreakOffset += -1;

			// With no usable row the offset is -1, and rating fails with 500.
			if (baseChgWgtBreakOffset < 0)
			{
				System.String msg = "Unable to find the billed weight: " + billedWeight +
									" in: " + rateScale_dtl +
									" weight break line for meterNbr:" + drw.meterNumber;
				logger.warn( msg, 1045);
				throw new RatingException(500, "Bad Weight" + msg);
			}

			accAmt = rsArrLst[baseChgWgtBreakOffset].getAccumAmt();

			incr = rsArrLst[baseChgWgtBreakOffset].getIncrement();

			// Saved so the weight can be restored after the Puerto Rico first-pound step below
			// changes it.
			double preWghtBrkAmt = billedWeight.getAmount();

			char ratingType;
			ratingType = rsArrLst[baseChgWgtBreakOffset].getRatingType();

			long firstPoundAmt = 0;
			// For Puerto Rico shipments, weight above the per-service package limit is turned into
			// an extra fee, which lowers the weight priced below.
			if (drw.isItPRShipment)
				firstPoundAmt = getHeavyWeightRate(ratingType, incr, billedWeight, pkgCount,
							 drw.internalSvcType);
			
						
			// figure out based on rating type.
			y = billedWeight.getAmount();

			switch (ratingType)
			{
				case 'O':
				case 'S':
				case 'P':
				case 'F':
				{
					// Types O, S, P and F add the increment for each whole unit above the break to
					// the break's accumulated amount. Example: accumulated 1500, increment 100,
					// break 5 and weight 7 give 1700.
					long inc = (long)(y - rsArrLst[baseChgWgtBreakOffset].getWgtBreak());
					if (inc < 0)
						inc = 0;
					baseChargeAmt = accAmt + incr * inc;
					break;
				}

				case 'L': 
				{
					// Type L prices every whole unit at the increment.
					baseChargeAmt = ((long) y) * incr;
					break;
				}

				case 'T': 
				{
					// Type T divides the product by 100 with rounding. Example: 7 units at 155
					// give (1085 + 50) / 100 = 11.
					baseChargeAmt = ((long) y) * incr;
					baseChargeAmt = baseChargeAmt + 50;
					baseChargeAmt = baseChargeAmt / 100;
					break;
				}

				default: 
				{
					// Any other rating type stops rating with 505.
					System.String smsg = "Rating Type: " +
											rsArrLst[baseChgWgtBreakOffset].getRatingType() +
											" (OSPFLT) not found in RateScale Table for meterNbr:"
											+ drw.meterNumber;
					RatingException re = new RatingException(505, "Unknown pricing type" + smsg);
					logger.error(re);
					throw re;
				}
			}

			BaseCharge_WeightBreak rc = new BaseCharge_WeightBreak(this);
			rc.rsWeightBreak = rsArrLst[baseChgWgtBreakOffset];
			rc.baseCharge = 0;
			// The Puerto Rico extra fee is added to the base charge.
			rc.baseCharge = baseChargeAmt + firstPoundAmt;
			billedWeight.setAmount(preWghtBrkAmt);

			logger.debug(" Base Charge is " + baseChargeAmt + firstPoundAmt);
			logger.debug(" Rating Type is " + ratingType);

			return rc;
		}	
		
		/// <summary> This method calculates the 1st pound charge in addition to the 
		/// regular freight charge.
		/// 
		/// </summary>
		/// <param name="pkgCount">
		/// 
		/// </param>
		private long getHeavyWeightRate(char ratingType, long incrementalAmt,
			Weight billedWeight, int pkgCount, int internalSvcType)
		{
			long heavyWeightAmt = 0;

			int[] maxPkgCnt = {150, 20, 20, 20, 150, 1, 150, 1, 20, 1,
							   9999, 9999, 1, 150, 150, 150, 9999, 20, 1, 1,
							   1, 1, 1, 1, 20};

			long feePerPlus = 225;
			// The per-package limit comes from the table at internalSvcType - 1, so service 1
			// reads the first entry.
			int maxPackageCnt = maxPkgCnt[internalSvcType - 1];
			long excessPkg = ((long) billedWeight.getAmount()) -
				maxPackageCnt * pkgCount;

			// Each unit above limit x package count pays 225. For rating types other than P, the
			// weight drops to exactly that total limit; for P, the fee is split over the packages
			// and the weight drops to the single-package limit. Example: limit 150, one package,
			// 180 units and type S give 30 excess units, a fee of 6750 and a weight of 150.
			if (billedWeight.getAmount() > (maxPackageCnt * pkgCount))
				if (ratingType != 'P')
				{
					billedWeight.setAmount(billedWeight.getAmount() - excessPkg);
					heavyWeightAmt = (excessPkg) * feePerPlus;
				}
				else
				{
					heavyWeightAmt = (excessPkg) * feePerPlus / pkgCount;
					billedWeight.setAmount(maxPackageCnt);
				}

			return heavyWeightAmt;
		}

		//-------------- Discount and Rebate Routines --------------------------//
		
		private System.String getRateScaleType(Weight billedWeight, DomesticRateWork drw)
		{
			//Default to primary rate scale
			System.String type = "PRIMARY";

			bool ratingSchemeIsYosemite = (drw.zr.ratingScheme == 'Y');
			bool zoneEqualsDefaultZone = (drw.zr.defaultZone == drw.zr.zone);
			bool ratingSchemeIsPartner = (drw.zr.ratingScheme == 'P');
			
			// The heavy weight scale applies to service 12 above 99 units under scheme 'Y' outside
			// the default zone, to scheme 'P' at 151 units or more, or when
			// drw.overRidePrimaryRateScale is set; all other cases stay "PRIMARY".
			if (drw.internalSvcType == 12 && 
				billedWeight.getAmount() > 99 &&
				ratingSchemeIsYosemite &&
				!zoneEqualsDefaultZone)
				type = "HWT";
			else if (ratingSchemeIsPartner && (billedWeight.getAmount() >= 151))
				type = "HWT";
			else if (drw.overRidePrimaryRateScale)
				type = "HWT";

			return type;
		}
		
		//<-------------------------------------Rating----------------------------->

		/// <summary> This method calculates the rate based on the bill weight and 
		/// the given rate scale.
		/// 
		/// </summary>
		/// <param name="rateScale_dtl">
		/// </param>
		/// <param name="billedWeight">
		/// </param>
		/// <param name="pkgCount">
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		private PackageRate getRateOnPrimaryRateScale(com.priravik.rate.express.Entities.DomesticRateTable_details rateScale_dtl, Weight billedWeight,
			int pkgCount, DomesticRateWork drw)
		{
			bool rateScaleExistsInMemory;
			// True when the details passed are not the primary details, meaning the heavy weight
			// scale is being priced. It is passed to getBaseCharge as isHWT and also picks the
			// minimum charge scale.
			rateScaleExistsInMemory = !drw.drt.getDetails().Equals(rateScale_dtl);
			PackageRate pr = new PackageRate();

			// The scale's minimum weight raises the billing weight through a new Weight, leaving
			// the caller's object unchanged. The raise is skipped only while
			// drw.skipMinCheckDuringFivePoundRating is set under multiplier protection or scheme P
			// or Y.
			if (_cust.getMultiplierProtectionFlag() ||
				drw.zr.ratingScheme == 'P' ||
				drw.zr.ratingScheme == 'Y')
			{
				if (!drw.skipMinCheckDuringFivePoundRating)
				{
				if (rateScale_dtl.getMinimumWeight() > billedWeight.getAmount())
					billedWeight = new Weight((double) rateScale_dtl.getMinimumWeight(),
						billedWeight.getUnitOfMeasure());
				}
			}
			else if (rateScale_dtl.getMinimumWeight() > billedWeight.getAmount())
				billedWeight = new Weight((double) rateScale_dtl.getMinimumWeight(),
					billedWeight.getUnitOfMeasure());

			BaseCharge_WeightBreak brkAmt = getBaseCharge(rateScale_dtl, billedWeight, pkgCount, drw, rateScaleExistsInMemory);
			pr.setBaseCharge(brkAmt.baseCharge);

			pr.setBillingWeight(billedWeight);
			pr.setDimWeight(drw.bwt.dimWeight);

			// Discounts and rebate come first, the minimum charge then eats into them, and the hub
			// step runs last on the reduced amounts.
			applyDiscountsAndRebates(brkAmt, pr, drw);

			if (!rateScaleExistsInMemory)
				applyMinimumCharge(pr, "PRIMARY", drw);
			else
				applyMinimumCharge(pr, "HWT", drw);

			applyHubDiscountAndRebate(brkAmt, pr, drw);

			// Net freight and net charge start equal; appendDVCAndFuelSurcharge later adds
			// surcharges to the net charge only.
			double netCharge = pr.getBaseCharge() - pr.getRebate();

			if (pr.getDiscounts() != null)
		    {
			    for (int i = 0; i < pr.getDiscounts().Length ; i++)
					netCharge -= pr.getDiscounts()[i].getAmount();
		    }

			pr.setNetFreight(netCharge);
			pr.setNetCharge(netCharge);
			return pr;
		}
		
		/// <summary> This method calculates the discounts and rebates and sets the PackageRate 
		/// Object with the values.
		/// 
		/// </summary>
		/// <param name="bcwb">Base charge and weight break
		/// </param>
		/// <param name="pr">PackageRate Object
		/// </param>
		/// <param name="drw">
		/// </param>
		private void  applyDiscountsAndRebates(BaseCharge_WeightBreak bcwb, PackageRate pr, DomesticRateWork drw)
		{
			//<--------- CALCULATE DISCOUNTS AND REBATES ---------->

			System.Collections.ArrayList discList = new System.Collections.ArrayList();

			// The primary discount method is always evaluated; the alternate method is evaluated
			// only for methods 1 to 3 and otherwise counts as zero.
			DiscountAndRebate dar_p = getDiscountAndRebate(bcwb.rsWeightBreak.getPrimaryDiscMethod(), bcwb.rsWeightBreak, pr.getBillingWeight().getAmount(), bcwb.baseCharge, drw );
			DiscountAndRebate dar_a;

			switch(bcwb.rsWeightBreak.getAlternateDiscMethod())
			{
				case ('1'):
				case ('2'):
				case ('3'):
				{
					dar_a = getDiscountAndRebate(bcwb.rsWeightBreak.getAlternateDiscMethod(), bcwb.rsWeightBreak, pr.getBillingWeight().getAmount(), bcwb.baseCharge, drw);
					break;
				}
				default:
				{
					// needed to do this to avoid a compiler error.
					dar_a = new DiscountAndRebate(this);
					dar_a.discount = 0;
					dar_a.rebate = 0;
					break;
				}

			}

			// Only the larger of the two method discounts is kept, as one untyped Discount, and
			// only when one of them is positive. The rebate is chosen separately, so discount and
			// rebate can come from different methods. Example: primary 300 with rebate 0 against
			// alternate 250 with rebate 40 keeps discount 300 and rebate 40.
			if ( dar_p.discount > 0 || 
				 dar_a.discount > 0) 
			{
				if (dar_p.discount >= dar_a.discount)
					discList.Add(new Discount(dar_p.discount, ""));
				else
					discList.Add(new Discount(dar_a.discount, ""));
			}

			
			if (dar_p.rebate >= dar_a.rebate)
				pr.setRebate(dar_p.rebate);
			else
				pr.setRebate(dar_a.rebate);

			// An earned or grace discount is added as a second entry, on top of the method
			// discount.
			Discount  earnedDiscount = calculateEarnedDiscount(drw,pr);
			
			//Add the earned discount if it exist
			if(earnedDiscount != null)
				discList.Add(earnedDiscount);

			pr.setDiscounts((Discount[])(discList.ToArray(typeof(Discount))));
		}
		
		
		private Discount calculateEarnedDiscount(DomesticRateWork drw, PackageRate pr)
		{
			Discount discount = null;

			if(_ed != null)
			{
				if (_ed.getEdEnabledFlag() == 'Y' || _ed.getEdEnabledFlag() == 'y')
				{
						
					System.String edGrace = "EARNED";
					int     edIndex      = -1;
					System.String edCmpDate    = "00000000";
					
					int i;
					for(i=0;i<_ed.getDetailRecords().size();i++)
					{
						com.priravik.rate.express.Entities.EarnedDiscount_dtl edtl = _ed.getDetailRecord(i);
						
						// Rows must match the internal service and the Puerto Rico side of the
						// lane.
						if(drw.internalSvcType == Text.parseInt(edtl.getDllServiceCode()) &&
							(drw.isItPRShipment ? "PR".Equals(edtl.getStateOrCountryCode()) : !"PR".Equals(edtl.getStateOrCountryCode())))
						{
							
							// A grace window containing the ship date wins at once. Otherwise the
							// row with the latest earned start date on or before the ship date is
							// used. Dates are compared as strings.
							if (edtl.getGraceDiscountStartDate().CompareTo(drw.request.getShipDate()) <= 0 &&
								edtl.getGraceDiscountEndDate().CompareTo(drw.request.getShipDate()) >= 0)
							{
								edIndex = i;
								edGrace = "GRACE";
								break;
							}
							if(edtl.getEarnedDiscountStartDate().CompareTo(drw.request.getShipDate()) <= 0 &&
								edtl.getEarnedDiscountStartDate().CompareTo(edCmpDate) > 0)
							{
								edIndex = i;
								edCmpDate = System.String.Copy(edtl.getEarnedDiscountStartDate());
							}
						}
					}
					
					double discountAmount = 0;
					double discountPercent = 0;

					if (edIndex >=0)
					{
						if (System.String.Equals(edGrace, "GRACE"))
						{
							// Percentages are scaled so that 100 is one percent, and the amount is
							// rounded. Example: 1500 on a base of 2000 gives (30000000 + 50000) /
							// 100000 = 300, reported as 15 percent.
							discountPercent = _ed.getDetailRecord(edIndex).getGraceDiscountPercentage() / 100d;
							discountAmount = (_ed.getDetailRecord(edIndex).getGraceDiscountPercentage() * ((long) pr.getBaseCharge()) * 10 + 50000)/100000;
						}
						else
						{
							// A zero or negative earned percentage uses the row's fixed discount
							// amount instead, with the percent left at 0.
							if(_ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() > 0)
							{
								discountPercent = _ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() / 100d;
								discountAmount = (_ed.getDetailRecord(edIndex).getEarnedDiscountPercentage() * ((long) pr.getBaseCharge()) * 10 + 50000)/100000;
							}
							else
								discountAmount = _ed.getDetailRecord(edIndex).getEarnedDiscountAmount();
						}
						
						// The row's minimum amount is stored on drw, where getMinimumCharge uses
						// it when the rate tables give no positive minimum.
						drw.edMinimumCharge = _ed.getDetailRecord(edIndex).getEarnedDiscountMinimumAmount();

						discount = new Discount(discountAmount, edGrace, discountPercent);
					}
				}
			}
			return discount;
		}
		
		private void  applyHubDiscountAndRebate(BaseCharge_WeightBreak bcwb, PackageRate pr, DomesticRateWork drw)
		{
			double netAmountSoFar=0d;

			switch(bcwb.rsWeightBreak.getHubDiscMethod())
			{
				case ('1'):
				case ('2'):
				case ('3'):
				{
					// The amount passed on is the base charge minus the rebate and every discount
					// so far, taken after the minimum charge adjustment.
					netAmountSoFar = pr.getBaseCharge() - pr.getRebate();
		
					if (pr.getDiscounts() != null)
					{
						for (int i = 0; i < pr.getDiscounts().Length ; i++)
							netAmountSoFar -= pr.getDiscounts()[i].getAmount();
					}
					
					getHubDiscountAndRebate(bcwb.rsWeightBreak.getHubDiscMethod(), 
						pr.getBillingWeight(), 
						netAmountSoFar, pr.getRebate(),drw);
					break;
				}
			}
		}
		
		//<-------------------------- RATING RELATED METHODS FOR OVER 150LBS FREIGHT-------->
		/// <summary> This method calculates the rate when the rate scale is 'HWT' and decides if the
		/// HWT rates need to be used for calculation.
		/// 
		/// </summary>
		/// <param name="rateScale_dtl">
		/// </param>
		/// <param name="billedWeight">
		/// </param>
		/// <param name="pkgCount">
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		private PackageRate getRateOnHWTRateScale(com.priravik.rate.express.Entities.DomesticRateTable_details rateScale_dtl, Weight billedWeight, int pkgCount, DomesticRateWork drw)
		{
			System.String msg;
			char hwtFlag = _rs.getHwtFlag();
			bool isHwtOn = true;
			// The matrix flag turns the heavy weight scale off only for 'N' or 'n'; any other
			// value leaves it on.
			switch (hwtFlag)
			{
				
				case 'Y': 
				case 'y': 
					isHwtOn = true;
					
					break;
				
				case 'N': 
				case 'n': 
				{
					isHwtOn = false;
					break;
				
				}
			}
			
			if (isHwtOn)
			{
				// Returning null tells getSinglePieceRate and getDeficitBillingRate that no heavy
				// weight rate exists.
				if (rateScale_dtl == null)
				{
					msg = "HWT not found in RateScale:" + drw.internalSvcType + drw.drt.getDetails().getPrimaryRatescale() +
						" for meterNbr:" + drw.meterNumber;
					logger.info(msg);
					logger.debug(msg);
					return null;
				}
			}
			else if (!isHwtOn)
			{
				msg = "HWT flag is blank or not allowed for meterNbr:" + drw.meterNumber;
				logger.debug(msg);
				logger.info(msg);
				return null;
			}
			
			// The heavy weight details are priced with the same routine as the primary scale.
			PackageRate pr = getRateOnPrimaryRateScale(rateScale_dtl,
				billedWeight, pkgCount, drw);

			PackageRate prmin;
			PackageRate retpr = pr;

			// With multiplier protection outside schemes P and Y, the package is also compared
			// with a single-package rate at the ship minimum. The skip flag is set only around
			// that call, so the re-rate is not raised to the scale's minimum weight.
			if (_cust.getMultiplierProtectionFlag()
				&& drw.zr.ratingScheme != 'P'
				&& drw.zr.ratingScheme != 'Y')
			{
				drw.skipMinCheckDuringFivePoundRating = true;
				prmin = getFivePoundMinRate(pr, pkgCount, drw);
				drw.skipMinCheckDuringFivePoundRating = false;
				if (prmin != null)
					retpr = prmin;
			}

			return retpr;
		}
		/// <summary> This method calculates the hub discounts and rebates for the package.
		/// 
		/// </summary>
		private void  getHubDiscountAndRebate(char discountMethod, 
													Weight billedWeight,
													double freightChargeAmt,
													double rebateAmt, DomesticRateWork drw)
		{
			short discountWeightBreakOffset = 0;
			double hubDiscount = 0;
			double hubRebate = 0;
			if (discountMethod != '0' || hubRebate != 0)
				discountWeightBreakOffset = getDiscountWeightBreakOffset(billedWeight.getAmount(), drw);

			long edDiscount = 0;
			long DISCOUNT_AMT_DISC_METHOD_2 = getDiscountOrRebateAmt('2', "DISC",  "03", discountWeightBreakOffset, drw.zr.discountZone, drw.drt);

			long DISCOUNT_AMT_DISC_METHOD_1 = getDiscountOrRebateAmt('1', "DISC", "03", discountWeightBreakOffset, drw.zr.discountZone, drw.drt);
			if (discountMethod != '0')
				if (discountMethod == '2')   // Percentage
				{
					edDiscount = (long)(freightChargeAmt - rebateAmt);
					
					edDiscount = edDiscount * DISCOUNT_AMT_DISC_METHOD_2;
					hubDiscount = (edDiscount + 5000)/10000;
				}

				else
					hubDiscount = DISCOUNT_AMT_DISC_METHOD_2;

			if (hubRebate != 0)
				if (discountMethod == '2')
				{  // Percentage
					edDiscount = (long)(freightChargeAmt - rebateAmt);
					
					edDiscount = edDiscount * DISCOUNT_AMT_DISC_METHOD_2;
					hubRebate = (edDiscount+5000)/10000;
				}
				else
					hubRebate = DISCOUNT_AMT_DISC_METHOD_2;
		}
		/// <summary> This method calculates the minimum charge for the package based on 
		/// the rate scale, zone and weight break.
		/// 
		/// <p>
		/// Data Validation: THIS CLASS MAKES AN IMPLICIT ASSUMPTION THAT 
		/// ALL DATA WILL BE TESTED OUTSIDE THE CLASS. THAT IS, VALIDITY OF THE OBJECTS
		/// HAVE A PRIORI BEEN VERIFIED AT THE BEGINNING OF THE TRANSACTION.
		/// </p>
		/// 
		/// </summary>
		/// <param name="rateScaleToUse"> this relates to the rate scale. This can be either
		/// "PRIMARY" or "HWT". This directs the system to use either
		/// the primary rate scale or the heavy weight rate scale.
		/// </param>
		/// <param name="billedWeight"> a Weight which specifies the package weight.
		/// </param>
		/// <param name="drw"> The internal class that holds all information for a single transaction.
		/// 
		/// </param>
		private double getMinimumCharge(Weight billedWeight, System.String rateScaleToUse, DomesticRateWork drw)
		{
			long minCharge = 0;

			// The starting minimum comes from the named scale; anything other than "PRIMARY" (in
			// any case) uses the heavy weight details.
			if (System.String.Equals(rateScaleToUse, "PRIMARY", StringComparison.OrdinalIgnoreCase))
				minCharge = (drw.drt.getDetails().getMinimumCharge());
			else
				minCharge = (drw.drt.getHvywtDetails().getMinimumCharge());

			// overwrite this if there is a disc zone and it is lower than 
			// what has been alotted.

			short discountWeightBreakOffset = getDiscountWeightBreakOffset(
						billedWeight.getAmount(), drw);
			
			// A positive zone minimum at the weight break offset replaces it. The zone matched
			// here is drw.zr.zone, not the discount zone.
			if (discountWeightBreakOffset > 0)
			{
				
				com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfoCollection zdiArrLst = drw.drt.getDiscZoneLines();
				
				long[] minChargeArr = null;

				System.Collections.IEnumerator it = zdiArrLst.GetEnumerator();
				while (it.MoveNext())
				{
					com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfo zdi = (com.priravik.rate.express.Entities.DomesticRateTable_zoneDiscountInfo) it.Current;
					if (zdi.getZoneNumber() == drw.zr.zone)
					{
						minChargeArr = zdi.getMinCharge();
						break;
					}
				}

				// Example: offset 2 reads element 1 of the zone's minimum charge array.
				if (minChargeArr != null &&
					minChargeArr.Length >= discountWeightBreakOffset &&
					minChargeArr[discountWeightBreakOffset - 1] > 0)
					minCharge = minChargeArr[discountWeightBreakOffset - 1];
			}

			//this handles applying the minimum charge, when the minimum charge override from the EARNED/GRACE discount tables
			//and there is no minimum charge in the rates tables
			if (minCharge <= 0)
				minCharge = drw.edMinimumCharge;

			return (double)minCharge;
		}

		/// <summary> This method checks to see if the minimum charge to apply and if so 
		/// applies it to the package.
		/// 
		/// </summary>
		/// <param name="pr"> A PackageRate Object which holds the rated package information.
		/// </param>
		/// <param name="rateScaleToUse"> this relates to the rate scale. This can be either
		/// "PRIMARY" or "HWT". This directs the system to use either
		/// the primary rate scale or the heavy weight rate scale.
		/// </param>
		/// <param name="drw"> The internal class that holds all information for a single transaction.
		/// 
		/// </param>
		private void  applyMinimumCharge(PackageRate pr, System.String rateScaleToUse, DomesticRateWork drw)
		{
			double minCharge;
			
			minCharge = getMinimumCharge(pr.getBillingWeight(),rateScaleToUse,drw);

			// The shortfall is the minimum minus freight after discounts and rebate; nothing
			// changes unless it is positive.
			double adjustChargeAmount = minCharge - (pr.getBaseCharge()
				- pr.sumDiscounts() - pr.getRebate());

			if (adjustChargeAmount > 0)
			{
				int edIndex = -1;
				int nonEDIndex = -1;

				System.Collections.ArrayList discList = new System.Collections.ArrayList();

				if (pr.getDiscounts() != null)
				{

					for (int i = 0; i < pr.getDiscounts().Length; i++)
					{
						// discList holds the same Discount objects as pr, so amount changes below
						// also change pr's discounts. Only the last earned or grace entry and the
						// last other entry are tracked.
						discList.Insert(i, pr.getDiscounts()[i]);
						if (System.String.Equals("EARNED", pr.getDiscounts()[i].getType()) || 
							System.String.Equals("GRACE", pr.getDiscounts()[i].getType()))
							edIndex = i;
						else
							nonEDIndex = i;
					}
				}

				// The shortfall is taken from the earned or grace discount first, then the rebate,
				// then the other discount, and any remainder raises the base charge to the
				// minimum. Example: minimum 1000, base 1200, discount 300, earned 100, rebate 0
				// leave a shortfall of 200. The earned discount drops to 0, the rebate has nothing
				// to give, and the discount drops to 200, giving a net of 1000.
				if (edIndex >= 0)
				{
					Discount tempd = (Discount)discList[edIndex];
					if (tempd.getAmount() >= adjustChargeAmount)
					{
						tempd.setAmount(tempd.getAmount() - adjustChargeAmount);
						// The earned percent is recomputed from the base to two decimals. Example:
						// 50 on 1200 gives 4166 + 5 = 4171, then 417, then 4.17.
						tempd.setPercent((((long)(tempd.getAmount()/pr.getBaseCharge() * 100000))+5)/10/100d);
						adjustChargeAmount = 0;
					}
					else
					{
						adjustChargeAmount -= tempd.getAmount();
						tempd.setAmount(0);
						tempd.setPercent(0);
					}
				}
				
				if (adjustChargeAmount > 0)
				{	// Adjust rebate amount
					if (pr.getRebate() >= adjustChargeAmount)
					{
						pr.setRebate(pr.getRebate() - adjustChargeAmount);
						adjustChargeAmount = 0;
					}
					else
					{
						adjustChargeAmount -= pr.getRebate();
						pr.setRebate(0);
					}
				}

				if (adjustChargeAmount > 0 && nonEDIndex >= 0)
				{
					// Adjust discount amount
					Discount tempd = (Discount)discList[nonEDIndex];
					if (tempd.getAmount() >= adjustChargeAmount)
					{
						tempd.setAmount(pr.getDiscounts()[nonEDIndex].getAmount() - adjustChargeAmount);
						adjustChargeAmount = 0;
					}
					else
					{
						adjustChargeAmount -= pr.getDiscounts()[nonEDIndex].getAmount();
						// A discount too small to cover the shortfall is removed from the list.
						discList.RemoveAt(nonEDIndex);
					}
				}

				if (adjustChargeAmount > 0)
					pr.setBaseCharge(minCharge);
				

				pr.setDiscounts((Discount[])discList.ToArray(typeof(Discount)));
				// A positive minimum stored here is what fillResponse reports as minimum charge
				// applied.
				pr.setMinimumCharge(minCharge);
			}
		}

		/// <summary> This method applies a five lb minimum charge. The package is re-rated
		/// at the ship minimum weight and the higher charge is used.
		/// 
		/// </summary>
		/// <param name="pr">
		/// </param>
		/// <param name="pkgCount">
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		public virtual PackageRate getFivePoundMinRate(PackageRate pr, int pkgCount,
			DomesticRateWork drw)
		{

			// The billing weight is truncated to whole units to find its weight break.
			long testFivePound = (long) pr.getBillingWeight().getAmount();

			char wghtBrkType = ' ';
			bool isItActuallyMaxWght = true;

			com.priravik.rate.express.Entities.DomesticRateTable_weightBreakCollection rateScalearrLst = drw.drt.getDetails().getWeightBreak();
				  
			// The rating type comes from the break before the first break at or above the weight,
			// or from the first break, and from the last break when the weight lies past all of
			// them.
			for (int i = 0; i < rateScalearrLst.size(); i++)
			{
				if (testFivePound > rateScalearrLst[i].getWgtBreak())
					continue;
				else if (i == 0)
					wghtBrkType = rateScalearrLst[0].getRatingType();
				else
					wghtBrkType = rateScalearrLst[i-1].getRatingType();
				isItActuallyMaxWght = false;
				break;
			}

			if (isItActuallyMaxWght)
			{
				wghtBrkType = rateScalearrLst[rateScalearrLst.size() - 1].getRatingType();
			}
			
			int shipMinimum = _rs.getShipMinimum();

			// A ship minimum of 999 disables this re-rate, and so does 0 unless the break type is
			// 'O'.
			if (shipMinimum == 999 ||
				((shipMinimum == 0) && (wghtBrkType != 'O')))
				return null;

			double newWgt;
			switch (wghtBrkType)
			{
				
				case ('F'): 
				
				{
					// For type 'F', the ship minimum is capped at the per-package weight rounded
					// up. Example: 23 units over 2 packages give 230 / 2 = 115, then 124 / 10 =
					// 12.
					int bw = (int) pr.getBillingWeight().getAmount() * 10;
					bw = bw / pkgCount;
					bw = bw + 9;
					bw = bw / 10;
						  
					// to avoid from getting a cheaper rate
					if (bw < shipMinimum)
						shipMinimum = bw;
					break;
				}
				
				case ('O'): 
				{
					// Type 'O' re-rates at one unit.
					shipMinimum = 1; // Ship one pound.
					break;
				}
			}
					  
			newWgt = (double) shipMinimum;
			Weight nwWgt = new Weight(newWgt, "LBS");
	
			// A single package is rated on the primary scale at the new weight.
			PackageRate tempPr = getRateOnPrimaryRateScale(
						drw.drt.getDetails(), nwWgt, 1, drw);
			// The comparison value is the per-package net charge plus half a unit.
			double actualPPmax = pr.getNetCharge() * 100;
			actualPPmax = actualPPmax / pkgCount;
			actualPPmax = (actualPPmax + 50) / 100;

			PackageRate rc = pr;
			// When the single-package rate is higher, pr's base, discounts, rebate and net charge
			// are replaced by it times the package count; the billing weight and net freight keep
			// their earlier values.
			if (tempPr.getNetCharge() > actualPPmax)
			{
				
				pr.setBaseCharge(tempPr.getBaseCharge() * pkgCount);
				
				if (tempPr.getDiscounts() != null)
				{
					for (int i = 0; i < tempPr.getDiscounts().Length; i++)
						tempPr.getDiscounts()[i].setAmount(tempPr.getDiscounts()[i].getAmount() * pkgCount);
				}
				pr.setDiscounts(tempPr.getDiscounts());

				pr.setRebate(tempPr.getRebate() * pkgCount);

				pr.setNetCharge(tempPr.getNetCharge() * pkgCount);
				rc = pr;
			}
			return rc;
		}
		//</a --------------------- END OF RATING RELATED METHODS FOR OVER 150LBS FREIGHT-------->

		//<---------------------------CALCULATE BILLED WEIGHT AND TYPE OF BILLED WEIGHT---------->
		/// <summary> This method calculates the dimensional weight and the dim divisor of the package.
		/// 
		/// </summary>
		/// <param name="userPkg">A UserPackage object.
		/// </param>
		/// <param name="drw">
		/// 
		/// </param>
		private BilledWeightAndType getDimWeight(UserPackage userPkg, DomesticRateWork drw)
		{
			long volume = 0;
			Weight actualWeight = userPkg.getWeight();
			// A dimension with a positive precomputed volume uses that volume. Otherwise the
			// volume is the product of the sides in inches, converting each centimetre side first.
			// A missing dimension leaves the volume at 0.
			Dimension dims = userPkg.getDimension();
            
			// first get the volume.
			if (dims != null && (volume = dims.getVolume()) <= 0)
			{
                if (System.String.Equals(dims.getUnitOfMeasure(), "IN", StringComparison.OrdinalIgnoreCase))
                {
                   volume  = dims.getHeight();
                    volume *= dims.getLength();
                    volume *= dims.getWidth();
                }
                else
                {
                    volume  = Conversions.cmToIn(dims.getHeight());
                    volume *= Conversions.cmToIn(dims.getLength());
                    volume *= Conversions.cmToIn(dims.getWidth());
                }
			}

			// The divisor below depends on the volume, service, Puerto Rico flag and
			// drw.transType, and the dim weight is computed in pounds.
			System.String actUOM = actualWeight.getUnitOfMeasure();
			
			// calculate divisor from database.
			int dimdivfactor = getDimDivisorFactor(volume, 
				false, false, "LBS", 
				drw.internalSvcType, drw.isItPRShipment, drw.transType);

			// Calculate the dim weight
			Weight rc = ExpressRater.calcDimWeight(volume,
							"LBS", dimdivfactor);

			// For a kilogram actual weight, the pound dim weight is converted after its amount is
			// truncated to an integer.
			if (System.String.Equals(actUOM, ("KGS")))
				rc = new Weight((double) Conversions.lbsToKg((int) rc.getAmount()), "KGS");

			BilledWeightAndType bwt = new BilledWeightAndType();
			bwt.dimWeight = rc;
			bwt.dimDivisor = dimdivfactor;
			return bwt;
		}
		
		/// <summary> This method calculates the billed weight of the package based on
		/// volume and actual weight of the package.
		/// 
		/// </summary>
		/// <param name="userPkg">UserPackage object
		/// </param>
		/// <returns> BilledWeightAndType object with the billed weight
		/// </returns>
		private BilledWeightAndType getBilledWeight(UserPackage userPkg,
			BilledWeightAndType bwt, DomesticRateWork drw)
		{
			Weight wt = userPkg.getWeight();
			System.String weightType = wt.getUnitOfMeasure();

			// Puerto Rico kilogram weights are converted through ExpressRounding.lbRounding for
			// both the actual and the dim weight before they are compared.
			if(drw.isItPRShipment
				&& System.String.Equals(weightType, "KGS", StringComparison.OrdinalIgnoreCase))
			{			
				wt = ExpressRounding.lbRounding( (float)(wt.getAmount() * 2.2)
					/ 10f);

				bwt.dimWeight = ExpressRounding.lbRounding( (float)(bwt.dimWeight.getAmount() * 2.2)
					/ 10f);
			}

			int[] pkgDims = getSortedDims(userPkg);

			bool isOversize;

			// A package is oversize when its longest side exceeds 108, when that side plus twice
			// each other side exceeds 130, or when it is already marked "EO". Example: 100 x 20 x
			// 10 gives 100 + 40 + 20 = 160, so it is oversize.
			if (pkgDims[2] <= 108 &&
				(pkgDims[2] + (pkgDims[0] * 2 + pkgDims[1] * 2)) <= 130 &&
				!System.String.Equals(userPkg.getOverSize(), "EO", StringComparison.OrdinalIgnoreCase)) {
				isOversize = false;
			}
			else {
				isOversize = true;
			}

			Weight useTypeWeight = new Weight(0d, "LBS");
			if (isOversize) 
			{
				// Oversize packages are weighed at least at the rate table's oversize minimum and
				// marked "EO" on the request, which setSurchargeCode and getSurcharges read.
				useTypeWeight.setAmount(drw.drt.getDetails().getOverSizeMinWeight());
				userPkg.setOverSize("EO");
			}

			object[] dimOrOversizePair;
			// The dim weight is compared with the oversize minimum first, with dim winning ties,
			// and then the actual weight with the winner, with actual winning ties. Example:
			// actual 10, dim 15 and not oversize give billed weight 15 with type "ED".
			dimOrOversizePair = compareWeights(bwt.dimWeight, "ED", useTypeWeight, "EO");
			
			object[] wgtPair;
			wgtPair = compareWeights(wt, "", (Weight) dimOrOversizePair[0], (System.String) dimOrOversizePair[1]);
			bwt.billedWeight = (Weight) wgtPair[0];
			bwt.typeOfRatedWeight = (System.String) wgtPair[1];

			return bwt;
		}
		
		/// <summary> This method is used to sort the dimensions of the package.</summary>
		/// <param name="up"> UserPackage object.
		/// 
		/// </param>
		private static int[] getSortedDims(UserPackage up)
		{

			Dimension pkgDims = up.getDimension();
			
			int[] dims;
			{
				int dimsSize = 3;
				dims = new int[dimsSize];
				dims[0] = 0;
				dims[1] = 0;
				dims[2] = 0;
			}
			// A package without dimensions gives [0, 0, 0], and centimetre sides are converted to
			// inches.
			if (pkgDims != null)
			{
				if (System.String.Equals(pkgDims.getUnitOfMeasure(), "CM", StringComparison.OrdinalIgnoreCase))
				{
					dims[0] = Conversions.cmToIn(pkgDims.getLength());
					dims[1] = Conversions.cmToIn(pkgDims.getHeight());
					dims[2] = Conversions.cmToIn(pkgDims.getWidth());
				}
				else
				{
					dims[0] = pkgDims.getLength();
					dims[1] = pkgDims.getHeight();
					dims[2] = pkgDims.getWidth();
				}
			}

			// first sort them in ascending order.
			System.Array.Sort(dims);

			// After the ascending sort, index 2 holds the longest side, whatever order the sides
			// were read in.
			return dims;
		}

		/// <summary>
		/// Marks a package "EO" by the same 108 and 130 limits as getBilledWeight; it never clears
		/// an existing mark.
		/// </summary>
		public static void  checkOversize(UserPackage up)
		{
			int[] dims = getSortedDims(up);
			
			System.String overSize = up.getOverSize();
			if (overSize == null)
				up.setOverSize("");


			if ((dims[2] > 108)
				|| ((dims[2] + (dims[0] * 2 + dims[1] * 2)) > 130)) 
			{
				up.setOverSize("EO");
			}
		}
		/// <summary>
		/// Returns the heavier weight and its type label as a pair, with w1 winning ties.
		/// </summary>
		private static object[] compareWeights(Weight w1, System.String type1, Weight w2, System.String type2)
		{
			if (w1.getAmount() >= w2.getAmount())
			{
				object[] rw;
				{
					int rwSize = 2;
					rw = new object[rwSize];
					rw[0] = w1;
					rw[1] = type1;
				}
				return rw;
			}
			else
			{
				object[] rc;
				{
					int rcSize = 2;
					rc = new object[rcSize];
					rc[0] = w2;
					rc[1] = type2;
				}
				return rc;
			}

		}
		//<------------------------------------------------END CalculateBilledWeightAndType---->

		/// <summary> Fills in the Rate response</summary>
		private RateResponse fillResponse(
			double declaredValueChargeAmt,
			FuelData fd ,
			PackageRate bestRate,
			Zone_RatingScheme_RateScale zr,
			com.priravik.rate.express.Entities.DomesticRateTable drt,
			DomesticRateWork drw
			)
		{
			RateResponse rc = new RateResponse();
			
			// The weight method is the type label from getBilledWeight: empty for actual weight,
			// "ED" for dim weight or "EO" for oversize.
			bestRate.setWeightMethod(drw.bwt.typeOfRatedWeight);
			PackageRate[] packageRates;
			
			{
				int packageRatesSize = 1;
				packageRates = new PackageRate[packageRatesSize];
				packageRates[0] = bestRate;
			}
			
			// The drop-off type is normalized again by the same numeric rule as validateRequest.
			if (!System.String.Equals("Y", drw.request.getDropOffType(), StringComparison.OrdinalIgnoreCase) &&
				!System.String.Equals("N", drw.request.getDropOffType(), StringComparison.OrdinalIgnoreCase))
			{
				int doType = Text.parseInt(drw.request.getDropOffType());
				if(doType >= 4)
					drw.request.setDropOffType("Y");
				else
					drw.request.setDropOffType("N");
			}

			int cLen = System.Convert.ToString(drw.accntNumber).Length;
			bool castleClass;
			
			// Account 999999999 marks the castle class.
			if (cLen > 0 &&
				(System.String.Equals(drw.accntNumber, ("999999999")) ||
				System.String.Equals(drw.accntNumber, ("999999999"))))
				castleClass = true;
			else
				castleClass = false;

      System.String grpType;
      
      // Castle accounts with drop-off "Y" and a rate type other than "01" get the RETAIL labels,
      // other castle accounts get the LIST labels, and all other accounts get the ACCOUNT labels.
      if ( castleClass
      && System.String.Equals("Y", drw.request.getDropOffType(), StringComparison.OrdinalIgnoreCase)
      && !System.String.Equals(drw.request.getRateType(), ("01"))
        )
        grpType = "PAYOR RETAIL";
      else
      if ( castleClass )
        grpType = "PAYOR LIST";
      else
        grpType = "PAYOR ACCOUNT";

      // The rate holds the single package rate and no shipment surcharges.
      Rate orRate = new Rate(grpType, packageRates, (Surcharge[]) null);
      // The stored percentage is divided by 100. Example: 1250 becomes 12.5.
      orRate.setFuelPercent( fd.fuelPercentage / 100d );
      orRate.setFixedFuelIndicator(fd.isPctFixed);
      orRate.setRateZone(System.Convert.ToString(zr.displayZone));
      orRate.setDimDivisor(drw.dimDivisor);

      // The scale name comes from the details of the scale actually used.
      if(System.String.Equals(zr.rateScaleType, "PRIMARY"))
			orRate.setRateScale(drt.getDetails().getPrimaryRatescale());
      else
        orRate.setRateScale(drt.getHvywtDetails().getPrimaryRatescale());
			
			if (bestRate.getMinimumCharge() > 0)
				orRate.setMinimumChargeApplied(true);
			else
				orRate.setMinimumChargeApplied(false);

			
			fillTotals(orRate);
			rc.setActualRate(orRate);
			if (castleClass
      && System.String.Equals("Y", drw.request.getDropOffType(), StringComparison.OrdinalIgnoreCase)
      && !System.String.Equals(drw.request.getRateType(), ("01")))
        grpType = "RATED RETAIL";
      else
      if (castleClass)
      	grpType = "RATED LIST";
      else
			grpType = "RATED ACCOUNT";

			// The second rate copies the first and changes only its type, so the list holds the
			// PAYOR rate followed by the RATED rate.
			Rate castleRate = new Rate(orRate);
			castleRate.setRateType(grpType);

			Rate[] rateList;
			{
				int rateListSize = 2;
				rateList = new Rate[rateListSize];
				rateList[0] = orRate;
				rateList[1] = castleRate;
			}
			rc.setRateList(rateList);

			return rc;
		}

		private void  fillTotals(Rate r)
		{

			if (r.getPackageRates() != null)
			{
				double tnc = 0, ts = 0, ttd = 0, tnf = 0;
				double weight = 0;
				System.String unitOfMsr = "";

				// Totals are summed over all non-null package rates.
				for (int i = 0; i < r.getPackageRates().Length; i++)
				{
					PackageRate pr = r.getPackageRates()[i];
					if (pr != null)
					{

						// fill total net charge
						tnc = tnc + pr.getNetCharge();

						// fill total surchages charge
						if (pr.getSurcharges() != null)
						{
							for (int j = 0; j < pr.getSurcharges().Length; j++)
							{
								Surcharge sch = pr.getSurcharges()[j];
								if (sch != null)
									ts = ts + sch.getAmount();
							}
						}

						// fill total freight discount
						ttd = ttd + pr.getTotalFreightDiscount();

						// fill total net freight
						tnf = tnf + pr.getNetFreight();

						// fill total billig weight
						if (System.String.Equals(unitOfMsr, ("")))
							unitOfMsr = pr.getBillingWeight().getUnitOfMeasure();

						// The unit of the first package's billing weight becomes the total's unit,
						// and every package weight is converted to it.
						if (System.String.Equals(unitOfMsr, ("LBS")))
							weight = weight + Conversions.toLbs(pr.getBillingWeight()).getAmount();
						else
							weight = weight + Conversions.toKgs(pr.getBillingWeight()).getAmount();
					}
				}

				// fill total surchages charge for shipment
				Surcharge[] shipSr = r.getShipmentSurcharges();
				// Shipment-level surcharges are added to the total net charge but not to the total
				// surcharges.
				if (shipSr != null)
				{
					double shipSC = 0;
					for (int i = 0; i < shipSr.Length; i++)
					{
						Surcharge sch = shipSr[i];
						if (sch != null)
							shipSC = shipSC + sch.getAmount();
					}
					// add total surchage amount for shipment to total
					// surchages of all packages.
					tnc = tnc + shipSC;
				}

				r.setTotalNetCharge(tnc);
				r.setTotalSurcharges(ts);
				r.setTotalFreightDiscount(ttd);
				r.setTotalNetFreight(tnf);

				r.setTotalBillingWeight(new Weight(weight, unitOfMsr));

				// The total dim weight is reported as zero in the total unit.
				r.setTotalDimWeight(new Weight(0d, unitOfMsr));
			}
		}
		
		/**********************************************************/
		/*****************    Fuel Calculation   ******************/
		/**********************************************************/
		
		/// <summary> Adds the declared value charge and the fuel surcharge to the 
		/// Surcharge list. It saves the Surcharge list in the pkgRate Object.
		/// </summary>
		/// <param name="pkgRate"> the PackageRate object
		/// </param>
		/// <param name="declValueChargeAmt"> Decl. Values charge.
		/// </param>
		private void appendDVCAndFuelSurcharge(PackageRate pkgRate, 
			double declValueAmt,
			double declValueChargeAmt, double fuelChargeAmt)
		{
			Surcharge[] srgTempArr = pkgRate.getSurcharges();
			System.Collections.ArrayList srghArrList = new System.Collections.ArrayList(srgTempArr);

			Surcharge srg;
			//if there is packageLevel decl value then
			if (declValueAmt > 0)
			{
				// The declared value charge is listed as code 2 whenever a declared value is
				// present, even when its charge is zero.
				srg = new Surcharge();
				srg.setAmount(declValueChargeAmt);
				srg.setDescription("Decl. Value Surcharge");
				srg.setCode("" + 2);
				srghArrList.Add(srg);
			}

			// The fuel surcharge is always listed as code 24, even at zero, and applyCap finds it
			// by that code.
			srg = new Surcharge();
			srg.setAmount(fuelChargeAmt);
			srg.setCode("" + 24);
			srg.setDescription("Fuel Surcharge");
			
			srghArrList.Add(srg);
			
			srgTempArr = (Surcharge[]) (srghArrList.ToArray(typeof(Surcharge)));
			pkgRate.setSurcharges(srgTempArr);

			double sumPackageSurcharges = 0;

			for (int i = 0; srgTempArr != null && i < srgTempArr.Length; i++)
				sumPackageSurcharges += pkgRate.getSurcharges()[i].getAmount();

			double tempRebate = pkgRate.getRebate();
			// From here on, the net charge is base minus discounts and rebate plus every
			// surcharge, while net freight keeps the value set during rating.
			double tempNetCharge = pkgRate.getBaseCharge()
						- pkgRate.sumDiscounts() - tempRebate
						+ sumPackageSurcharges;

			pkgRate.setNetCharge(tempNetCharge);
		}

		/// <summary> Rates the package on the heavy weight rate scale at the next deficit
		/// weight break and returns the cheaper of the two rates.
		/// </summary>
		public virtual PackageRate getDeficitBillingRate(PackageRate other, int pkgCount, DomesticRateWork drw)
		{
			long billedWgt = (long) other.getBillingWeight().getAmount();
			Weight deficitWeight = new Weight(other.getBillingWeight());

			// Weights from 151 to 10000 are re-rated at the top of their band: 500, 1000, 2000,
			// 5000 or 10000. Example: 320 units are rated again at 500. Any other weight is
			// re-rated at the same weight.
			if (billedWgt > 150 && billedWgt <= 500)
				deficitWeight.setAmount(500d);
			else if (billedWgt > 500 && billedWgt <= 1000)
				deficitWeight.setAmount(1000d);
			else if (billedWgt > 1000 && billedWgt <= 2000)
				deficitWeight.setAmount(2000d);
			else if (billedWgt > 2000 && billedWgt <= 5000)
				deficitWeight.setAmount(5000d);
			else if (billedWgt > 5000 && billedWgt <= 10000)
				deficitWeight.setAmount(10000d);

			// The re-rate goes through getRateOnHWTRateScale rather than this method, so it does
			// not recurse.
			PackageRate deficitRate = getRateOnHWTRateScale(drw.drt.getHvywtDetails(), deficitWeight, pkgCount, drw);
			PackageRate rc = null;

			// The lower net charge wins. On a tie the deficit rate is used, which carries its
			// higher billing weight into the response.
			if (deficitRate != null && other != null)
			{
				if (other.getNetCharge() < deficitRate.getNetCharge())
					rc = other;
				else
					rc = deficitRate;
			}
			else if (deficitRate == null)
				rc = other;
			else if (other == null)
				rc = deficitRate;

			return rc;
		}

		private System.Collections.ArrayList generateParamountSurchargeCodes(System.String originCommit, System.String destinationCommit,
			System.String dropoffType, bool isItHAL)
		{
			System.Collections.ArrayList codes = new System.Collections.ArrayList(0);

			// Origin commit codes H0 and H4 to H7 map to 1016, 1018, 1020, 1025 and 1027 unless
			// drop-off is "Y". Destination codes map to 1017, 1019, 1021, 1026 and 1030 unless the
			// shipment is held at location. Any other code adds nothing.
			if (originCommit != null &&
				!System.String.Equals("", originCommit, StringComparison.OrdinalIgnoreCase) &&
				!System.String.Equals("Y", dropoffType, StringComparison.OrdinalIgnoreCase))
			{
				// H1, H2 and H3 take no surcharge
				if (System.String.Equals("H0", originCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1016);
				else if (System.String.Equals("H4", originCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1018);
				else if (System.String.Equals("H5", originCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1020);
				else if (System.String.Equals("H6", originCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1025);
				else if (System.String.Equals("H7", originCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1027);
			}

			if (destinationCommit != null &&
				!System.String.Equals("", destinationCommit, StringComparison.OrdinalIgnoreCase) &&
				!isItHAL)
			{
				if (System.String.Equals("H0", destinationCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1017);
				else if (System.String.Equals("H4", destinationCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1019);
				else if (System.String.Equals("H5", destinationCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1021);
				else if (System.String.Equals("H6", destinationCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1026);
				else if (System.String.Equals("H7", destinationCommit, StringComparison.OrdinalIgnoreCase))
					codes.Add("" + 1030);
			}

			return codes;
		}

		/// <summary>
		/// Returns the first destination commit-derived code found, checked in ascending order, or
		/// 0. getSurcharges compares the result with 1019, so 1017 alone does not suppress request
		/// 1001.
		/// </summary>
		private int isODASurcharge(ArrayList al)
		{
			if (al.Contains("1017"))
				return 1017;	
			if (al.Contains("1019"))
				return 1019;	
			if (al.Contains("1021"))
				return 1021;	
			if (al.Contains("1026"))
				return 1026;
			if (al.Contains("1030"))
				return 1030;
			return 0;
		}

		/// <summary>
		/// Returns the first origin commit-derived code found, checked in ascending order, or 0.
		/// getSurcharges compares the result with 1018, so 1016 alone does not suppress request
		/// 1002.
		/// </summary>
		private int isOPASurcharge(ArrayList al)
		{
			if (al.Contains("1016"))
				return 1016;	
			if (al.Contains("1018"))
				return 1018;	
			if (al.Contains("1020"))
				return 1020;	
			if (al.Contains("1025"))
				return 1025;	
			if (al.Contains("1027"))
				return 1027;	
			return 0;
		}

		/// <summary> Checks if location is US48</summary>
		public virtual bool isLocationUS48(Location loc)
		{
			// Any US location outside Alaska, Puerto Rico and Hawaii counts, including one with no
			// state code.
			if (System.String.Equals(loc.getCountryCode(), "US", StringComparison.OrdinalIgnoreCase))
			{
				if (!System.String.Equals(loc.getStateOrProvinceCode(), "AK", StringComparison.OrdinalIgnoreCase) &&
					!System.String.Equals(loc.getStateOrProvinceCode(), "PR", StringComparison.OrdinalIgnoreCase) &&
					!System.String.Equals(loc.getStateOrProvinceCode(), "HI", StringComparison.OrdinalIgnoreCase)) 
				{

					return true;
				}
			}
			return false;
		}
		
		public virtual bool isLocationAlaska(Location loc)
		{
			if (System.String.Equals(loc.getCountryCode(), "US", StringComparison.OrdinalIgnoreCase) &&
			System.String.Equals(loc.getStateOrProvinceCode(), "AK", StringComparison.OrdinalIgnoreCase))
				return true;

			return false;
		}
		
		public virtual bool isLocationHawaii(Location loc)
		{
			if (System.String.Equals(loc.getCountryCode(), "US", StringComparison.OrdinalIgnoreCase) &&
				System.String.Equals(loc.getStateOrProvinceCode(), "HI", StringComparison.OrdinalIgnoreCase))
				return true;
			return false;
		}
		
		public virtual bool isLocationPuertoRico(Location loc)
		{
			if (System.String.Equals(loc.getCountryCode(), "US", StringComparison.OrdinalIgnoreCase) &&
				System.String.Equals(loc.getStateOrProvinceCode(), "PR", StringComparison.OrdinalIgnoreCase))
				return true;
			return false;
		}

		public virtual System.String[] applyCaps(PackageRate pr,
			DomesticRateWork drw)
		{
			// Wraps the single package rate in a Rate so that the shared cap logic below can run
			// over it.
			Rate rate = new Rate();

			rate.setPackageRates(new PackageRate[] { pr });

			return applyCaps(rate, drw);
		}
		
		public virtual System.String[] applyCaps(Rate rate,
			DomesticRateWork drw
			)
		{
			System.Collections.Hashtable capMap;
			capMap = new System.Collections.Hashtable();

			// The caps for codes 28, 49, 23 and 91 to 93 apply only on the heavy weight scale; the
			// pickup cap on code 5 applies on either scale.
			bool useHWTCaps = System.String.Equals(drw.zr.rateScaleType,
				"HWT", StringComparison.OrdinalIgnoreCase);

			double totalCODAmt = 0;
			double totalOPAmt = 0;
			double totalHWTAmt = 0;
			double totalAKHIAmt = 0;
			double totalPickupAmt = 0;
			
			int origSCCode = 0;

			if (rate.getPackageRates() != null)
			{
				for (int i = 0; i < rate.getPackageRates().Length; i++)
				{
					PackageRate pr = rate.getPackageRates()[i];
					if(pr != null && pr.getSurcharges() != null)
					{
						for (int j = 0; j < pr.getSurcharges().Length; j++)
						{
							Surcharge sur = pr.getSurcharges()[j];
							if(sur != null && sur.getCode() != null)
							{
								// Each surcharge is added to its category total. Only code 5
								// leaves the switch to reach the pickup total; every other case
								// continues with the next surcharge. Freight services add to no
								// total.
								switch (Text.parseInt(sur.getCode()))
								{
									case (28):
									{
										if(!ZoneConvertorUtil.isItFreightService(drw.internalSvcType))
											totalCODAmt = totalCODAmt+ sur.getAmount();
										continue;
									}
									case (49):
									{
										if(!ZoneConvertorUtil.isItFreightService(drw.internalSvcType))
										{
											// Code 49 on an Alaska destination is left out of its
											// total.
											if(drw.request.getDestination().getStateOrProvinceCode() == null ||
												!System.String.Equals(drw.request.getDestination().getStateOrProvinceCode(),"AK", StringComparison.OrdinalIgnoreCase))
												totalOPAmt = totalOPAmt + sur.getAmount();
										}
										continue;
									}
									case (23):
									{
										if (!ZoneConvertorUtil.isItFirstOvernightService(drw.internalSvcType) &&
											!ZoneConvertorUtil.isItFreightService(drw.internalSvcType))
											totalHWTAmt = totalHWTAmt + sur.getAmount();
										continue;
									}
									case (93):
									case (91):
									case (92):
									{
										if (!ZoneConvertorUtil.isItFreightService(drw.internalSvcType))
										{
											// The last of codes 91 to 93 seen decides which cap
											// record applies.
											origSCCode = Text.parseInt(sur.getCode());
											totalAKHIAmt = totalAKHIAmt + sur.getAmount();
										}
										continue;
									}
									case (5):
										break;
									default:
										continue;
								}
								if(!ZoneConvertorUtil.isItFreightService(drw.internalSvcType))
									totalPickupAmt = totalPickupAmt + sur.getAmount();
							}
						}
					}
				}
			}
			
			DomesticPackageRater.SurchargeData dsd = new DomesticPackageRater.SurchargeData(this);
			dsd.billedWeight = rate.getTotalBillingWeight();
			dsd.RatingScheme = drw.zr.ratingScheme;
			// Cap records go through the same waiver lookup as surcharges, so each cap is the
			// table amount after product waivers.
			dsd.ratedWeight = new Weight(dsd.billedWeight);
			dsd.internalSvcType = drw.internalSvcType;
			dsd.meterNumber = drw.meterNumber;
			dsd.request = drw.request;
			dsd.accntNumber = drw.accntNumber;
			dsd.isItPR = drw.isItPRShipment; 
			dsd.isItHAL = drw.isItHAL;
			dsd.RateScaleType = drw.zr.rateScaleType;
			//Update Cap Values for Surcharges that apply caps.

			if (useHWTCaps && totalCODAmt > 0)
			{
				// Code 28 totals are capped by record 31.
				long codCap = getDataFromSurChargeObject(dsd, 31);
				if (totalCODAmt > codCap)
				{
					applyCap(rate, 28, codCap, drw);
					capMap["" + 28] = "";
				}
			}
			if (useHWTCaps && totalOPAmt > 0)
			{
				long opaCap = 0; 
				bool containsOPA = false;
				if(drw.request.getUserPackages() != null && 
					drw.request.getUserPackages()[0] != null &&
					drw.request.getUserPackages()[0].getSpecialServices() != null)
				{
					for(int i = 0; i < drw.request.getUserPackages()[0].getSpecialServices().Length ; i++)
					{
						if(Text.parseInt(drw.request.getUserPackages()[0].getSpecialServices()[i]) 
							== 28)
						{
							containsOPA = true;
							break;
						}
					}
				}
				// Record 40 caps code 49 when special service 28 was requested, and record 41 caps
				// it otherwise.
				opaCap = getDataFromSurChargeObject(dsd,(containsOPA == true ? 
					40 : 41));
				if (totalOPAmt > opaCap)
				{
					applyCap(rate, 49, opaCap, drw);
					capMap["" + 49] = "";
				}
			}

			if (useHWTCaps && totalHWTAmt > 0)
			{
				long hwtCap;
				// Code 23 totals are capped by record 44.
				hwtCap = getDataFromSurChargeObject(dsd, 44);
				if (totalHWTAmt > hwtCap)
				{
					applyCap(rate, 23, hwtCap, drw);
					capMap["" + 23] = "";
				}
			}

			if (useHWTCaps && totalAKHIAmt > 0)
			{
				long akhiCap = 0;
				// Code 93 is capped by record 48, 91 by 46 and 92 by 45.
				switch (origSCCode)
				{
					case (93):
						akhiCap = getDataFromSurChargeObject(dsd, 48);
						break;
					case (91):
						akhiCap = getDataFromSurChargeObject(dsd, 46);
						break;
					case (92):
						akhiCap = getDataFromSurChargeObject(dsd, 45);
						break;
				}
				if (totalAKHIAmt > akhiCap)
				{
					applyCap(rate, origSCCode, akhiCap, drw);
					capMap["" + origSCCode] = "";
				}
			}

			if (totalPickupAmt > 0)
			{
				long pickupCap;
				// The pickup total on code 5 is capped by record 42.
				pickupCap = getDataFromSurChargeObject(dsd, 42);
				if (totalPickupAmt > pickupCap)
				{
					applyCap(rate, 5, pickupCap, drw);
					capMap["" + 5] = "";
				}
			}
			
			// Returns the capped codes in Hashtable key order.
			System.String[] rm = new System.String[capMap.Count];
			capMap.Keys.CopyTo(rm, 0);
			return rm;
		}

		private bool applyCap(Rate rate, int surchargeCode, long capAmount, DomesticRateWork drw)
		{
			System.Collections.ArrayList srgArrLst = new System.Collections.ArrayList();

			bool isCapApplied = false;

			if (rate != null && rate.getPackageRates() != null)
			{
				for (int i = 0; i < rate.getPackageRates().Length; i++)
				{
					PackageRate pr = rate.getPackageRates()[i];
					if(pr != null && pr.getSurcharges() != null)
					{
						// Each package rate's surcharges are copied into a list that replaces the
						// array at the end.
						srgArrLst = new System.Collections.ArrayList(pr.getSurcharges());
						
						bool isAdjustRequired = false;
						
						for (int k = 0; k < srgArrLst.Count; k++)
						{
							Surcharge srg = (Surcharge) srgArrLst[k];
							// Only the first entry with the code in each package is touched. The
							// first one found across the rate is set to the cap, with the net
							// charge moved by the difference. Later packages lose theirs, with the
							// net charge reduced by its amount, so the rate carries the capped
							// amount once. Example: two packages with 400 each and a cap of 500:
							// the first becomes 500 (net +100) and the second is removed (net
							// -400).
							if (Text.parseInt(srg.getCode()) == surchargeCode)
							{
								if (isCapApplied)
								{
									if(srg.getAmount() > 0)
										isAdjustRequired = true;
									
									pr.setNetCharge(pr.getNetCharge()- 
										srg.getAmount());
									
									srgArrLst.RemoveAt(k); // Remove the surcharge, as only
									// single instance of surcharge is allowed per
									// package
									break;
								}
								
								if (srg.getAmount() != capAmount)
									isAdjustRequired = true;
								
								pr.setNetCharge(pr.getNetCharge()+(capAmount - srg.getAmount()));
								
								srg.setAmount(capAmount);
								
								isCapApplied = true;
								break;
							}
						}

						// When an amount changed, the fuel surcharge is recomputed from base minus
						// rebate and discounts with the updated list, because some capped codes
						// are part of the fuel base; the net charge moves by the fuel difference.
						if(isAdjustRequired)
						{
							//Adjust Fuel Surcharge on the package
							foreach (Surcharge srg in srgArrLst)
							{
								if (Text.parseInt(srg.getCode()) == 24)
								{
									double baseMinusDiscAndRebateAmt = pr.getBaseCharge() - 
												pr.getRebate();
									if (pr.getDiscounts() != null)
									{
										for (int j = 0; j < pr.getDiscounts().Length; j++)
											if (pr.getDiscounts()[j] != null)
												baseMinusDiscAndRebateAmt =	baseMinusDiscAndRebateAmt -
													pr.getDiscounts()[j].getAmount();
									}

									FuelData fd = getFuelSurcharge(baseMinusDiscAndRebateAmt , pr.getBillingWeight(), 
												drw.request.getOrigin().getCountryCode(), drw, 
												(Surcharge[]) (srgArrLst.ToArray(typeof(Surcharge))));
									
									pr.setNetCharge(pr.getNetCharge()+(fd.surChrAmt - srg.getAmount()));
									
									srg.setAmount(fd.surChrAmt);
									
								}
							}
						}

						Surcharge[] sra = (Surcharge[]) srgArrLst.ToArray(typeof(Surcharge));
						pr.setSurcharges(sra);
					}
				}
			}
			// True when any package carried the code.
			return isCapApplied;
		}
	}
}
