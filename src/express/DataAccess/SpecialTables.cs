/*
 * Static parsers that fill rate-table entities from arrays of text records whose fields are
 * separated by '~'. Each handle method walks its records in order and decides what each line is
 * from its first field, either a marker such as DISCOUNTS, ZONE, HUB, DISCOUNT, DISCDFLT, BANDS or
 * EXCLUDE, or a numeric code. It passes the line to the matching row parser's dllImport and
 * gathers the results into lists, which are wrapped in the entity's collection types once the loop
 * ends. Several parsers keep a mode between lines, so a marker changes how the following lines are
 * read. The three helpers near the end split the repeating fields inside one row and are called by
 * handleDomRateTableDetails.
 */
using System;
using System.Collections;
using com.priravik.rate.express.Entities;
using com.priravik.rate.util;


namespace com.priravik.rate.express.DataAccess
{
	using Surcharge = com.priravik.rate.express.Entities.Surcharge;

	public partial class SpecialTables
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleDasTable(DasTable t, System.String[] records)
		{
			int[] zipCodes = null;
			int zipcode;
			int index;
			int maxZipCodes = 100000;
			
            // Each parsed zip code is stored at the slot equal to its own value, and slots of
            // codes not listed stay zero, so only codes 0 to 99999 fit. Example: record "30301"
            // sets zipCodes[30301] = 30301.
            zipCodes = new int[maxZipCodes]; 
			for (index = 0; index < records.Length; index++)
			{
				zipcode = Text.parseInt(records[index]);
				zipCodes[zipcode] = zipcode;
			}
			t.setZipCodeList(zipCodes);
		}

		/// <summary>
		/// A detail row starts weight-break mode, a DISCOUNTS line switches to discount weight
		/// breaks, and each ZONE line opens a zone group whose following lines are its weight
		/// breaks. At the end the table gets the account and dates of the last detail row, up to
		/// two detail rows, all discount rows and all zone groups.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleDomRateTableDetails(DomesticRateTable t, System.String[] records)
		{
			System.String[] parts = null;
			java.util.ArrayList wbList = null;
			java.util.ArrayList dcList = new java.util.ArrayList();
			java.util.ArrayList dzList = new java.util.ArrayList();
			DomesticRateTable_zoneDiscountInfo zdInfo = null;
			java.util.ArrayList zwList = null;
			// 'H' matches no case of the switch below, so lines before the first detail row are
			// ignored unless they are ZONE lines.
			char recType = 'H';
			bool isDiscountRecord = false;
			bool isDiscZoneRecord = false;
			bool isDetailRecord = false;
			bool isInZoneDisc = false;
			// Slot 0 becomes the table's details and slot 1 its heavyweight details; the array has
			// room for two detail rows.
			DomesticRateTable_details[] dtlRows = new DomesticRateTable_details[2];
			int index;
			// Index of the detail row now receiving weight breaks; it stays -1 until the first
			// detail row is read.
			int currentIndex = - 1;
			for (index = 0; index < records.Length; index++)
			{
				parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
				isDiscountRecord = (parts.Length > 0 && parts[0].Equals("DISCOUNTS"))?true:false;
				isDiscZoneRecord = (parts.Length > 0 && parts[0].Equals("ZONE"))?true:false;
				// Example: a line starting "AB~CD~" is a detail row; DISCOUNTS and ZONE lines
				// never qualify because their first field is longer than two characters.
				isDetailRecord = (parts.Length > 0 && parts[0].Length == 2 && parts.Length > 1 && parts[1].Length == 2)?true:false;

				if (isDetailRecord)
				{
					// In weight-break mode the breaks gathered so far belong to the previous
					// detail row, so they are attached before wbList is replaced.
					if (recType == 'W')
						dtlRows[currentIndex].setWeightBreak(new DomesticRateTable_weightBreakCollection(wbList));
					wbList = new java.util.ArrayList();
					currentIndex ++;
					dtlRows[currentIndex] = DomesticRateTable_detailsDataAccess.dllImport(records[index]);
					recType = 'W';
				}
				else
				{ 
					if (isDiscZoneRecord)
						recType = 'Z';
					
					switch (recType)
					{						
						case 'W' : 
							if (isDiscountRecord)
								recType = 'D';
							else
							{
								DomesticRateTable_weightBreak wb = DomesticRateTable_weightBreakDataAccess.dllImport(records[index]);
								// Weight breaks whose rating type is not P, S, O, L, F or T are
								// dropped without error.
								switch (wb.getRatingType())
								{
									case 'P':
									case 'S':
									case 'O':
									case 'L':
									case 'F':
									case 'T':
										wbList.add(wb);
										break;
								}
							}
							break;
						case 'D' : 
							if (isDiscZoneRecord)
								recType = 'Z';
							else
							{
								DomesticRateTable_weightBreakDiscount wbd = DomesticRateTable_weightBreakDiscountDataAccess.dllImport(records[index]);
								// The same raw line is parsed twice: dllImport builds the row, and
								// the helper fills its min/max arrays from the repeating field
								// pairs.
								handleDiscountMinMaxWeightBreak(wbd, new System.String[]{records[index]});
								dcList.add(wbd);
							}
							break;
						case 'Z' : 
							// A new zone group starts on a ZONE line, on a line that splits into
							// no fields, or when no group is open yet; any other line in zone mode
							// is a weight break of the open group.
							if ((parts.Length == 0) || isDiscZoneRecord || (zwList == null))
							{
								// Closes the open group: its weight breaks are attached and it is
								// added to dzList before zdInfo and zwList are replaced.
								if (zwList != null)
								{
									zdInfo.setWeightBreaks(new DomesticRateTable_zoneDiscountWeightBreakCollection(zwList));
									dzList.add(zdInfo);
									isInZoneDisc = false;
								}
								// Each zone group gets its own list of weight breaks.
								zwList = new java.util.ArrayList();
								zdInfo = DomesticRateTable_zoneDiscountInfoDataAccess.dllImport(records[index]);

								handleMinCharge(zdInfo, new System.String[]{records[index]});
								isInZoneDisc = true;
							}
							else
							{
								DomesticRateTable_zoneDiscountWeightBreak zwb = DomesticRateTable_zoneDiscountWeightBreakDataAccess.dllImport(records[index]);
								handleDiscountAmtWeight(zwb, Text.split(records[index], '~'));
								zwList.add(zwb);
							}
							break;
					}
				}
			}
			
			// Account number and dates come from the last detail row read, which is the
			// heavyweight row when two are present.
			t.setAccountNumber(dtlRows[currentIndex].getAccountNumber());
			t.setStartDate((dtlRows[currentIndex].getBeginDate()) + "");
			t.setEndDate((dtlRows[currentIndex].getEndDate()) + "");
			
			dtlRows[currentIndex].setWeightBreak(new DomesticRateTable_weightBreakCollection(wbList));
			if(currentIndex > -1)
				t.setDetails(dtlRows[0]);
			// assuming there can be only 1 HeavyWeight Details row in it
			if(currentIndex > 0)
				t.setHvywtDetails(dtlRows[1]);
			t.setDiscounts(new DomesticRateTable_weightBreakDiscountCollection(dcList));
			// isInZoneDisc is true while a zone group is still open; the last group is flushed
			// here because no later ZONE line closes it.
			if (isInZoneDisc)
			{
				zdInfo.setWeightBreaks(new DomesticRateTable_zoneDiscountWeightBreakCollection(zwList));
				dzList.add(zdInfo);
				isInZoneDisc = false;
			}
			t.setDiscZoneLines(new DomesticRateTable_zoneDiscountInfoCollection(dzList));
		}

		/// <summary>
		/// Plain lines are weight breaks until a DISCOUNT line appears; from then on
		/// isDiscountBreakRecord stays true, so every later non-empty line that is not a HUB or
		/// DISCOUNT marker is a discount break. Each HUB line sets the hub break at once, and each
		/// DISCOUNT line starts a new discount and list, so the last one of each wins.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleIntlRateTableDetails(IntlRateTable t, System.String[] records)
		{
			System.String[] parts = null;
			java.util.ArrayList wbList = new java.util.ArrayList();
			IntlRateTable_discount dc = null;
			java.util.ArrayList dbList = null;
			bool isHubBreakRecord = false;
			bool isDiscountRecord = false;
			bool isDiscountBreakRecord = false;
			for (int index = 0; index < records.Length; index++)
			{
				parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
				isHubBreakRecord = parts[0].Equals("HUB");
				isDiscountRecord = parts[0].Equals("DISCOUNT");
				if (!(isHubBreakRecord || isDiscountRecord || isDiscountBreakRecord))
				{
					IntlRateTable_weightBreak wb = IntlRateTable_weightBreakDataAccess.dllImport(records[index]);
					if (wb != null)
						wbList.add(wb);
				}
				else if (isHubBreakRecord)
				{
					IntlRateTable_hubBreak hb = IntlRateTable_hubBreakDataAccess.dllImport(records[index]);
					t.setHubBreak(hb);
				}
				else if (isDiscountRecord)
				{
					dc = new IntlRateTable_discount();
					dc.setDiscountWgtType(Text.getFirstChar(parts[1]));
					dbList = new java.util.ArrayList();
					isDiscountBreakRecord = true;
				}
                else if (records[index] != null && records[index].Length > 0)
				{
					IntlRateTable_discountBreak db = IntlRateTable_discountBreakDataAccess.dllImport(records[index]);
					dbList.add(db);
				}
			}
			t.setWeightBreaks(new IntlRateTable_weightBreakCollection(wbList));
			// dbList is non-null only if a DISCOUNT line was seen; without one the table's
			// discount is left unset.
			if (dbList != null)
			{
				dc.setDiscountBreaks(new IntlRateTable_discountBreakCollection(dbList));
				t.setDiscount(dc);
			}
		}

		/// <summary>
		/// After a DISCOUNT line the following lines are discount breaks, and after a DISCDFLT line
		/// they are default breaks; either marker switches off the other's mode.
		/// isDiscountBreakRecord stays true once set, so weight breaks are only collected before
		/// the first marker, and a repeated marker replaces its objects and lists.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleIntraCanadaRateTableDetails(IntraCountryRateScale t, System.String[] records)
		{
			System.String[] parts = null;
			java.util.ArrayList wbList = new java.util.ArrayList();
			IntraCountryRateScale_discount dscs = null;
			IntraCountryRateScale_dfltDiscount dflts = null;
			IntraCountryRateScale_discount dcs = null;
			java.util.ArrayList dList = null;
			java.util.ArrayList dfltList = null;
			java.util.ArrayList dList2 = null;
			bool isDiscountRecord = false;
			bool isDefaultRecord = false;
			bool isDiscountBreakRecord = false;
			bool isDiscountAmountBrkRecord = false;
			bool isDefaultAmountBreak = false;
			for (int index = 0; index < records.Length; index++)
			{

				parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
				isDiscountRecord = com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.trim(parts[0]), "DISCOUNT");
				isDefaultRecord = com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.trim(parts[0]), "DISCDFLT");
				if (!(isDiscountRecord || isDiscountBreakRecord || isDefaultRecord))
				{
					IntraCountryRateScale_weightBreak wb = IntraCountryRateScale_weightBreakDataAccess.dllImport(records[index]);
					wbList.add(wb);
				}
				else if (isDiscountRecord)
				{
					dscs = new IntraCountryRateScale_discount();
					dscs.setDiscountWgtType(Text.getFirstChar(parts[1]));
					dscs.setDiscountType(parts[2]);
					dList = new java.util.ArrayList();
					isDiscountBreakRecord = true;
					isDiscountAmountBrkRecord = true;
					isDefaultAmountBreak = false;
				}
				else if (isDefaultRecord)
				{
					// LTL Discounts
					dflts = new IntraCountryRateScale_dfltDiscount();
					dcs = new IntraCountryRateScale_discount();
                
					dflts.setDfltDiscountWgtType(Text.getFirstChar(parts[1]));
					dcs.setDiscountWgtType(Text.getFirstChar(parts[1]));
					
					dfltList = new java.util.ArrayList();
					dList2 = new java.util.ArrayList();

					isDiscountBreakRecord = true;
					isDefaultAmountBreak = true;
					isDiscountAmountBrkRecord = false;

				}
				else if (isDefaultAmountBreak == true)
				{
					// Each default-break line is parsed by two row parsers, so the same breaks
					// reach the table twice: as default breaks through setDfltDiscount and as
					// ordinary discount breaks through setDefaultDiscounts.
					IntraCountryRateScale_defaultDiscountBreak dflb = IntraCountryRateScale_defaultDiscountBreakDataAccess.dllImport(records[index]);
					dfltList.add(dflb);
					IntraCountryRateScale_discountBreak db=IntraCountryRateScale_discountBreakDataAccess.dllImport(records[index]);
					dList2.add(db);
				}
				else if (isDiscountAmountBrkRecord == true)
				{
					IntraCountryRateScale_discountBreak dscb = IntraCountryRateScale_discountBreakDataAccess.dllImport(records[index]);
					dList.add(dscb);
				}
				
			}
			t.setWeightBreaks(new IntraCountryRateScale_weightBreakCollection(wbList));
			if (dList != null)
			{
				dscs.setDiscountBreaks(new IntraCountryRateScale_discountBreakCollection(dList));
				t.setDiscount(dscs);
			}
			if (dfltList != null)
			{
				dflts.setDfltDiscountWeightBreak(new IntraCountryRateScale_defaultDiscountBreakCollection(dfltList));
				IntraCountryRateScale_discountBreakCollection get_dbc = new IntraCountryRateScale_discountBreakCollection(dList2);
				dcs.setDiscountBreaks(get_dbc);
				t.setDfltDiscount(dflts);
				t.setDefaultDiscounts(dcs);
			}
			
		}

		/// <summary>
		/// Every line except a BANDS line replaces the country codes with its whole field list, and
		/// a BANDS line replaces the band amounts, so the last line of each kind is kept. Both
		/// objects are set on the table even if no line filled them.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleEarlyBirdRateTableDetails(BandPostal t, System.String[] records)
		{
			System.String[] parts = null;
			bool isBandsLine = false;
			BandPostal_CountryInfo ci = new BandPostal_CountryInfo();
			BandPostal_AmountInfo ai = new BandPostal_AmountInfo();
			for (int index = 0; index < records.Length; index++)
			{
				parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
				isBandsLine = parts[0].Equals("BANDS");
				if (!isBandsLine)
					ci.setCountryCodes(parts);
				else
				{
					// Start at 1 to skip the flag
					long[] bandAmounts = new long[parts.Length - 1];
					// Example: "BANDS~100~250" gives parts of length 3 and bandAmounts {100, 250}.
					int bandIndex=0,partIndex=1;
					for(;partIndex<parts.Length;partIndex++,bandIndex++)
						bandAmounts[bandIndex] = Text.parseLong(parts[partIndex]);
					ai.setBandAmounts(bandAmounts);
				}
			}
			t.setCountryList(ci);
			t.setBandLine(ai);
		}

		/// <summary>
		/// Field 0 is the service code and field 1 the product flag. 'R' lines carry rate scale
		/// names from field 3 on; 'Y', 'N' and 'P' lines carry a scale count in field 2, then
		/// triples of mileage, zone and rate scale. Each built record is passed to
		/// t.setDetailRecord in line order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleRsmatrixDetails(Rsmatrix t, System.String[] records)
		{
			System.String[] parts = null;
			Rsmatrix_dtl detailRecord = null;
			System.String[] scales = null;
			int i,j,k;
			char productFlag;

			// Start at 1 since there are 11 scales and there
			// are only 10 entries in the file.
			for (int index = 1; index < records.Length; index++)
			{
				parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
				productFlag = parts[1][0];
				k = Text.parseInt(parts[0]);

				switch (productFlag)
				{
					case 'R':   // Repository details record
						scales = new System.String[parts.Length - 3];
						i = 0;
						for (j = 3; j < parts.Length; j++)
							scales[i++] = parts[j];
						
						Rsmatrix_Repo repo = new Rsmatrix_Repo();
						repo.setRatescales(scales);
                        repo.setProductFlag(char.Parse(productFlag.ToString()));
                        repo.setServiceCode(Text.parseInt(parts[0]));

						detailRecord = repo;
						break;
					case 'Y':   // Each of the record types for the J class
					case 'N':
					case 'P':
						java.util.ArrayList others = new java.util.ArrayList();
						// Example: "5~Y~2~100~A~S1~200~B~S2" yields entries (100, 'A', "S1") and
						// (200, 'B', "S2"); a triple with an empty mileage field is skipped, and
						// 'N' entries get zone '\0'.
						for (k = 3; k < parts.Length; k+=3)
							if (parts[k].Length > 0)
							{
								Rsmatrix_Other_Entry e = new Rsmatrix_Other_Entry();
								e.setMileage(Text.parseInt(parts[k]));
								if (productFlag != 'N')
									e.setZone(parts[k+1][0]);
								else
									e.setZone('\0');
								e.setRatescale(parts[k+2]);
								others.add(e);
							}
						Rsmatrix_Other other = new Rsmatrix_Other();
						other.setRatescale_details(new Rsmatrix_Other_EntryCollection(others));
                        other.setProductFlag(char.Parse(productFlag.ToString()));
                        other.setServiceCode(Text.parseInt(parts[0]));
                        other.setScaleCount(Text.parseInt(parts[2]));

						detailRecord = other;
						break;
				}
				detailRecord.setServiceCode(Text.parseInt(parts[0]));
				detailRecord.setProductFlag(Text.getFirstChar(parts[1]));
				t.setDetailRecord(detailRecord);
			}
		}

		/// <summary>
		/// Lines before an EXCLUDE marker are detail rows of origin country, fuel type and percent;
		/// every line after it is an exclusion row of country and an optional percent.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleFuelDetails(Fuel t, System.String[] records)
		{
			System.String[] parts = null;
			java.util.ArrayList theList = new java.util.ArrayList();
			java.util.ArrayList theExcludeList = new java.util.ArrayList();
			bool excludes = false;
			for (int index = 0; index < records.Length; index++)
			{
				// The marker is matched on the trimmed record without case.
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(com.ms.vjsharp.lang.StringImpl.trim(records[index]), "EXCLUDE"))
					excludes = true;
				else
				{
					parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
					if (excludes)
					{
						Fuel_exclude ex = new Fuel_exclude();
						ex.setExcludeCountry(parts[0]);
						if (parts.Length > 1)
							ex.setFuelPercent(Text.parseLong(parts[1]));
						theExcludeList.add(ex);
					}
					else
					{
						Fuel_dtl rd = new Fuel_dtl();
						rd.setOriginCountry(parts[0]);
						rd.setFuelType(Text.getFirstChar(parts[1]));
						rd.setFuelPercent(Text.parseLong(parts[2]));
						theList.add(rd);
					}
				}
			}
	
			t.setDetail(new Fuel_dtlCollection(theList));
			t.setExcludes(new Fuel_excludeCollection(theExcludeList));
		}

		/// <summary>
		/// Parses records from index 1 on and chooses the row parser by the integer code in field
		/// 0: 2 and 3; 24; 10, 11, 14, 15, 34 and 35; 36 to 39; and a general parser for any other
		/// code.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleSurchargeDetails(Surcharge t, System.String[] records)
		{
			Surcharge_dtl detailRecord = null;
			// Set by every case except code 24; while true, product waiver percents and a tier are
			// read from the fields at index 6 and beyond.
			bool hasFields = false;
			for (int index = 1; index < records.Length; index++)
			{
				System.String[] parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[index]), '~');
				switch (java.lang.Integer.parseInt(parts[0]))
				{
					case 2: 
					case 3: 
						detailRecord = Surcharge_DecValDataAccess.dllImport(records[index]);
						hasFields = true;
						break;
					case 24: 
						detailRecord = Surcharge_FuelDataAccess.dllImport(records[index]);
						break;
					case 34:            
					case 35:            
					case 14:            
					case 15:            
					case 11:            
					case 10: 
						detailRecord = Surcharge_InsidePickupAndDelivery_IDGADGDataAccess.dllImport(records[index]);
						hasFields = true;
						break;
					case 36: 
					case 37: 
					case 38: 
					case 39: 
						detailRecord = Surcharge_AKHIDataAccess.dllImport(records[index]);
						hasFields = true;
						break;
					default:
						detailRecord = Surcharge_dtlDataAccess.dllImport(records[index]);
						hasFields = true;
						break;
				}
	            
				if (hasFields)
				{
					System.Int64[] pw = null;
					int pwindex=0;
					if(parts!=null)
					{	
						// pw has parts.Length - 5 slots for the fields from index 6 on; an empty
						// field only advances pwindex, so its slot stays zero, and the tier is the
						// last slot.
						pw = new System.Int64[parts.Length - 5];
						for (int i = 6; i < parts.Length; i++)
							if (!com.ms.vjsharp.lang.StringImpl.equals(parts[i], ""))
								pw[pwindex += 1] = Text.parseLong(parts[i]);
							else
								pwindex++;
					}
					detailRecord.setProductWaiverPercent(pw);
					detailRecord.setTier((int) pw[pw.Length - 1]);
				}
				t.setDetailRecord(detailRecord);
			}
			
		}

		/// <summary>
		/// Discount rows: discountId~min1~max1~min2~max2~... ; each min/max pair is one discount
		/// weight break, so offset n (1-based) is the pair at fields 2n-1 and 2n.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleDiscountMinMaxWeightBreak(DomesticRateTable_weightBreakDiscount t, System.String[] records)
		{
			// The first record is the discount row itself; the entity holds one row.
			System.String[] parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[0]), '~');
			// Example: "7~0~99~100~499" has 5 fields, so (5 - 1) / 2 = 2 pairs: min {0, 100}, max
			// {99, 499}. An unpaired trailing field is dropped by the integer division.
			long[] weightBreakMin = new long[(parts.Length - 1) / 2];
			long[] weightBreakMax = new long[(parts.Length - 1) / 2];
			for (int i = 0; i < weightBreakMin.Length; i++)
			{
				weightBreakMin[i] = Text.parseLong(parts[2 * i + 1]);
				weightBreakMax[i] = Text.parseLong(parts[2 * i + 2]);
			}
			t.setWeightBreakMin(weightBreakMin);
			t.setWeightBreakMax(weightBreakMax);
		}

		/// <summary>
		/// Zone rows: ZONE~zoneNumber~minCharge1~minCharge2~... ; the minimum charges follow the
		/// discount weight breaks in order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleMinCharge(DomesticRateTable_zoneDiscountInfo t, System.String[] records)
		{
			// The first record is the zone line itself; later records are its weight breaks.
			System.String[] parts = Text.split(com.ms.vjsharp.lang.StringImpl.trim(records[0]), '~');
			// Example: "ZONE~3~500~750" has 4 fields, giving minCharge {500, 750}; Math.Max keeps
			// a line with fewer than two fields from producing a negative array size.
			long[] minCharge = new long[System.Math.Max(parts.Length - 2, 0)];
			for (int i = 0; i < minCharge.Length; i++)
				minCharge[i] = Text.parseLong(parts[i + 2]);
			t.setMinCharge(minCharge);
		}

		/// <summary>
		/// Takes the fields of one zone weight-break row,
		/// discountType~discountMethod~defaultDiscount~rebateAmount~amount1~amount2~... ; the
		/// amounts follow the discount weight breaks in order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static void  handleDiscountAmtWeight(DomesticRateTable_zoneDiscountWeightBreak t, System.String[] parts)
		{
			// Example: the fields of "A~B~10~0~25~30" give 6 - 4 = 2 amounts {25, 30}; with four
			// or fewer fields the array is empty.
			long[] discountAmounts = new long[System.Math.Max(parts.Length - 4, 0)];
			for (int i = 0; i < discountAmounts.Length; i++)
				discountAmounts[i] = Text.parseLong(parts[i + 4]);
			t.setDiscountAmounts(discountAmounts);
		}

		public SpecialTables()
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

}
