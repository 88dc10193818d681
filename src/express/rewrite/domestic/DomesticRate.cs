/*
 * Rates domestic express shipments by lane, service and zone. The constructor sets flags for
 * Puerto Rico, Alaska and Hawaii lanes from the request's states, opens the station table only for
 * those lanes, takes the ground engine from the cache and sets isNATB from the first package's
 * special services. loadRateScale must run after construction: it opens the mileage and rsmatrix
 * tables, finds the service row and sets productFlag, then calls getZone. getZone sets zone,
 * rsOtherEntry, defaultZone, discZone and displayZone by branching on productFlag. The chosen rate
 * scale then names the rate table that loadRateTable opens and checks against the ship date and
 * account.
 */
using System;
using com.ms.vjsharp.lang;
using java.util;

namespace com.priravik.rate.express.rewrite.domestic
{
	using com.priravik.rate.service.@internal;
	using System;
    using Customer = com.priravik.rate.express.Entities.Customer;
    using DomesticRateTable = com.priravik.rate.express.Entities.DomesticRateTable;
    using Mileage = com.priravik.rate.express.Entities.Mileage;
    using Mileage_dtl = com.priravik.rate.express.Entities.Mileage_dtl;
    using Mileage_dtlCollection = com.priravik.rate.express.Entities.Mileage_dtlCollection;
    using Rsmatrix = com.priravik.rate.express.Entities.Rsmatrix;
    using Rsmatrix_Other = com.priravik.rate.express.Entities.Rsmatrix_Other;
    using Rsmatrix_Other_Entry = com.priravik.rate.express.Entities.Rsmatrix_Other_Entry;
    using Rsmatrix_Other_EntryCollection = com.priravik.rate.express.Entities.Rsmatrix_Other_EntryCollection;
    using Rsmatrix_Repo = com.priravik.rate.express.Entities.Rsmatrix_Repo;
    using Rsmatrix_dtl = com.priravik.rate.express.Entities.Rsmatrix_dtl;
    using Rsmatrix_dtlCollection = com.priravik.rate.express.Entities.Rsmatrix_dtlCollection;
    using ServiceConversionTable = com.priravik.rate.express.Entities.ServiceConversionTable;
    using Station = com.priravik.rate.express.Entities.Station;
    using Station_dtl = com.priravik.rate.express.Entities.Station_dtl;
    using Station_dtlCollection = com.priravik.rate.express.Entities.Station_dtlCollection;
    using DomesticRateTableCollection = com.priravik.rate.express.Entities.DomesticRateTableCollection;
    using MileageDataComponent = com.priravik.rate.express.DataComponents.MileageDataComponent;
    using RsmatrixDataComponent = com.priravik.rate.express.DataComponents.RsmatrixDataComponent;
    using StationDataComponent = com.priravik.rate.express.DataComponents.StationDataComponent;
    using RateEngine = com.priravik.rate.ground.RateEngine;
    using Text = com.priravik.rate.util.Text;
    using RateRequest = com.priravik.rate.service.@internal.RateRequest;

	public partial class DomesticRate:ExpressRate
	{
		/// <summary>
		/// Copy constructor: rsOtherEntry, isNATB, displayZone, fiveLbMinimumApplied and
		/// groundEngine keep the reset values below and are not taken from o.
		/// </summary>
		public DomesticRate(DomesticRate o): base(o)
		{
			this.rsmatrix = null;
			this.rsDetail = null;
			this.rsOtherEntry = null;
			this.mileage = null;
			this.station = null;
			this.isNATB = false;
			this.defaultZone = 0;
			this.zone = 0;
			this.defaultZoneRateScale = null;
			this.rateScaleType = null;
			this.displayZone = '\0';
			this.discZone = 0;
			this.fiveLbMinimumApplied = false;
			this.groundEngine = null;
			this.rateTable = null;
			// The copy gets a new array, and each slot holds a new InternalPackageRate built from
			// o's entry, so replacing a slot in one object does not change the other.
			this.packageRates = new InternalPackageRate[o.packageRates.Length];
			for (int i = 0; i < o.packageRates.Length; i++)
			{
				this.packageRates[i] = new InternalPackageRate((InternalPackageRate) o.packageRates[i]);
			}
			// Tables and the service row are shared by reference with o, not reopened.
			this.rsmatrix = o.rsmatrix;
			this.rsDetail = o.rsDetail;
			this.mileage = o.mileage;
			this.station = o.station;
			this.origState = o.origState;
			this.destState = o.destState;
			this.origZip = o.origZip;
			this.destZip = o.destZip;
			this.southbound_PR = o.southbound_PR;
			this.northbound_PR = o.northbound_PR;
			this.inbound_AK = o.inbound_AK;
			this.outbound_AK = o.outbound_AK;
			this.intra_AK = o.intra_AK;
			this.inbound_HI = o.inbound_HI;
			this.outbound_HI = o.outbound_HI;
			this.intra_HI = o.intra_HI;
			this.intra_PR = o.intra_PR;
			this.PR = o.PR;
			this.defaultZone = o.defaultZone;
			this.zone = o.zone;
			this.defaultZoneRateScale = o.defaultZoneRateScale;
			this.discZone = o.discZone;
			this.rateScaleType = o.rateScaleType;
			this.rateTable = o.rateTable;
		}

		/// <summary>
		/// The transaction type passed to the base class comes from
		/// ServiceConversionTable.getTransType for this request.
		/// </summary>
		public DomesticRate(RateRequest request, Util util, Customer cust): base(request, util, ServiceConversionTable.getTransType(request), cust)
		{
			
			rsmatrix = null;
			rsDetail = null;
			rsOtherEntry = null;
			mileage = null;
			station = null;
			isNATB = false;
			defaultZone = 0;
			zone = 0;
			defaultZoneRateScale = null;
			rateScaleType = null;
			displayZone = '\0';
			discZone = 0;
			fiveLbMinimumApplied = false;
			groundEngine = null;
			rateTable = null;
			origState = request.origin.stateOrProvinceCode;
			origZip = request.origin.postalCode;
			destState = request.destination.stateOrProvinceCode;
			destZip = request.destination.postalCode;
			// Lane flags, e.g. origin "FL" and destination "PR": southbound_PR and PR are true and
			// the other flags false. Only one of southbound_PR, northbound_PR and intra_PR can be
			// true, and PR is set whenever any of them is.
			southbound_PR = (StringImpl.equals(origState, "PR") == false && StringImpl.equals(destState, "PR"));
			northbound_PR = (StringImpl.equals(origState, "PR") && StringImpl.equals(destState, "PR") == false);
			inbound_AK = (StringImpl.equals(origState, "AK") == false && StringImpl.equals(destState, "AK"));
			outbound_AK = (StringImpl.equals(origState, "AK") && StringImpl.equals(destState, "AK") == false);
			intra_AK = (StringImpl.equals(origState, "AK") && StringImpl.equals(destState, "AK"));
			inbound_HI = (StringImpl.equals(origState, "HI") == false && StringImpl.equals(destState, "HI"));
			outbound_HI = (StringImpl.equals(origState, "HI") && StringImpl.equals(destState, "HI") == false);
			intra_HI = (StringImpl.equals(origState, "HI") && StringImpl.equals(destState, "HI"));
			intra_PR = (StringImpl.equals(origState, "PR") && StringImpl.equals(destState, "PR"));
			PR = (StringImpl.equals(origState, "PR") || StringImpl.equals(destState, "PR"));
			// The station table is opened only when PR, AK or HI is at either end; otherwise
			// station stays null and isHPAMetro and HPAMileage return false and 0.
			if ((PR == true) || StringImpl.equals(origState, "HI") || StringImpl.equals(destState, "HI") == true || StringImpl.equals(origState, "AK") == true || StringImpl.equals(destState, "AK") == true)
			{
				station = (Station) util.openTable("station", java.lang.Class.FromType(typeof(StationDataComponent)), true, 1031);
			}
			// The ground engine is used only by getZoneForListRate.
			groundEngine = (RateEngine) util.getDataAccessHelper().getCache().get("GROUNDENGINE");
			// Only the first package is checked, so userPackages must hold at least one element; a
			// "5000" special service sets isNATB.
			System.String[] services = request.userPackages[0].specialServices;
			if (services != null)
			{
				for (int i = 0; i < services.Length; i++)
				{
					if (StringImpl.equals(services[i], "" + 5000))
					{
						isNATB = true;
						break;
					}
				}
			}
		}
		
		/// <summary> Load rate scale
		/// 
		/// </summary>
		/// <exception cref=""> com.priravik.rate.RatingException
		/// </exception>
		
		public virtual void  loadRateScale(Util util)
		{
			mileage = (Mileage) util.openTable("mileage", java.lang.Class.FromType(typeof(MileageDataComponent)), true, 1032);
			// List rates read rsmatrix under the fixed meter "9999999"; all other rates read it
			// under the account's meter.
			rsmatrix = (Rsmatrix) util.openTable("rsmatrix", java.lang.Class.FromType(typeof(RsmatrixDataComponent)), true, 1030, (isList)?"9999999":util.meterNumber);
			rsDetail = rsmatrix.getDetailRecords().findByServiceCode(internalServiceCode);
			if (rsDetail == null)
			{
				throw new RatingException(200, "Invalid service." + " Can't find " + internalServiceCode + " in rsmatrix");
			}
			// productFlag has to be set before getZone, because getZone and its helpers branch on
			// it.
			productFlag = rsDetail.getProductFlag();
			getZone();
			// rateZone is one character: zones up to 9 become a digit, and zones 10–17 become
			// letters ('0' + 10 + 7 is 'A', so 17 becomes 'H'). Zones above 17 become a blank.
			if (zone > 17)
				rateZone = " ";
			else if (zone <= 9)
				rateZone = System.Convert.ToString(System.Convert.ToChar(zone + '0'));
			else
				rateZone = System.Convert.ToString(System.Convert.ToChar(zone + '7'));
			System.String ratescale = null;
			// A repo row holds one rate scale per zone, starting at index 0 for zone 1. Other
			// flags use the entry that getZone stored in rsOtherEntry.
			if (productFlag == 'R')
			{
				Rsmatrix_Repo repo = (Rsmatrix_Repo) rsDetail;
				ratescale = repo.getRatescales()[zone - 1];
			}
			else
				ratescale = rsOtherEntry.getRatescale();
			rateTable = loadRateTable(ratescale, util);
		}
		
		/// <summary> Find the appropriate zone for this shipment
		/// 
		/// </summary>
		/// <exception cref=""> com.priravik.rate.RatingException
		/// </exception>
		public virtual void  getZone()
		{
			// This scan looks up the row again by comparing service codes with ==, so the row that
			// loadRateScale found is replaced by the one found here.
			Rsmatrix_dtlCollection col = rsmatrix.getDetailRecords();
			if (col == null)
			{
				throw new RatingException(502, "Missing Rating Table" + "Unable to load details of Rsmatrix Object");
			}
			rsDetail = null;
			for (java.util.Iterator e = col.iterator(); e.hasNext(); )
			{
				Rsmatrix_dtl dtl = (Rsmatrix_dtl) e.next();
				if (dtl.getServiceCode() == internalServiceCode)
				{
					rsDetail = dtl;
					break;
				}
			}
			if (rsDetail == null)
			{
				throw new RatingException(200, "Invalid service." + "Unable to find the row for internal service:" + internalServiceCode + " in rsmatrix");
			}
			if (productFlag == 'R')
			{
				zone = findZoneForRepo();
			}
			else
			{
				// For flags other than 'R', the offset selects an entry in the row's rate-scale
				// list; that entry gives both the rate scale and the zone.
				short offset = findOffsetForOthers();
				Rsmatrix_Other other = (Rsmatrix_Other) rsDetail;
				Rsmatrix_Other_EntryCollection entries = other.getRatescale_details();
				rsOtherEntry = entries.get(offset);
				if (rsDetail.getProductFlag() == 'N')
					zone = 0;
				else
					zone = java.lang.Character.getNumericValue(entries.get(offset).getZone());
				if (rsDetail.getProductFlag() == 'Y')
				{
					// For 'Y', the default zone and rate scale come from the entry at index
					// getScaleCount().
					short defaultEntryIndex = (short) other.getScaleCount();
					defaultZone = (short) java.lang.Character.getNumericValue(entries.get(defaultEntryIndex).getZone());
					defaultZoneRateScale = entries.get(defaultEntryIndex).getRatescale();
				}
				else
					defaultZone = 0;
			}
			discZone = getDiscountZone(zone);
			System.String displayString = "";
			// displayZone is the first character of the zone in lowercase hex: zone 12 gives "c",
			// and zone 17 gives "11", so '1'.
			if (zone > 17)
				displayString = " ";
			else
				displayString = System.Convert.ToString(zone & 0xFFFFFFFF, 16);
			displayZone = Text.getFirstChar(displayString);
		}
		
		/// <summary>
		/// Zone for a repo ('R') matrix. Puerto Rico, Alaska and Hawaii lanes come first and take
		/// the metro zone when the (destination, or for outbound lanes origin) zip is an HPA metro.
		/// List rates take the ground zone; all other lanes the mileage table.
		/// </summary>
		private int findZoneForRepo()
		{
			int zone = 0;
			// Inbound, intra and PR lanes test the destination zip; the two outbound branches test
			// the origin zip.
			bool isHPAMetro = this.isHPAMetro(destZip);
			bool isHPAMetroOrigin = this.isHPAMetro(origZip);
			// The order of the branches decides overlaps. For an AK→HI shipment, both inbound_HI
			// and outbound_AK are true, but inbound_HI is tested first, so the zone is 12, or 10
			// for a metro.
			if (southbound_PR)
				zone = (!isHPAMetro) ? 18 : 17;
			else if (northbound_PR || intra_PR)
				zone = (!isHPAMetro) ? 20 : 19;
			else if (intra_AK)
				zone = (!isHPAMetro) ? 15 : 13;
			else if (intra_HI)
				zone = (!isHPAMetro) ? 12 : 10;
			else if (inbound_AK)
				zone = (!isHPAMetro) ? 11 : 9;
			else if (inbound_HI)
				zone = (!isHPAMetro) ? 12 : 10;
			else if (outbound_AK)
				zone = (!isHPAMetroOrigin) ? 15 : 13;
			else if (outbound_HI)
				zone = (!isHPAMetroOrigin) ? 16 : 14;
			else if ((request.rateType != null && StringImpl.indexOf(request.rateType, "01") > -1) || isList)
				zone = getZoneForListRate();
			else
				zone = findZoneInMileage();
			return zone;
		}
		
		/// <summary>
		/// List rates are zoned by the ground engine's zip-to-zone table.
		/// </summary>
		private int getZoneForListRate()
		{
			// This builds a separate request type, with both ends given as US locations. The zone
			// string it returns is parsed with Integer.parseInt, so a non-numeric zone throws.
			com.priravik.rate.RateRequest rr = new com.priravik.rate.RateRequest();
			rr.setOrigin(new com.priravik.rate.Location(origZip, "US"));
			rr.setDestination(new com.priravik.rate.Location(destZip, "US"));
			return java.lang.Integer.parseInt(groundEngine.getZone(rr));
		}
		
		/// <summary>
		/// Opens the rate table named by the two-digit service code followed by the rate scale, for
		/// example "05" + "08753". Services 3 and 4 use the tables of service 1, as the importer
		/// lists them. The table is read from the same meter as rsmatrix and must cover the ship
		/// date; except for list rates it must belong to the account.
		/// </summary>
		public virtual DomesticRateTable loadRateTable(System.String ratescale, Util util)
		{
			int svc = internalServiceCode;
			if (svc == 3 || svc == 4)
				svc = 1;
			// Codes below 10 are padded with a zero: service 5 with scale "08753" gives "0508753",
			// and service 12 gives "12" followed by the scale.
			System.String tableName = ((svc < 10) ? "0" : "") + svc + ratescale;
			System.String meterNumber = (isList) ? "9999999" : util.meterNumber;
			DomesticRateTable table = (DomesticRateTable) util.openTable(tableName, java.lang.Class.FromType(typeof(com.priravik.rate.express.DataComponents.DomesticRateTableDataComponent)), true, 202, meterNumber);
			util.logger.debug(" loading Domestic Table " + tableName + " for meterNbr:" + meterNumber);
			// The dates are compared as strings, so the table dates and the ship date must use the
			// same text format that sorts by date. Both ends of the window are inclusive.
			if (StringImpl.compareTo(table.getStartDate(), request.shipDate) > 0)
				throw new RatingException(504, "Early rate in rate table" + " Ship Date is less earlier for meterNbr:" + meterNumber + " for " + tableName);
			if (StringImpl.compareTo(table.getEndDate(), request.shipDate) < 0)
				throw new RatingException(503, "Rate Expired Date in Rate Table" + " Ship Date is older for meterNbr:" + meterNumber + " for " + tableName);
			if (isList == false && !(StringImpl.equals(util.accountNumber, table.getAccountNumber())))
				throw new RatingException(201, "Account Number is missing or invalid.");
			return table;
		}
		
		/// <summary>
		/// Returns the index of the first entry whose mileage equals the value from HPAMileage, or
		/// 0 if no entry matches; the mileage variable is reused to hold that index. Example: with
		/// entry mileages -7, -5, -3 and a value of -5, the result is 1.
		/// </summary>
		private short findHPAZone(char stateSwitch, System.String destZip)
		{
			short mileage = HPAMileage(stateSwitch, destZip);
			Rsmatrix_Other other = (Rsmatrix_Other) rsDetail;
			Rsmatrix_Other_EntryCollection entries = other.getRatescale_details();
			short offset = 0;
			bool foundEntry = false;
			for (java.util.Iterator e = entries.iterator(); e.hasNext(); )
			{
				Rsmatrix_Other_Entry entry = (Rsmatrix_Other_Entry) e.next();
				if (entry.getMileage() == mileage)
				{
					foundEntry = true;
					mileage = offset;
					break;
				}
				++offset;
			}
			if (!foundEntry)
			{
				mileage = 0;
			}
			return mileage;
		}
		

		/// <summary>
		/// For 'Y' and 'P', a matching metro zip in the station table supplies the mileage.
		/// Otherwise, or when no metro matches, states '1', '2' and '0' map to -5, -3 and -7, and
		/// any other state leaves 0.
		/// </summary>
		private short HPAMileage(char state, System.String zip)
		{

			short mileage = 0;
			bool foundMetro = false;
			if (station == null)
			{
				return 0;
			}
			if (productFlag == 'Y' || productFlag == 'P')
			{
				Station_dtlCollection col = station.getDetailRecords();
				for (java.util.Iterator e = col.iterator(); e.hasNext(); )
				{
					Station_dtl dtl = (Station_dtl) e.next();
					if (dtl.getMetroZipcode() == Text.parseInt(zip))
					{
						mileage = Text.parseShort(dtl.getMileage());
						foundMetro = true;
						break;
					}
				}
			}
			if ((productFlag != 'Y' && productFlag != 'P') || !foundMetro)
			{
				switch (state)
				{

					case '1': 
						mileage = - 5;
						break;

					case '2': 
						mileage = - 3;
						break;

					case '0': 
						mileage = - 7;
						break;
				}
			}
			return mileage;
		}
		
		/// <summary> Find the correct zone for this origin and destination zip combination
		/// 
		/// </summary>
		/// <exception cref=""> com.priravik.rate.RatingException
		/// </exception>
		private int findZoneInMileage()
		{
			
			// The first three characters of the destination zip are used as an index into the
			// mileage rows, e.g. "07001" gives index 7. A zip shorter than three characters makes
			// Substring throw.
			int zipCode = Text.parseInt(System.String.Copy(destZip.Substring(0, (3) - (0))));
			Mileage_dtlCollection mileageCol = mileage.getDetailRecords();
			
			if (zipCode < 0 || zipCode > mileageCol.size())
			{
				throw new RatingException(502, "Missing Rating Table" + "Unable to find:" + zipCode + " in MILEAGE Object.");
			}
			Mileage_dtl mileageDatum = mileageCol.get(zipCode);
			char rateSurchargeZone = mileageDatum.getZone();
			int rateSurchargeMileage = mileageDatum.getMileage();
			if (productFlag == 'R')
			{
				System.Text.StringBuilder zoneText = new System.Text.StringBuilder();
				zoneText.Append(rateSurchargeZone);
				// A repo row takes the zone digit straight from the mileage row, e.g. '5' gives 5.
				return Text.parseInt(zoneText.ToString().Substring(0, (1) - (0)));
			}
			else
			{
				Rsmatrix_Other otherMatrix = (Rsmatrix_Other) rsDetail;
				Rsmatrix_Other_EntryCollection col = otherMatrix.getRatescale_details();
	
				if (col == null)
				{
					throw new RatingException(502, "Missing Rating Table" + "Rsmatrix_Other_Entry is null");
				}
				
				int i = 0;
				
				if (productFlag == 'P')
				{
					// 'P' compares character codes: it returns the first entry whose zone
					// character is at or above the mileage row's zone character and is not zero.
					for (i = 0; i < col.size(); i++)
					{
						Rsmatrix_Other_Entry surchargeEntry = col.get(i);
						int testZone = surchargeEntry.getZone();
						if (testZone >= rateSurchargeZone && testZone > 0)
						{
							return i;
						}
					}
				}
				else
				{
					// Other flags return the first entry whose mileage is positive and at least
					// the row's mileage. For entries 150, 300, 600 and a row mileage of 420, the
					// result is index 2.
					for (i = 0; i < col.size(); i++)
					{
						Rsmatrix_Other_Entry surchargeEntry = col.get(i);
						int testMileage = surchargeEntry.getMileage();
						if (testMileage >= rateSurchargeMileage && testMileage > 0)
						{
							return i;
						}
					}
				}
				
				// If nothing matches, 'P' returns getScaleCount() + 1 and 'Y' returns
				// getScaleCount(). Any other flag returns col.size(), the value the loop leaves in
				// i.
				if ('P' == productFlag)
				{
					i = otherMatrix.getScaleCount() + 1;
				}
				else if ('Y' == productFlag)
				{
					i = otherMatrix.getScaleCount();
				}
				return i;
			}
		}

		private short findOffsetForOthers()
		{
			char state;
			
			// PR at either end is tested before the destination states, and only the destination
			// is tested for AK and HI, so a shipment from AK or HI to the mainland falls through
			// to productFlag.
			if ((StringImpl.equals(origState, "PR")) || (StringImpl.equals(destState, "PR")))
			{
				state = '0';
			}
			else if (StringImpl.equals(destState, "AK"))
			{
				state = '1';
			}
			else if (StringImpl.equals(destState, "HI"))
			{
				state = '2';
			}
			else
			{
				state = productFlag;
			}
			short offset = 0;

			switch (state)
			{

				case '1': 
                    offset = findHPAZone('1', destZip);
					break;

				case '2': 
					offset = findHPAZone('2', destZip);
					break;

				case '0': 
					offset = findHPAZone('0', destZip);
					break;

				case 'Y': 
					offset = (short) findZoneInMileage();
					break;

				case 'P': 
					offset = (short) findZoneInMileage();
					break;

				// For flags other than 'Y' and 'P' on a mainland lane, the first entry's mileage
				// is used as the offset.
				default: 
					Rsmatrix_Other rsOther = (Rsmatrix_Other) rsDetail;
					offset = (short) rsOther.getRatescale_details().get(0).getMileage();
					break;
			}
			return offset;
		}
		
		private bool isHPAMetro(System.String zipCode)
		{
			int zip = Text.parseInt(zipCode);
			// Only zips at or below 999, or at or above 96700, are looked up in the station table.
			// Every flag other than 'R' returns false.
			if ((zip > 0999 && zip < 96700) || station == null)
			{
				return false;
			}

			if (productFlag == 'R')
			{
				Station_dtlCollection col = station.getDetailRecords();
				for (java.util.Iterator e = col.iterator(); e.hasNext(); )
				{
					Station_dtl dtl = (Station_dtl) e.next();
					if (dtl.getMetroZipcode() == zip)
					{
						return true;
					}
				}
			}
			return false;
		}

		//In short the technique used is add one to the present zone. But there are 
		//certain exceptions to this technique.
		//load discount zone
		public virtual int getDiscountZone(int zone)
		{
			// The switch has no branch for flags outside R, N, Y and P, so they return 0.
			// isCnt48State is true when PR is at either end or the destination is AK or HI,
			// compared without regard to case.
			int discZone = 0;
			bool isCnt48State = PR || StringImpl.equalsIgnoreCase(destState, "AK") || StringImpl.equalsIgnoreCase(destState, "HI");
			
			switch (productFlag)
			{
				
				case 'R':  
					if (southbound_PR)
					{
						if (!isHPAMetro(destZip))
						{
							discZone = 18;
						}
						else
						{
							discZone = 17;
						}
					}
					else if (northbound_PR || intra_PR)
					{
						if (!isHPAMetro(origZip))
						{
							discZone = 20;
						}
						else
						{
							discZone = 19;
						}
					}
					else
					{
						discZone = zone;
					}
					break;
				
				case 'N':  
					if (PR)
					{
						discZone = 10;
					}
					else
					{
						discZone = 1;
					}
					break;
				
				case 'Y':  
					if (isCnt48State)
					{
						if (PR)
						{
							discZone = 10;
						}
						else
						{
							discZone = 6;
						}
					}
					else
					{
						// Example: a mainland 'Y' shipment in zone 4 gets discount zone 5.
						discZone = zone + 1;
					}
					break;
				
				case 'P':  
					if (isCnt48State)
					{
						if (PR)
						{
							discZone = 14;
						}
						else if (zone == 9)
						{
							discZone = 10;
						}
						else
						{
							discZone = 11;
						}
					}
					else if (zone > 1)
					{
						discZone = zone + 1;
					}
					break;
			}
			return discZone;
		}
		
		public override char getRatescaleUOM()
		{
			// The unit is always 'L', whatever the lane or service.
			return 'L';
		}
		public DomesticRateTable rateTable;
		public Rsmatrix rsmatrix;
		public Rsmatrix_dtl rsDetail;
		/// <summary>
		/// For flags other than 'R', this holds the entry that getZone selected; loadRateScale
		/// reads its rate scale.
		/// </summary>
		private Rsmatrix_Other_Entry rsOtherEntry;
		public Mileage mileage;
		public Station station;
		public System.String origState = null;
		public System.String destState = null;
		public System.String origZip = null;
		public System.String destZip = null;
		public bool southbound_PR = false;
		public bool northbound_PR = false;
		public bool inbound_AK = false;
		public bool outbound_AK = false;
		public bool intra_AK = false;
		public bool inbound_HI = false;
		public bool outbound_HI = false;
		public bool intra_HI = false;
		public bool intra_PR = false;
		public bool PR = false;
		public bool isNATB = false;
		/// <summary>
		/// Set from the table only when the flag is 'Y'; every other flag sets it to 0.
		/// </summary>
		public int defaultZone = 0;
		public int zone = 0;
		public System.String defaultZoneRateScale = null;
		public System.String rateScaleType = null;
		/// <summary>
		/// Holds a single hex character, or a blank, written by getZone.
		/// </summary>
		public char displayZone = (char) 0;
	
		public int discZone = 0;
		public bool fiveLbMinimumApplied = false;
		public RateEngine groundEngine = null;
	}
}
