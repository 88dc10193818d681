/*
 * Finds and loads the international rate table that applies to a shipment. The constructors decide
 * list or meter mode from the account number and open the postal-code, location-id and country
 * index tables for the meter location. findRateScale takes a rate scale name for the service type
 * from the first index that yields one (postal, then location, then country). When that name has
 * no 'S' as its second character, it tries the later indexes for one that does. The lookup leaves
 * its result in shared public fields. loadRateScale turns the name into a full table name, opens
 * that table and checks the ship date and account. findRateBreak must come after loading, because
 * it reads rateTable.
 */
using System;
using com.priravik.rate.service;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.logging;

namespace com.priravik.rate.express
{

	[Obsolete(null, false)]
	public class InternationalRateScale{
		/// <summary>
		/// Taken from the header of the index table that supplied the rate scale; cpkWeightCheck
		/// compares the converted billing weight against it.
		/// </summary>
		public long cpkWeightLimit;
		/// <summary>
		/// Tested by cpkWeightCheck as 'L' or 'K' to decide how the billing weight is converted
		/// before the limit check.
		/// </summary>
		public char cpkWeightType;
		public String rateScaleName;
		public String rateScaleFullName;
		/// <summary>
		/// 'P', 'L' or 'C' for the postal, location or country index that supplied rateScaleName;
		/// '\0' until a lookup succeeds.
		/// </summary>
		public char ratingLevel;
		/// <summary>
		/// For service type 7, true when the matched detail has a non-empty IPFS scale, false when
		/// a drop-off/hold flavor column had to be used; loadRateScale picks the table suffix from
		/// it.
		/// </summary>
		public bool frozen;
		public IntlRateTable rateTable;
		public bool currencyMismatch;
		public int serviceType;

		private PostalCode pcIndexTable;
		private CountryIndex ctryIndexTable;
		private LocationId locIndexTable;
		private Util util;
		/// <summary>
		/// holdAtLocation and dropOff keep the arguments of the last findRateScale call so
		/// appendFlavors can build the suffix later.
		/// </summary>
		private bool holdAtLocation;
		private bool dropOff;
		/// <summary>
		/// True when the account number equals "999999999"; it adds "_list" to the meter location
		/// for every table opened and skips the account check in loadRateScale.
		/// </summary>
		private bool isList;
		/// <summary>
		/// Set from the doc-disc flag ('Y' means true) of the detail record that matched in the
		/// last search.
		/// </summary>
		public bool docDiscFlag;

		private Logger logger;
		public PostalCode_dtl _pst_detail;
		public CountryIndex_dtl _cntry_detail;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public IntlRateTable_weightBreak weightBreak;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int weightBreakIndex;

		/// <summary>
		/// Takes the first postal detail whose country matches case-insensitively and whose range
		/// holds the zip cut to that record's digit count. The range test compares strings, so zip
		/// "12345" with 3 digits gives "123", which lies between "100" and "199". destZip needs at
		/// least that many characters.
		/// </summary>
		private bool searchPcIndex(int serviceType, String destCountry, String destZip, bool dropOff, bool holdAtLocation){
			String ratescale = null;
			PostalCode_dtlCollection details = pcIndexTable.getDetailRecords();
			String begin = null;
			String end = null;
			int numdigs = 0;
			int startcomp = 0;
			int endcomp = 0;
			_pst_detail = null;
			java.util.Iterator it = details.iterator();
			while(it.hasNext()){
				PostalCode_dtl dtl = ((PostalCode_dtl)it.next());
				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destCountry, dtl.getCountryCode())){
					begin = dtl.getBegpst();
					end = dtl.getEndpst();
					numdigs = dtl.getPstdig();
					String zip = com.ms.vjsharp.lang.StringImpl.substring(destZip, 0, numdigs);
					startcomp = com.ms.vjsharp.lang.StringImpl.compareTo(zip, begin);
					endcomp = com.ms.vjsharp.lang.StringImpl.compareTo(zip, end);

					if(startcomp >= 0 && endcomp <= 0){
						_pst_detail = dtl;
						break;
					}
				}
			}

			// No matching range: false, with frozen and docDiscFlag left as they were.
			if(_pst_detail == null) return false;

			// set docDiscFlag if it's on
			this.docDiscFlag = (_pst_detail.getDocDiscFalg()=='Y'?true:false);

			//switch for Service type
			switch(serviceType){
				case 1:
					ratescale = _pst_detail.getIpRatescale();
					break;
				case 2:
					ratescale = _pst_detail.getCpkRatescale();
					break;
				case 6:
					ratescale = _pst_detail.getOlRatescale();
					break;
				case 5:
					ratescale = _pst_detail.getIesRatescale();
					break;
				case 7:
					ratescale = _pst_detail.getIpfsRatescale();
					// An empty or null IPFS scale falls back to one of four flavor columns: ATA
					// when dropping off with hold, DTA hold only, ATD drop-off only, DTD neither.
					if(com.ms.vjsharp.lang.StringImpl.equals(ratescale, null) || com.ms.vjsharp.lang.StringImpl.equals(ratescale, "")){
						this.frozen = false;
						if(dropOff && holdAtLocation != false) ratescale = _pst_detail.getIpfAtaRatescale();
						else if (!dropOff && holdAtLocation != false) ratescale = _pst_detail.getIpfDtaRatescale();
						else if (dropOff && !holdAtLocation) ratescale = _pst_detail.getIpfAtdRatescale();
						else if (!dropOff && !holdAtLocation) ratescale = _pst_detail.getIpfDtdRatescale();
					}else this.frozen = true;

					break;
				case 66:
					ratescale = _pst_detail.getFilRatescale();
					break;
				case 62:
					ratescale = _pst_detail.getFipRatescale();
					break;
				case 61:
					ratescale = _pst_detail.getFiRatescale();
					break;
				case 15:
					ratescale = _pst_detail.get_10kgBox();
					break;
				case 25:
					ratescale = _pst_detail.get_25kgBox();
					break;
				case 41:
					ratescale = _pst_detail.getIeRatescale();
					break;
				case 86:
					// Type 86 always takes a flavor column chosen by the same drop-off/hold rule
					// as type 7.
					if(dropOff && holdAtLocation != false){
						ratescale = _pst_detail.getIefAtaRatescale();
					}else if(!dropOff && holdAtLocation != false){ 
						ratescale = _pst_detail.getIefDtaRatescale();
					}else if(dropOff && !holdAtLocation){
						ratescale = _pst_detail.getIefAtdRatescale();
					}else if(!dropOff && !holdAtLocation){
						ratescale = _pst_detail.getIefDtdRatescale();
					}
					break;
				default:
					ratescale = null;
					break;
			}

			// Only a non-empty scale counts as found; the CPK limit and unit come from the postal
			// index header.
			if(ratescale != null && com.ms.vjsharp.lang.StringImpl.length(ratescale) > 0){
				this.rateScaleName = ratescale;
				this.ratingLevel = 'P';
				this.cpkWeightLimit = pcIndexTable.getCpWeightLimit();
				this.cpkWeightType = pcIndexTable.getCpkWeightTypeLbKg();
				return true;
			}

			return false;
		}

		private bool searchCtryIndex(int serviceType, String destCountry, bool dropOff, bool holdAtLocation, bool specialOnly){
			String ratescale = null;
			// frozen and docDiscFlag are saved so that a rejected result, including a failed
			// special-only attempt, can put back what an earlier search set.
			bool prevFrozen = this.frozen;
			bool prevDocDiscFlag = this.docDiscFlag;
			// Preset true so that a match for any type other than 7 leaves frozen true; case 7 may
			// reset it.
			this.frozen = true;
			_cntry_detail = null;
			CountryIndex_dtlCollection details = ctryIndexTable.getDetailRecords();
			java.util.Iterator it = details.iterator();
			while(it.hasNext()){
				CountryIndex_dtl dtl = ((CountryIndex_dtl)it.next());

				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(destCountry, dtl.getCountryCode())){
					_cntry_detail = dtl;
					break;
				}
			}

			// Country not listed: only frozen needs restoring here because docDiscFlag has not
			// been touched yet.
			if(_cntry_detail == null){
				this.frozen = prevFrozen;
				return false;
			}

			// set docDiscFlag if it's on
			this.docDiscFlag = (_cntry_detail.getDocDiscFalg()=='Y'?true:false);

			switch(serviceType){
				case 1:
					ratescale = _cntry_detail.getIpRatescale();
					break;
				case 2:
					ratescale = _cntry_detail.getCpkRatescale();
					break;
				case 6:
					ratescale = _cntry_detail.getOlRatescale();
					break;
				case 5:
					ratescale = _cntry_detail.getIesRatescale();
					break;
				case 7:
					ratescale = _cntry_detail.getIpfsRatescale();
					if(com.ms.vjsharp.lang.StringImpl.equals(ratescale, null) || com.ms.vjsharp.lang.StringImpl.equals(ratescale, "")){
						this.frozen = false;
						if(dropOff && holdAtLocation != false) ratescale = _cntry_detail.getIpfAtaRatescale();
						else if (!dropOff && holdAtLocation != false) ratescale = _cntry_detail.getIpfDtaRatescale();
						else if (dropOff && !holdAtLocation) ratescale = _cntry_detail.getIpfAtdRatescale();
						else if (!dropOff && !holdAtLocation) ratescale = _cntry_detail.getIpfDtdRatescale();
					}else this.frozen = true;
					break;
				case 66:
					ratescale = _cntry_detail.getFilRatescale();
					break;
				case 62:
					ratescale = _cntry_detail.getFipRatescale();
					break;
				case 61:
					ratescale = _cntry_detail.getFiRatescale();
					break;
				case 15:
					ratescale = _cntry_detail.get_10kgBox();
					break;
				case 25:
					ratescale = _cntry_detail.get_25kgBox();
					break;
				case 41:
					ratescale = _cntry_detail.getIeRatescale();
					break;
				case 86:
					if(dropOff && holdAtLocation != false){
						ratescale = _cntry_detail.getIefAtaRatescale();
					}else if(!dropOff && holdAtLocation != false){ 
						ratescale = _cntry_detail.getIefDtaRatescale();
					}else if(dropOff && !holdAtLocation){
						ratescale = _cntry_detail.getIefAtdRatescale();
					}else if(!dropOff && !holdAtLocation){
						ratescale = _cntry_detail.getIefDtdRatescale();
					}
					break;
				default:
					ratescale = null;
					break;
			}

			// With specialOnly, a scale is accepted only when its second character is 'S': "XS12"
			// passes, "XA12" does not. The scale must then have at least two characters.
			if(ratescale != null && com.ms.vjsharp.lang.StringImpl.length(ratescale) > 0)
				if(!specialOnly || (specialOnly && com.ms.vjsharp.lang.StringImpl.charAt(ratescale, 1) == 'S')){
					this.rateScaleName = ratescale;
					this.ratingLevel = 'C';
					this.cpkWeightLimit = ctryIndexTable.getCpkWeightLimit();
					this.cpkWeightType = ctryIndexTable.getCpkWeightTypeLbKg();
					return true;
			}

			// Restoring both flags leaves the earlier search's frozen and docDiscFlag in place;
			// rateScaleName and ratingLevel were not changed on this path.
			this.frozen = prevFrozen;
			this.docDiscFlag = prevDocDiscFlag;
			return false;
		}

		/// <summary>
		/// Matches on the location id alone; the same specialOnly filter and restore rules as the
		/// country search apply.
		/// </summary>
		private bool searchLocIndex(int serviceType, String locId, String destZip, bool dropOff, bool holdAtLocation, bool specialOnly){
			String ratescale = null;
			bool prevFrozen = this.frozen;
			bool prevDocDiscFlag = this.docDiscFlag;
			LocationId_dtlCollection details = locIndexTable.getDetailRecords();
			LocationId_dtl dtl = null;

			java.util.Iterator it = details.iterator();
			while(it.hasNext()){
				dtl = (LocationId_dtl)it.next();
				if(com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(locId, dtl.getLocId())){

					// set docDiscFlag if it's on
					this.docDiscFlag = (dtl.getDocDiscFalg()=='Y'?true:false);

					switch(serviceType){
						case 1:
							ratescale = dtl.getIpRatescale();
							break;
						case 2:
							ratescale = dtl.getCpkRatescale();
							break;
						case 6:
							ratescale = dtl.getOlRatescale();
							break;
						case 5:
							ratescale = dtl.getIesRatescale();
							break;
						case 7:
							ratescale = dtl.getIpfsRatescale();
							if(com.ms.vjsharp.lang.StringImpl.equals(ratescale, null) || com.ms.vjsharp.lang.StringImpl.equals(ratescale, "")){
								this.frozen = false;
								if(dropOff && holdAtLocation != false) ratescale = dtl.getIpfAtaRatescale();
								else if (!dropOff && holdAtLocation != false) ratescale = dtl.getIpfDtaRatescale();
								else if (dropOff && !holdAtLocation) ratescale = dtl.getIpfAtdRatescale();
								else if (!dropOff && !holdAtLocation) ratescale = dtl.getIpfDtdRatescale();
							}else this.frozen = true;
							break;
						case 66:
							ratescale = dtl.getFilRatescale();
							break;
						case 62:
							ratescale = dtl.getFipRatescale();
							break;
						case 61:
							ratescale = dtl.getFiRatescale();
							break;
						case 15:
							ratescale = dtl.get_10kgBox();
							break;
						case 25:
							ratescale = dtl.get_25kgBox();
							break;
						case 41:
							ratescale = dtl.getIeRatescale();
							break;
						case 86:
							if(dropOff && holdAtLocation != false){
								ratescale = dtl.getIefAtaRatescale();
							}else if(!dropOff && holdAtLocation != false){ 
								ratescale = dtl.getIefDtaRatescale();
							}else if(dropOff && !holdAtLocation){
								ratescale = dtl.getIefAtdRatescale();
							}else if(!dropOff && !holdAtLocation){
								ratescale = dtl.getIefDtdRatescale();
							}
							break;
						default:
							ratescale = null;
							break;
					}
					// The first record with a matching id ends the scan, whether or not it yielded
					// a scale.
					break;
				}
			}

			if(ratescale != null && com.ms.vjsharp.lang.StringImpl.length(ratescale) > 0)
				if(!specialOnly || (specialOnly && com.ms.vjsharp.lang.StringImpl.charAt(ratescale, 1) == 'S')){
					this.rateScaleName = ratescale;
					// 'L' marks a result taken from the location-id index.
					this.ratingLevel = 'L';
					this.cpkWeightLimit = locIndexTable.getCpkWeightLimit();
					this.cpkWeightType = locIndexTable.getCpkWeightTypeLbKg();
					return true;
				}
			this.frozen = prevFrozen;
			this.docDiscFlag = prevDocDiscFlag;
			return false; 
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public InternationalRateScale(Util util, Logger logger) 
		{	     
			this.util = util;
			this.logger = logger;
			this.serviceType = 0;
			this.cpkWeightLimit = 0L;
			this.cpkWeightType = '\0';
			this.rateScaleName = null;
			this.rateScaleFullName = null;
			this.ratingLevel = '\0';
			this.frozen = true;
			this.rateTable = null;
			this.currencyMismatch = false;

			this.pcIndexTable = null;
			this.ctryIndexTable = null;
			this.locIndexTable = null;

			this.holdAtLocation = false;
			this.dropOff = false;
			this.isList = false;
			this.docDiscFlag = false;

			this._pst_detail = null;
			this._cntry_detail = null;
			this.weightBreak = null;
			this.weightBreakIndex = -1;
			// The account number decides list mode before loadTables, which depends on it for the
			// meter location.
			this.isList = com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(util.getAccountNumber(), "999999999");
			loadTables();
		}


		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public InternationalRateScale(DataAccessHelper dah, String accountNumber, String meterNumber, Logger logger) 
		{	

			// This form builds its own Util from the helper, account and meter number; otherwise
			// it initialises state exactly like the first constructor.
			this.util = new Util(dah, accountNumber, meterNumber, logger);
			this.logger = logger;
			this.serviceType = 0;
			this.cpkWeightLimit = 0L;
			this.cpkWeightType = '\0';
			this.rateScaleName = null;
			this.rateScaleFullName = null;
			this.ratingLevel = '\0';
			this.frozen = true;
			this.rateTable = null;
			this.currencyMismatch = false;

			this.pcIndexTable = null;
			this.ctryIndexTable = null;
			this.locIndexTable = null;

			this.holdAtLocation = false;
			this.dropOff = false;
			this.isList = false;
			this.docDiscFlag = false;

			this._pst_detail = null;
			this._cntry_detail = null;
			this.weightBreak = null;
			this.weightBreakIndex = -1;
			this.isList = com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(this.util.getAccountNumber(), "999999999");
			loadTables();
		}

		/// <summary>
		/// The three index tables are opened once per instance and reused by every later lookup;
		/// 502 is the same code used for a missing rate scale.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void loadTables(){
			// Get index tables
			String meterLoc = util.getMeterNumber();
			if (isList) meterLoc = (new java.lang.StringBuffer(meterLoc)).append("_list").ToString();
			pcIndexTable = (PostalCode)util.openTable("PCINDEX", java.lang.Class.FromType(typeof(PostalCodeDataComponent)), true, 502, meterLoc);
			ctryIndexTable = (CountryIndex)util.openTable("INDEXTBL", java.lang.Class.FromType(typeof(CountryIndexDataComponent)), true, 502, meterLoc);
			locIndexTable = (LocationId)util.openTable("LOCINDEX", java.lang.Class.FromType(typeof(LocationIdDataComponent)), true, 502, meterLoc);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual bool findRateScale(int serviceType, String destCountry, String destZip, String locId, bool dropOff, bool holdAtLocation){
			// Every lookup clears the previous result first, so fields from an earlier shipment
			// never carry over into a failed or partial search.
			this.serviceType = serviceType;
			this.dropOff = dropOff;
			this.holdAtLocation = holdAtLocation;

			this.cpkWeightLimit = 0L;
			this.cpkWeightType = '\0';
			this.rateScaleName = null;
			this.rateScaleFullName = null;
			this.ratingLevel = '\0';
			this.frozen = false;
			this.rateTable = null;
			this.currencyMismatch = false;

			// Fallback order is postal, location, then country; failing all three throws 502
			// naming the service, country and meter.
			if (!searchPcIndex(serviceType,destCountry,destZip, dropOff, holdAtLocation)){
				if (!searchLocIndex(serviceType,locId,destZip, dropOff, holdAtLocation, false)){
					if (!searchCtryIndex(serviceType,destCountry, dropOff, holdAtLocation, false))
						throw new RatingException(502, (new java.lang.StringBuffer("Missing Rating Table")).append(" Rate Scale for internal svc:").append(serviceType).append(" is blank for Cntry:").append(destCountry).append(" for meterNbr:").append(util.getMeterNumber()).ToString());
					return true;
				}
				// A location scale without 'S' may be replaced by a special country scale, which
				// also switches ratingLevel to 'C'; otherwise the location result stands.
				if (com.ms.vjsharp.lang.StringImpl.charAt(rateScaleName, 1)!='S'){
					searchCtryIndex(serviceType,destCountry, dropOff, holdAtLocation, true);
					return true;
				}
				else return true;
			}
			else {
				// A postal scale without 'S' is replaced by a special location scale if one
				// exists, else by a special country scale, else kept.
				if (com.ms.vjsharp.lang.StringImpl.charAt(rateScaleName, 1)!='S')
					if (!searchLocIndex(serviceType,locId,destZip, dropOff, holdAtLocation, true))
						searchCtryIndex(serviceType,destCountry, dropOff, holdAtLocation, true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Appends the drop-off/hold suffix: AA for both, DA hold only, AD drop-off only, DD
		/// neither.
		/// </summary>
		private void appendFlavors(){
			if (dropOff && holdAtLocation) rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("AA").ToString();
			else if (!dropOff && holdAtLocation) rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("DA").ToString();
			else if (dropOff && !holdAtLocation) rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("AD").ToString();
			else if (!dropOff && !holdAtLocation) rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("DD").ToString();
		}

		/// <summary>
		/// Only types 2 and 62 are checked. LBS with unit 'L' multiplies by 10, so 50 becomes 500.
		/// LBS with any other unit also applies LBTOKG_FACTOR and rounds. Non-LBS weight with 'K'
		/// is unchanged. Non-LBS with any other unit applies KGTOLB_FACTOR and drops the last
		/// digit, so 271 becomes 270. The converted value changes only the local copy.
		/// </summary>
		private bool cpkWeightCheck(long billingWeight, String billingWeightUom){
			if((serviceType == 2 || serviceType == 62)){
				// convert to cpkWeightType
				if(com.ms.vjsharp.lang.StringImpl.equals(billingWeightUom, "LBS"))
					if(cpkWeightType == 'L') billingWeight = billingWeight * 10;
				else billingWeight = com.ms.vjsharp.util.Utilities.doubleToLong(((double)(billingWeight * 10) * RateDefs.LBTOKG_FACTOR) + 0.5);
				else if(cpkWeightType != 'K') billingWeight = (com.ms.vjsharp.util.Utilities.doubleToLong((double)(billingWeight) * RateDefs.KGTOLB_FACTOR) / 10) * 10;

				if(billingWeight > cpkWeightLimit){
					// Over the limit, the service is downgraded (2 to 1, 62 to 61) in the field,
					// and true tells the caller to repeat the lookup with the new type.
					if(serviceType == 2) serviceType = 1;
					else if(serviceType == 62) serviceType = 61;
					return true;
				}
			}
			return false;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private void loadRateScale(String shipDate){
			// With name "X": types 1, 2 and 6 give "X0101", "X0202" and "X0606". Type 7 gives
			// "X7070" when frozen, or "X70" plus a flavor such as "X70DD". Type 5 gives "X3737",
			// and type 86 gives "X86" plus a flavor. Other types repeat the number, so 61 gives
			// "X6161".
			rateScaleFullName = rateScaleName;

			switch(serviceType){
				case 1:case 2:case 6:
					rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("0").append(serviceType).append("0").append(serviceType).ToString();
					break;
				case 7:
					rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("70").ToString();	// special rating for IP Freight 
					if (this.frozen)
						rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("70").ToString();	// special rating for IP Freight 
				else appendFlavors();
					break;
				case 5:
					rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("3737").ToString();
					break;
				case 86:
					rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append("86").ToString();	// special rating for IEF
					appendFlavors();
					break;
				default:
					rateScaleFullName = (new java.lang.StringBuffer(rateScaleFullName)).append(serviceType).append(serviceType).ToString();
					break;
			}

			// Get initial rate scale
			String meterLoc = util.getMeterNumber();
			if (isList) meterLoc = (new java.lang.StringBuffer(meterLoc)).append("_list").ToString();
			this.rateTable = (IntlRateTable)util.openTable(rateScaleFullName, java.lang.Class.FromType(typeof(IntlRateTableDataComponent)), true, 202, meterLoc);

			logger.debug((new java.lang.StringBuffer(" loading International Table ")).append(rateScaleFullName).append(" for meterNbr:").append(meterLoc).ToString());
			String sDateC = rateTable.getStartDate();
			String eDateC = rateTable.getEndDate();

			// Dates are compared as strings, so ship date and table dates must share one
			// fixed-width, order-preserving format; a ship date equal to either bound is accepted.
			if(com.ms.vjsharp.lang.StringImpl.compareTo(sDateC, shipDate) > 0) throw new RatingException(504, new java.lang.StringBuffer("Early rate in rate table").append(" Ship Date is less earlier for meterNbr:").append(util.meterNumber).ToString()); //earlier rate in rate table. SHIP DATE is less earlier.
			if(com.ms.vjsharp.lang.StringImpl.compareTo(eDateC, shipDate) < 0) throw new RatingException(503, new java.lang.StringBuffer("Rate Expired Date in Rate Table").append(" Ship Date is older for meterNbr:").append(util.meterNumber).ToString()); //rate expired date in rate table. SHIP DATE is older.

			// Account Verification is different for List and Meter Rate Tables
			if (!isList && !com.ms.vjsharp.lang.StringImpl.equals(util.accountNumber, rateTable.getAccountNumber()))
				throw new RatingException(201, "Account Number is missing or invalid.");
		}

		/*
		 * Searches for the correct Rate Scale and loads it
		 @param destCountry DOCUMENTME
		 * @roseuid 36FC63A60178
		 */
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void loadRateScale(int serviceType, String destCountry, String destZip, String locId, bool dropOff, bool holdAtLocation, String shipDate){
			if (!findRateScale(serviceType,destCountry,destZip, locId, dropOff, holdAtLocation))
				throw new RatingException(502, "Missing Rating Table");
			loadRateScale(shipDate);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual bool loadRateScale(int serviceType, String destCountry, String destZip, String locId, bool dropOff, bool holdAtLocation, String shipDate, long billingWeight, String billingWeightUom){
			bool recheckFlag = false;
			if (!findRateScale(serviceType,destCountry,destZip, locId, dropOff, holdAtLocation))
				throw new RatingException(502, "Missing Rating Table");

			// Check if billingWeight is greater than cpkWeightLimit.
			if(cpkWeightCheck(billingWeight, billingWeightUom)){
				// The repeated lookup resets the result fields and searches the indexes again for
				// the downgraded type.
				if (!findRateScale(this.serviceType,destCountry,destZip, locId, dropOff, holdAtLocation))
					throw new RatingException(502, "Missing Rating Table");
				else recheckFlag = true;
			}

			loadRateScale(shipDate);

			// should be recheckFlag
			return recheckFlag;
		}

		/*
		 * Searches for the weight break that matches the weight
		 */
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual bool findRateBreak(long weight){
			IntlRateTable_weightBreakCollection wbs = rateTable.getWeightBreaks();
			weightBreak = null;

			for(int j = 0; j < wbs.size(); j++){
				weightBreak = wbs.get(j);
				weightBreakIndex = j;
				long wgtBreak = weightBreak.getWgtBreak();
				if(weight == wgtBreak) return (j < (wbs.size() - 1));
				else if(weight > wgtBreak && j < (wbs.size() - 1)){
					IntlRateTable_weightBreak nextWeightBreak = wbs.get(j + 1);
					long wgtBreakNext = nextWeightBreak.getWgtBreak();
					if(weight < wgtBreakNext || wgtBreakNext == 0) return true;
				}
			}
			return false;
		}


		/*
		 * @return 
		 * @throws java.lang.CloneNotSupportedException
		 * @roseuid 370C934F026F
		 */
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
            // The copy is the shallow one from base.MemberwiseClone, sharing the loaded tables and
            // detail records with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
            return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
