/*
 * Reads one customer record from a tilde-delimited table file and turns it into a Customer entity.
 * load settles the file name, opens the file with a BufferedReader, skips a first line that starts
 * with "default", and passes the next line to dllImport. dllImport splits that line on '~' and
 * hands each positional field, at indexes 0 to 75, to its own setter, converting some with Text
 * helpers first. Open and read failures come back as RatingException with code 999 and the I/O
 * message, while a failure on close is ignored.
 */
namespace com.priravik.rate.express.DataAccess {
	using System;
	using java.io;
	using java.util;
	using com.priravik.rate;
	using com.priravik.rate.express.Entities;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	
	//---------------------------------------------------------------
	public partial class CustomerDataAccess
	{
		
		//---------------------------------------------------------------
		private com.priravik.rate.service.DataAccessHelper helper;
		
		/// <summary>
		/// dllImport pads each record to this many fields.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 5790;
		
		
		//---------------------------------------------------------------
		/// <summary> Constructs a new CustomerDataAccess object.</summary>
		/// <param name="helper">The default data access helper
		/// </param>
		//---------------------------------------------------------------
		public CustomerDataAccess(com.priravik.rate.service.DataAccessHelper helper):base()
		{
			// The null assignment is overwritten at once, so the field ends up holding whatever
			// helper was passed, null included.
			this.helper = null;
			this.helper = helper;
		}
		
		
		/// <summary> Loads a customer from a file.</summary>
		/// <param name="filename">the customer data file to open
		/// </param>
		/// <returns> a fully populated customer object
		/// </returns>
		/// <throws>  RatingException is thrown if there were any errors </throws>
		//---------------------------------------------------------------
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual Customer load(System.String filename)
		{
			// Stays null until dllImport returns, and dllImport always builds a new entity, so a
			// normal return from load carries the parsed customer.
			Customer cust = null;
			java.io.BufferedReader input = null;
			try
			{
				//
				// Add .tbl extension if not present
				//
				System.String lcName = StringImpl.toLowerCase(filename);
				// The suffix test runs on a lower-cased copy, so "Cust.TBL" is left as is, while
				// "cust" becomes "cust.tbl" and "cust.dat" becomes "cust.dat.tbl"; the name that
				// is opened keeps its original casing.
				if (!StringImpl.endsWith(lcName, ".tbl") && !StringImpl.endsWith(lcName, ".new") && !StringImpl.endsWith(lcName, ".fut"))
					filename = new java.lang.StringBuffer().append(filename).append(".tbl").ToString();
				
				//
				// Open buffer file
				//
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException e)
			{
				// A missing or unreadable file surfaces here, before any reading, as
				// RatingException code 999 carrying only the I/O message text.
				throw new RatingException(999, e.getMessage());
			}
			
			// Read failures map to the same code 999 as open failures, so callers cannot tell the
			// two apart by code.
			try
			{
				//
				// Read header line
				//
				System.String line = input.readLine();
				
				// A first line beginning with "default" is skipped and the second line is parsed
				// instead; any other first line is itself the record, and every line after the
				// parsed one is ignored.
				if (StringImpl.startsWith(line, "default"))
					line = input.readLine();
				
				cust = dllImport(line);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(999, e.getMessage());
			}
			
			try
			{
				//
				// then close the file
				//
				input.close();
			}
			catch (java.io.IOException e)
			{
				// A failure while closing is swallowed, since the customer has already been built
				// and is still returned.
				;
			}
			
			return cust;
		}
		/// <summary>
		/// The copy returned is the shallow one from base.MemberwiseClone, so the clone shares the
		/// same helper reference as this object.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Text comes from ObjectImpl.jloToString, not from the helper or any other field.
		/// </summary>
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: accountNumber~startDate~endDate~localRevenueBand~nationalRevenueBand~cashOnlyFlag~ediCustomerFlag~meterRatingFlag~billToAccountNumber~minimumBundleWeight~maximumBundleWeight~bestHundredWghtFlag~oversizeMinimumWeight~hundredWeightFlag~hundredPoundWeight~specialFlags~minimumIpfWeight~flags~maximumIntlDiscFlag~cfsLocation~cfsZip~cfsOriginLocation~domMaximumDcv~intlMaximumDcv~flags1~lineHaulChargeFlag~zoneFlag~domesticDimDivisor~intlDimDivisor~_5150LbsMaxWghtFlg~sosMaxWeight~ratingCurrency~intlDimDivisor1~gsaFlag~servicesFlags~domHvywghtDimDivisor~intraCanadaCpeScale~bundleByReferenceOn~bundleByRefSortLng~iesIndicator~desIndicator~puertoRicoDimDivisor~yUnknown~specialFlags1~shipment5lbMinimum~purpleCwtMinimum~lessthanCCFootdomesticDimDivisor~lessthanCCFootpuertoRicoDimDivisor~natbAddrLine1~natbAddrLine2~natbCity~natbState~natbPOEnabled~natbESEnabled~natbSOEnabled~natbF1Enabled~natbF2Enabled~natbF0Enabled~natbXSEnabled~natbF3Enabled~natbGroundEnabled~natbGrndHomeDelEnabled~overSizeMinWeight~nriFlag~gaaFlag~minimumShipmentWeight~averagePackageWeight~multiplierProtectionFlag~IEFMinimum~smartPostEnabled~smartPostCustomerId~pickupCarrierDesignation~domesticBoxMBW~domesticTubeMBW~intlBoxMBW~intlTubeMBW
		public virtual Entities.Customer dllImport(System.String line)
		{
			// Splits on '~' with MAX_NUMBER_OF_FIELDS as the limit; the setters below read indexes
			// 0 through 75, so the array must hold at least 76 entries, and fields are matched
			// purely by position, so an inserted column shifts every later setter.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			// A new entity is built on each call, so repeated imports share no state.
			Entities.Customer entity = new Entities.Customer();
			// Text columns such as account number, dates and revenue bands are stored exactly as
			// split, with no trimming or validation.
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			entity.setLocalRevenueBand(fields[3]);
			entity.setNationalRevenueBand(fields[4]);
			// Columns converted with Text.getFirstChar, Text.parseInt, Text.parseLong and
			// Text.parseBoolean depend on those helpers for empty or malformed text; the raw
			// strings are not checked here.
			entity.setCashOnlyFlag(com.priravik.rate.util.Text.getFirstChar(fields[5]));
			entity.setEdiCustomerFlag(com.priravik.rate.util.Text.getFirstChar(fields[6]));
			entity.setMeterRatingFlag(com.priravik.rate.util.Text.getFirstChar(fields[7]));
			entity.setBillToAccountNumber(fields[8]);
			// Weights and divisors such as fields[9] pass through Text.parseInt, so a value of
			// "150" there becomes a minimumBundleWeight of 150.
			entity.setMinimumBundleWeight(com.priravik.rate.util.Text.parseInt(fields[9]));
			entity.setMaximumBundleWeight(com.priravik.rate.util.Text.parseInt(fields[10]));
			entity.setBestHundredWghtFlag(com.priravik.rate.util.Text.getFirstChar(fields[11]));
			entity.setOversizeMinimumWeight(com.priravik.rate.util.Text.parseInt(fields[12]));
			entity.setHundredWeightFlag(com.priravik.rate.util.Text.getFirstChar(fields[13]));
			entity.setHundredPoundWeight(com.priravik.rate.util.Text.parseInt(fields[14]));
			entity.setSpecialFlags(fields[15]);
			entity.setMinimumIpfWeight(com.priravik.rate.util.Text.parseInt(fields[16]));
			entity.setFlags(fields[17]);
			entity.setMaximumIntlDiscFlag(com.priravik.rate.util.Text.getFirstChar(fields[18]));
			entity.setCfsLocation(fields[19]);
			entity.setCfsZip(fields[20]);
			entity.setCfsOriginLocation(fields[21]);
			entity.setDomMaximumDcv(com.priravik.rate.util.Text.parseInt(fields[22]));
			entity.setIntlMaximumDcv(com.priravik.rate.util.Text.parseInt(fields[23]));
			entity.setFlags1(fields[24]);
			entity.setLineHaulChargeFlag(com.priravik.rate.util.Text.getFirstChar(fields[25]));
			entity.setZoneFlag(com.priravik.rate.util.Text.getFirstChar(fields[26]));
			entity.setDomesticDimDivisor(com.priravik.rate.util.Text.parseInt(fields[27]));
			entity.setIntlDimDivisor(com.priravik.rate.util.Text.parseInt(fields[28]));
			entity.set_5150LbsMaxWghtFlg(com.priravik.rate.util.Text.getFirstChar(fields[29]));
			entity.setSosMaxWeight(com.priravik.rate.util.Text.parseInt(fields[30]));
			entity.setRatingCurrency(fields[31]);
			entity.setIntlDimDivisor1(com.priravik.rate.util.Text.parseInt(fields[32]));
			entity.setGsaFlag(com.priravik.rate.util.Text.getFirstChar(fields[33]));
			entity.setServicesFlags(fields[34]);
			entity.setDomHvywghtDimDivisor(com.priravik.rate.util.Text.parseInt(fields[35]));
			entity.setIntraCanadaCpeScale(com.priravik.rate.util.Text.parseInt(fields[36]));
			entity.setBundleByReferenceOn(com.priravik.rate.util.Text.getFirstChar(fields[37]));
			entity.setBundleByRefSortLng(com.priravik.rate.util.Text.parseInt(fields[38]));
			entity.setIesIndicator(com.priravik.rate.util.Text.getFirstChar(fields[39]));
			entity.setDesIndicator(com.priravik.rate.util.Text.getFirstChar(fields[40]));
			entity.setPuertoRicoDimDivisor(com.priravik.rate.util.Text.parseInt(fields[41]));
			entity.setYUnknown(com.priravik.rate.util.Text.getFirstChar(fields[42]));
			entity.setSpecialFlags1(fields[43]);
			entity.setShipment5lbMinimum(com.priravik.rate.util.Text.parseInt(fields[44]));
			entity.setPurpleCwtMinimum(com.priravik.rate.util.Text.parseInt(fields[45]));
			entity.setLessthanCCFootdomesticDimDivisor(com.priravik.rate.util.Text.parseInt(fields[46]));
			entity.setLessthanCCFootpuertoRicoDimDivisor(com.priravik.rate.util.Text.parseInt(fields[47]));
			entity.setNatbAddrLine1(fields[48]);
			entity.setNatbAddrLine2(fields[49]);
			entity.setNatbCity(fields[50]);
			entity.setNatbState(fields[51]);
			entity.setNatbPOEnabled(com.priravik.rate.util.Text.getFirstChar(fields[52]));
			entity.setNatbESEnabled(com.priravik.rate.util.Text.getFirstChar(fields[53]));
			entity.setNatbSOEnabled(com.priravik.rate.util.Text.getFirstChar(fields[54]));
			entity.setNatbF1Enabled(com.priravik.rate.util.Text.getFirstChar(fields[55]));
			entity.setNatbF2Enabled(com.priravik.rate.util.Text.getFirstChar(fields[56]));
			entity.setNatbF0Enabled(com.priravik.rate.util.Text.getFirstChar(fields[57]));
			entity.setNatbXSEnabled(com.priravik.rate.util.Text.getFirstChar(fields[58]));
			entity.setNatbF3Enabled(com.priravik.rate.util.Text.getFirstChar(fields[59]));
			entity.setNatbGroundEnabled(com.priravik.rate.util.Text.getFirstChar(fields[60]));
			entity.setNatbGrndHomeDelEnabled(com.priravik.rate.util.Text.getFirstChar(fields[61]));
			// Indexes 62, 65 and 66 use Text.parseLong instead of parseInt, so these three setters
			// take the long form of the value.
			entity.setOverSizeMinWeight(com.priravik.rate.util.Text.parseLong(fields[62]));
			entity.setNriFlag(com.priravik.rate.util.Text.getFirstChar(fields[63]));
			entity.setGaaFlag(com.priravik.rate.util.Text.getFirstChar(fields[64]));
			entity.setMinimumShipmentWeight(com.priravik.rate.util.Text.parseLong(fields[65]));
			entity.setAveragePackageWeight(com.priravik.rate.util.Text.parseLong(fields[66]));
			// Index 67 is the only column parsed with Text.parseBoolean.
			entity.setMultiplierProtectionFlag(com.priravik.rate.util.Text.parseBoolean(fields[67]));
			entity.setIEFMinimum(com.priravik.rate.util.Text.parseInt(fields[68]));
			entity.setSmartPostEnabled(com.priravik.rate.util.Text.getFirstChar(fields[69]));
			// The SmartPost customer id at index 70 is kept as text, unlike the numeric columns
			// around it.
			entity.setSmartPostCustomerId(fields[70]);
			entity.setPickupCarrierDesignation(com.priravik.rate.util.Text.getFirstChar(fields[71]));
			entity.setDomesticBoxMBW(com.priravik.rate.util.Text.parseInt(fields[72]));
			entity.setDomesticTubeMBW(com.priravik.rate.util.Text.parseInt(fields[73]));
			entity.setIntlBoxMBW(com.priravik.rate.util.Text.parseInt(fields[74]));
			entity.setIntlTubeMBW(com.priravik.rate.util.Text.parseInt(fields[75]));
			// Entries past index 75 in the split array are never read.
			return entity;
		}
	}
}
