/*
 * Works out the zone, discount zone, display zone and rate table for one domestic express rate
 * request. The four-argument constructor opens the station, mileage and rate-scale matrix tables.
 * getZone then picks the matrix row for internalSvcType, chooses a zone by that row's product flag
 * through the private helpers, and stores the result in zr. getRateScale reads zr and the matched
 * row to open the rate table into drt, so it must run after getZone. The private helpers all read
 * _rs_dtl, which getZone sets before calling them.
 */
using System;
using com.priravik.rate.express.DataAccess;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.rewrite;
using com.priravik.rate.logging;
using com.priravik.rate.util;
using java.lang;

namespace com.priravik.rate.express
{
	using System;
	using java.lang;
	using com.priravik.rate.express.DataAccess;
	using com.priravik.rate.express.Entities;
	using com.priravik.rate.express.rewrite;
	using com.priravik.rate.logging;
	using com.priravik.rate.util;

	public class DomesticRateWork
	{
		public RateRequest request = null;
		public bool skipMinCheckDuringFivePoundRating = false;
		public Rsmatrix rs = null;
		public DomesticRateTable drt = null;
		/// <summary>
		/// Must be set before getZone, which compares it with each matrix row's service code;
		/// getRateScale also uses it to build the table name.
		/// </summary>
		public int internalSvcType;
		public bool overRidePrimaryRateScale = false;
		public bool isItPRShipment = false;
		public char transType;
		public char dvcRateType;
		public Zone_RatingScheme_RateScale zr = null;
		public string meterNumber = null;
		public string accntNumber = null;
		public Weight ratedWeight = null;
		public bool isItHAL = false;
		public int dimDivisor = 0;
		public BilledWeightAndType bwt = new BilledWeightAndType();
		public long edMinimumCharge = 0;
		public ExpressEngine expressEngine = null;
		private Util util = null;
		/// <summary>
		/// Matrix row chosen by getZone; findOffsetForOthers, findHPAZone, HPAMileage, isHPAMetro,
		/// findZoneInMileage and getRateScale all read it.
		/// </summary>
		private Rsmatrix_dtl _rs_dtl = null;
		private Rsmatrix_Other _rsOther = null;
		private Rsmatrix _rs = null;
		private Station _stn = null;
		private Mileage _mile = null;
		private static Logger logger = Logger.getLogger(typeof(DomesticRateWork).FullName);
		private bool isListRate = false;

		/// <summary>
		/// Sets only the request fields; util, _rs, _stn and _mile stay null, and getZone and
		/// getRateScale use them, so rating needs the four-argument constructor.
		/// </summary>
		public DomesticRateWork(RateRequest request)
		{
			this.request = request;
			// Keeps the decimal text of the parsed meter number rather than the raw string.
			meterNumber = "" + Text.parseInt(request.getMeterNumber());
			accntNumber = request.getShipperAccountNumber();
		}

		public DomesticRateWork(RateRequest request, Util util, bool isListRate, ExpressEngine expressEngine)
		{
			this.request = request;
			meterNumber = "" + Text.parseInt(request.getMeterNumber());
			accntNumber = request.getShipperAccountNumber();
			this.util = util;
			this.isListRate = isListRate;
			this.expressEngine = expressEngine;
			string meter = meterNumber;
			_stn = (Station) util.openTable("STATION.tbl", Class.FromType(typeof(StationDataComponent)), true, 1031);
			_mile = (Mileage) util.openTable("MILEAGE.tbl", Class.FromType(typeof(MileageDataComponent)), true, 1032);
			// List rates read the matrix stored under meter 9999999, while meterNumber keeps the
			// real value and still appears in error messages.
			if (isListRate)
			{
				meter = "9999999";
			}
			_rs = (Rsmatrix) util.openTable("RSMATRIX.tbl", Class.FromType(typeof(RsmatrixDataComponent)), true, 1030, meter);
		}

		/// <summary>
		/// Takes the first matrix row whose service code equals internalSvcType, throwing code 502
		/// when the matrix has no details and 200 when no row matches. Product flag 'R' gets its
		/// zone from findZoneForRepo; any other flag gets an entry index from findOffsetForOthers
		/// and reads the zone from that entry.
		/// </summary>
		public virtual void getZone(string originState, string destState, string originZip, string destZip, bool isItListRate)
		{
			string ERR = null;
			Rsmatrix_dtlCollection rs_dtlC = _rs.getDetailRecords();
			if (rs_dtlC == null)
			{
				ERR = "Unable to load details of Rsmatrix Object for meterNbr:" + meterNumber;
				logger.error(ERR, 1046);
				throw new RatingException(502, "Missing Rating Table" + ERR);
			}
			// Cleared first so a row matched by an earlier call cannot survive a failed search.
			_rs_dtl = null;
			java.util.Iterator i = rs_dtlC.iterator();
			while (i.hasNext())
			{
				Rsmatrix_dtl r = (Rsmatrix_dtl) i.next();
				if (r.getServiceCode() == internalSvcType)
				{
					_rs_dtl = r;
					break;
				}
			}
			if (_rs_dtl == null)
			{
				ERR = "Unable to find the row for internal service:" + internalSvcType + " in rsmatrix for meterNbr:" + meterNumber;
				logger.warn(ERR, 1033);
				throw new RatingException(200, "Invalid service." + ERR);
			}
			Zone_RatingScheme_RateScale x = new Zone_RatingScheme_RateScale();
			x.ratingScheme = _rs_dtl.getProductFlag();
			if (_rs_dtl.getProductFlag() == 'R')
			{
				x.zone = findZoneForRepo(originZip, destZip, originState, destState, meterNumber);
			} else
			{
				short offset = findOffsetForOthers(originZip, destZip, originState, destState, meterNumber);
				// Every non-'R' row is cast to Rsmatrix_Other, whose entries the offset indexes.
				Rsmatrix_Other rs_dtlOther = (Rsmatrix_Other) _rs_dtl;
				Rsmatrix_Other_EntryCollection rs_other_dtlC = rs_dtlOther.getRatescale_details();
				x.rsOtherEntry = rs_other_dtlC.get(offset);
				// 'N' rows always rate at zone 0; other flags take the numeric value of the
				// entry's zone character.
				if (_rs_dtl.getProductFlag() == 'N')
				{
					x.zone = 0;
				} else
				{
					x.zone = Character.getNumericValue(rs_other_dtlC.get(offset).getZone());
				}
				// Only 'Y' rows get a default zone and scale, read from the entry at index
				// getScaleCount().
				if (_rs_dtl.getProductFlag() == 'Y')
				{
					int maxScale = rs_dtlOther.getScaleCount();
					x.defaultZone = (short) Character.getNumericValue(rs_other_dtlC.get(maxScale).getZone());
					x.defaultZoneRateScale = rs_other_dtlC.get(maxScale).getRatescale();
				} else
				{
					x.defaultZone = 0;
				}
			}
			// Runs after the zone is set because the 'R' and 'P' discount rules derive from it.
			x.discountZone = getDiscountZone(originState, destState, originZip, destZip, x.ratingScheme, x.zone, isItPRShipment);
			string hexZone = "";
			// Zones 0 to 17 display as the first hex digit: zone 12 gives "c", while zone 17 gives
			// "11" and so displays '1'. Larger zones display a blank.
			if (x.zone > 17)
			{
				hexZone = " ";
			} else
			{
				hexZone = Integer.toHexString(x.zone);
			}
			x.displayZone = Text.getFirstChar(hexZone);
			zr = x;
		}

		/// <summary>
		/// Loads into drt the rate table of the rate scale that getZone found: for scheme 'R' the
		/// scale at zone - 1, otherwise the scale of the matched entry. The table is named service
		/// plus scale (services 3 and 4 use the tables of service 01) and is read from the same
		/// meter as RSMATRIX. The primary scale is the one in use until the rater picks HWT.
		/// </summary>
		public virtual void getRateScale()
		{
			string ratescale;
			if (zr.ratingScheme == 'R')
			{
				// Zones here start at 1, so zone 3 reads the scale at index 2.
				ratescale = ((Rsmatrix_Repo) _rs_dtl).getRatescales()[zr.zone - 1];
			} else
			{
				ratescale = zr.rsOtherEntry.getRatescale();
			}
			int svc = (internalSvcType == 3 || internalSvcType == 4) ? 1 : internalSvcType;
			// Pads single-digit services: internal service 4 with scale "B" opens "01B", and
			// service 12 with scale "B" opens "12B".
			string tableName = ((svc < 10) ? "0" : "") + svc + ratescale;
			drt = (DomesticRateTable) util.openTable(tableName, Class.FromType(typeof(DomesticRateTableDataComponent)), true, 502, isListRate ? "9999999" : meterNumber);
			zr.rateScaleType = "PRIMARY";
		}

		/// <summary>
		/// Branches are tested in order and the first match wins; the destination zip's metro
		/// status picks between each pair of zones, except outbound AK and HI, which test the
		/// origin zip. Other shipments use the ground engine when the rate type contains "01" or
		/// the account is 999999999, and the mileage table otherwise.
		/// </summary>
		private int findZoneForRepo(string originZip, string destZip, string originState, string destState, string meterNumber)
		{
			int zone = 0;
			bool isHPAMetro = this.isHPAMetro(destZip);
			bool isHPAMetroOrigin = this.isHPAMetro(originZip);
			if (ZoneConvertorUtil.southbound_PR(originState, destState))
			{
				if (!isHPAMetro)
				{
					zone = 18;
				} else
				{
					zone = 17;
				}
			} else if (ZoneConvertorUtil.northbound_PR(originState, destState) || ZoneConvertorUtil.intra_PR(originState, destState))
			{
				if (!isHPAMetro)
				{
					zone = 20;
				} else
				{
					zone = 19;
				}
			} else if (ZoneConvertorUtil.intra_AK(originState, destState))
			{
				if (!isHPAMetro)
				{
					zone = 15;
				} else
				{
					zone = 13;
				}
			} else if (ZoneConvertorUtil.intra_HI(originState, destState))
			{
				if (!isHPAMetro)
				{
					zone = 12;
				} else
				{
					zone = 10;
				}
			} else if (ZoneConvertorUtil.inbound_AK(originState, destState))
			{
				if (!isHPAMetro)
				{
					zone = 11;
				} else
				{
					zone = 9;
				}
			} else if (ZoneConvertorUtil.inbound_HI(originState, destState))
			{
				if (!isHPAMetro)
				{
					zone = 12;
				} else
				{
					zone = 10;
				}
			} else if (ZoneConvertorUtil.outbound_AK(originState, destState))
			{
				if (!isHPAMetroOrigin)
				{
					zone = 15;
				} else
				{
					zone = 13;
				}
			} else if (ZoneConvertorUtil.outbound_HI(originState, destState))
			{
				if (!isHPAMetroOrigin)
				{
					zone = 16;
				} else
				{
					zone = 14;
				}
			} else if (this.request.getRateType().IndexOf("01", StringComparison.Ordinal) > -1)
			{
				zone = getZoneForListRate(originZip, destZip);
			} else if (string.Compare(accntNumber, "999999999", StringComparison.Ordinal) == 0)
			{
					zone = getZoneForListRate(originZip, destZip);
			} else
			{
					zone = findZoneInMileage(destZip, 'R', meterNumber);
			}
			return zone;
		}

		/// <summary>
		/// A PR origin or destination is checked before an AK or HI destination; AK, HI and PR map
		/// to switches '1', '2' and '0', and other shipments switch on the row's product flag.
		/// Flags other than 'Y' and 'P' take the first entry's mileage as the offset.
		/// </summary>
		private short findOffsetForOthers(string originZip, string destZip, string originState, string destState, string meterNumber)
		{
			char stateSwitch;
			if (string.Compare(originState, "PR", StringComparison.Ordinal) == 0 || string.Compare(destState, "PR", StringComparison.Ordinal) == 0)
			{
					stateSwitch = '0';
			} else if (string.Compare(destState, "AK", StringComparison.Ordinal) == 0)
			{
					stateSwitch = '1';
			} else if (string.Compare(destState, "HI", StringComparison.Ordinal) == 0)
			{
					stateSwitch = '2';
			} else
			{
					stateSwitch = _rs_dtl.getProductFlag();
			}
			short offset = 0;
			switch (stateSwitch)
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
					offset = (short) findZoneInMileage(destZip, 'Y', meterNumber);
					break;
				case 'P':
					offset = (short) findZoneInMileage(destZip, 'P', meterNumber);
					break;
				default:
					_rsOther = (Rsmatrix_Other) _rs_dtl;
					offset = (short) _rsOther.getRatescale_details().get(0).getMileage();
					break;
			}
			return offset;
		}

		/// <summary>
		/// Turns the mileage from HPAMileage into the index of the first entry with that mileage; a
		/// mileage matching the third entry gives 2, and no match gives 0.
		/// </summary>
		private short findHPAZone(char stateSwitch, string destZip)
		{
			short zone = 0;
			bool found = false;
			zone = HPAMileage(stateSwitch, destZip);
			Rsmatrix_Other other = (Rsmatrix_Other) _rs_dtl;
			Rsmatrix_Other_EntryCollection otherEntryCollection = other.getRatescale_details();
			short i = 0;
			java.util.Iterator otherEntryIterator = otherEntryCollection.iterator();
			while (otherEntryIterator.hasNext())
			{
				Rsmatrix_Other_Entry otherEntry = (Rsmatrix_Other_Entry) otherEntryIterator.next();
				if (otherEntry.getMileage() == zone)
				{
					found = true;
					zone = i;
					break;
				}
				i++;
			}
			if (!found)
			{
				zone = 0;
			}
			return zone;
		}

		/// <summary>
		/// Only 'Y' and 'P' rows look up the station whose metro zip equals the parsed zip.
		/// Otherwise, or when no station matches, the state switch picks a fixed negative mileage:
		/// -5, -3 or -7 for '1', '2' and '0'.
		/// </summary>
		private short HPAMileage(char state, string zip)
		{
			char productFlag;
			short mileage = 0;
			bool found = false;
			productFlag = _rs_dtl.getProductFlag();
			if (productFlag == 'Y' || productFlag == 'P')
			{
				Station_dtlCollection sc = _stn.getDetailRecords();
				java.util.Iterator i = sc.iterator();
				while (i.hasNext())
				{
					Station_dtl dtl = (Station_dtl) i.next();
					if (dtl.getMetroZipcode() == Text.parseInt(zip))
					{
						mileage = Text.parseShort(dtl.getMileage());
						found = true;
						break;
					}
				}
			}
			if ((productFlag != 'Y' && productFlag != 'P') || !found)
			{
				switch (state)
				{
					case '1':
						mileage = -5;
						break;
					case '2':
						mileage = -3;
						break;
					case '0':
						mileage = -7;
						break;
				}
			}
			return mileage;
		}

		/// <summary>
		/// Chooses the discount zone by rating scheme; schemes other than 'R', 'N', 'Y' and 'P'
		/// return 0. The AK/HI test also counts PR shipments through isItPRShipment.
		/// </summary>
		private int getDiscountZone(string originState, string destState, string originZip, string destZip, char ratingScheme, int zone, bool isItPRShipment)
		{
			int discountZone = 0;
			bool isAlaskaOrHawaii = isItPRShipment || string.Compare(destState, "AK", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(destState, "HI", StringComparison.OrdinalIgnoreCase) == 0;

			switch (ratingScheme)
			{
				case 'R':
					if (ZoneConvertorUtil.southbound_PR(originState, destState))
					{
						if (!this.isHPAMetro(destZip))
						{
							discountZone = 18;
						} else
						{
							discountZone = 17;
						}
					} else if (ZoneConvertorUtil.northbound_PR(originState, destState) || ZoneConvertorUtil.intra_PR(originState, destState))
					{
						// For northbound and intra-PR shipments the metro test is on the origin
						// zip.
						if (!this.isHPAMetro(originZip))
						{
							discountZone = 20;
						} else
						{
							discountZone = 19;
						}
					} else
					{
						// Other 'R' shipments reuse the rating zone.
						discountZone = zone;
					}
					break;
				case 'N':
					if (isItPRShipment)
					{
						discountZone = 10;
					} else
					{
						discountZone = 1;
					}
					break;
				case 'Y':
					if (isAlaskaOrHawaii)
					{
						if (isItPRShipment)
						{
							discountZone = 10;
						} else
						{
							discountZone = 6;
						}
					} else
					{
						// Mainland 'Y' shipments always get 1, since discountZone starts at 0.
						discountZone++;
					}
					break;
				case 'P':
					if (isAlaskaOrHawaii)
					{
						if (isItPRShipment)
						{
							discountZone = 14;
						} else if (zone == 9)
						{
							discountZone = 10;
						} else
						{
							discountZone = 11;
						}
					} else
					{
						// Mainland 'P' zones above 1 shift up by one, so zone 4 gives 5; zones 0
						// and 1 keep 0.
						if (zone > 1)
						{
							discountZone = zone + 1;
						}
					}
					break;
			}
			return discountZone;
		}

		/// <summary>
		/// True only for 'R' rows with a station record whose metro zip equals the parsed zip;
		/// every other flag returns false without searching.
		/// </summary>
		private bool isHPAMetro(string zipCode)
		{
			int zip = Text.parseInt(zipCode);
			if (_rs_dtl.getProductFlag() == 'R')
			{
				Station_dtlCollection dtlC = _stn.getDetailRecords();
				java.util.Iterator it = dtlC.iterator();
				while (it.hasNext())
				{
					Station_dtl stn_dtl = (Station_dtl) it.next();
					if (stn_dtl.getMetroZipcode() == zip)
					{
						return true;
					}
				}
			}
			return false;
		}

		private int getZoneForListRate(string originZip, string destZip)
		{
			return expressEngine.getDomesticZoneFromGroundEngine(originZip, destZip);
		}

		/// <summary>
		/// Indexes the mileage detail list by the first three digits of the destination zip, so
		/// "99501" reads entry 995, and needs a zip of at least three characters. 'R' returns that
		/// record's zone character parsed as a number. 'P' returns the first matrix entry whose
		/// zone is positive and at least the record's zone; other types match on mileage instead.
		/// </summary>
		private int findZoneInMileage(string destZip, char RatingType, string meterNumber)
		{
			string ERR = null;
			int zip = Text.parseInt(destZip.Substring(0, 3));
			Mileage_dtlCollection mileDetailCol = _mile.getDetailRecords();
			if (zip < 0 || zip > mileDetailCol.size())
			{
				RatingException e1 = new RatingException(502, "Missing Rating Table" + "Unable to find:" + zip + " in MILEAGE Object for meterNbr:" + meterNumber);
				logger.error(e1);
				throw e1;
			}
			Mileage_dtl mileDet = mileDetailCol.get(zip);
			char zone = mileDet.getZone();
			int miles = mileDet.getMileage();
			if (RatingType == 'R')
			{
				StringBuffer zoneS = new StringBuffer();
				zoneS.append(zone);
				return Text.parseInt(zoneS.substring(0, 1));
			}
			Rsmatrix_Other rs_dtlOther = (Rsmatrix_Other) _rs_dtl;
			Rsmatrix_Other_EntryCollection rs_other_dtlC = rs_dtlOther.getRatescale_details();
			if (rs_other_dtlC == null)
			{
				ERR = "Rsmatrix_Other_Entry is null for meterNbr:" + meterNumber;
				RatingException e2 = new RatingException(502, "Missing Rating Table" + ERR);
				logger.error(e2);
				throw e2;
			}
			int i = 0;
			if (RatingType == 'P')
			{
				i = 0;
				while (i < rs_other_dtlC.size())
				{
					Rsmatrix_Other_Entry rs_other_dtl_entry = rs_other_dtlC.get(i);
					// Zones are compared as character codes, so digit zones order as their digits.
					int zoneEntry = rs_other_dtl_entry.getZone();
					if (zoneEntry >= zone && zoneEntry > 0)
					{
						return i;
					}
					i++;
				}
			} else
			{
				i = 0;
				while (i < rs_other_dtlC.size())
				{
					Rsmatrix_Other_Entry rs_other_dtl_entry = rs_other_dtlC.get(i);
					int mileage = rs_other_dtl_entry.getMileage();
					if (mileage >= miles && mileage > 0)
					{
						return i;
					}
					i++;
				}
			}
			// With no matching entry, 'P' returns getScaleCount() + 1 and 'Y' returns
			// getScaleCount(); other types return the entry count left by the loop.
			if ('P' == RatingType)
			{
				i = rs_dtlOther.getScaleCount() + 1;
			}
			else if ('Y' == RatingType)
			{
				i = rs_dtlOther.getScaleCount();
			}
			return i;
		}
	}
}
