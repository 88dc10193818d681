/*
 * Holds one rate-scale record: flags, dates, charges, waivers and tax percentages, together with a
 * weight-break table and two discount objects. Two lookups compute on that state, and each scales
 * stored break weights by 10 before comparing them to the billing weight. getWeightBreak scans the
 * weight breaks for the last break at or below the weight, and its two-argument form can step to
 * the following break through a binary search ordered by MyComparator. getDiscountBreak lets the
 * discount's type pick either the default or the contract discount table, then matches an
 * inclusive begin/end range. The default constructor presets twelve waiver fields, and the copy
 * constructor shares the nested tables with its source.
 */
using System;
using System.Collections;
using java.lang;

namespace com.priravik.rate.express.Entities
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public partial class IntraCountryRateScale : java.io.Serializable
	{
		/// <summary>
		/// Returns the last break at or below realWeight, which is in tenths of a unit like the
		/// billing weights (break values are multiplied by 10). A weight under the first break gets
		/// the first break; no breaks give null.
		/// </summary>
		public virtual IntraCountryRateScale_weightBreak getWeightBreak(long realWeight)
		{
			IntraCountryRateScale_weightBreak weightBreak = null;
			// getWeightBreaks() must already be set, since theList is read straight from it. The
			// scan stops at the first break above the weight, so the list is expected in ascending
			// wgtBreak order.
			java.util.ArrayList wgtBreaks = getWeightBreaks().theList;
			for (int j = 0; j < wgtBreaks.size(); j++)
			{
				IntraCountryRateScale_weightBreak next = (IntraCountryRateScale_weightBreak) wgtBreaks.get(j);
				// The weightBreak != null test means the first entry is always accepted, so a
				// weight below every break still gets the first break. With breaks 1, 5, 10 and
				// realWeight 62: 10 and 50 are not above 62, so 5 is kept, then 100 > 62 stops the
				// loop and 5 is returned. With realWeight 5, break 1 is taken even though 10 > 5,
				// and 50 > 5 then stops the loop.
				if (next.getWgtBreak() * 10L > realWeight && weightBreak != null)
					break;
				weightBreak = next;
			}
			// When the loop runs to the end, the last break is returned for any weight at or above
			// it. For example, realWeight 200 with breaks 1, 5, 10 returns 10.
			return weightBreak;
		}
		
		/// <summary>
		/// Returns the break from getWeightBreak(realWeight). When getNextStep is true it returns
		/// instead the entry after that break in the list, and the found break stays the answer
		/// when no later entry exists.
		/// </summary>
		public virtual IntraCountryRateScale_weightBreak getWeightBreak(long realWeight, bool getNextStep)
		{
			IntraCountryRateScale_weightBreak weightBreak = null;
			weightBreak = getWeightBreak(realWeight);
			
			if (getNextStep)
			{
                // MyComparator orders breaks by wgtBreak, the same ascending order the
                // one-argument scan relies on and that binarySearch requires.
                MyComparator comp = new MyComparator(this);

				java.util.ArrayList wgtBreaks = getWeightBreaks().theList;
				// With distinct ascending wgtBreak values, the index found here is the position
				// where the one-argument lookup stopped.
				int indx = java.util.Collections.binarySearch((java.util.List) wgtBreaks, weightBreak, (java.util.Comparator) comp);
				// Worked example with breaks 1, 5, 10: realWeight 62 finds 5 at index 1 and
				// returns 10 from index 2. realWeight 150 finds 10 at index 2, and index 3 is past
				// the end, so 10 is returned unchanged.
				indx = indx + 1;
				if (indx >= wgtBreaks.size())
					indx = wgtBreaks.size() - 1;
				else
					weightBreak = (IntraCountryRateScale_weightBreak) wgtBreaks.get(indx);
			}
			return weightBreak;
		}
		
		/// <returns> IntraCountryRateScale_discountBreak
		/// </returns>
		public virtual IntraCountryRateScale_discountBreak getDiscountBreak(long realWeight)
		{
			IntraCountryRateScale_discountBreak DiscBreak = null;
			
			System.String discType = null;
			// Without a discount object the result is null even when defaultDiscounts is set,
			// because the discount's type is what chooses the table.
			if (getDiscount() != null)
			{
				discType = getDiscount().getDiscountType();
				
				if (discType != null)
				{
					IntraCountryRateScale_discountBreakCollection discBreakCollection = null;
					// The type is compared ignoring case. USEDFLT reads defaultDiscounts, which
					// must then be non-null. USEDISC reads discount's own breaks. Any other value
					// leaves the collection null, and the method returns null.
					if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(discType, "USEDFLT"))
					{
						discBreakCollection = this.defaultDiscounts.getDiscountBreaks();
					}
					else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(discType, "USEDISC"))
					{
						discBreakCollection = this.discount.getDiscountBreaks();
					}
					
					if (discBreakCollection != null)
					{
						java.util.ArrayList list = discBreakCollection.getIntraCanadaRateScale_discountBreakList();
						
						if (list != null)
						{
							// The search starts at index 1 because entry 0 is the fallback when no
							// later range contains the weight. A list with one entry returns that
							// entry for any weight, and the list must hold at least one entry for
							// get(0) to succeed.
							for (int i = 1; i < list.size(); i++)
							{
								DiscBreak = (IntraCountryRateScale_discountBreak) list.get(i);
								
								System.Int64 b = DiscBreak.getBeginWeight();
								// Begin and end weights are scaled by 10 to match realWeight, and
								// both ends are inclusive. For example, begin 2 and end 5 become
								// 20 and 50, so realWeight 35 or 50 matches and 51 does not.
								b *= 10;
								System.Int64 e = DiscBreak.getEndWeight();
								e *= 10;
								if ((realWeight >= b) && (realWeight <= e))
								{
									// When ranges overlap, the first matching entry in list order
									// wins.
									return DiscBreak;
								}
							}
							// After an unmatched scan, DiscBreak still holds the last entry
							// scanned. This line replaces it with entry 0, so a weight outside
							// every range never gets that last entry.
							DiscBreak = (IntraCountryRateScale_discountBreak) list.get(0);
						}
					}
				}
			}
			// Null results when the discount, its type, the chosen collection or its list is
			// missing, or when the type is neither USEDFLT nor USEDISC.
			return DiscBreak;
		}
		
		
		private const System.Int64 serialVersionUID = 1L;
		private System.String rateScale;
		private char unused;
		private char discountFlag;
		private char hwDiscountFlag;
		private System.String startDate;
		private System.String endDate;
		private System.String accountNumber;
		private char ratingEnableFlag;
		/// <summary>
		/// Charges, rates, free weights, waivers and percentages are plain ints. This class applies
		/// no scaling or arithmetic to them; only the break lookups compute anything.
		/// </summary>
		private int minimumCharge;
		private int heavyWeightBase;
		private char weightCode;
		private System.String currencyCode;
		private int idgUnitRate;
		private int idgSurcharge;
		private int idgFreeWeight;
		private int fuelChargePercent;
		private int fuelWaiver;
		private int saturdayPickup;
		private int saturdayDelivery;
		private int nonAcct;
		private int addrCorrction;
		private int opaBase;
		private int odaBase;
		private int odaRatePerWeight;
		private int maximumDiscount;
		private int declaredValueRate;
		private int declaredValueBase;
		private int declaredValueWaiver;
		private int declaredValueMax;
		private char unused2;
		private int declaredValuePerLbs;
		private int cpk1Rate;
		private int cpk1Minimum;
		private int cpk2Rate;
		private int cpk2Minimum;
		private int olRate;
		private int olMinmum;
		private int opaPerUnit;
		private int opaFreeWeight;
		private int odaFreeWeight;
		private int dcvBreak;
		private char unused6;
		private int gstPercent;
		private int pstPercent;
		private int pstMaxRate;
		private int odaWaiver;
		private int opaWaiver;
		private int PCVAmount;
		private int PCVMinimumCharge;
		private int PCVWaiver;
		private int ADGSurcharge;
		private int ADGUnitRate;
		private int ADGFreeWeight;
		private int saturdayPickupUnitRate;
		private int saturdayPickupFreeWeight;
		private int saturdayDeliveryUnitRate;
		private int saturdayDeliveryFreeWeight;
		/// <summary>
		/// Weight-break table read by both getWeightBreak overloads. Its list is expected in
		/// ascending wgtBreak order.
		/// </summary>
		private IntraCountryRateScale_weightBreakCollection weightBreaks;
		/// <summary>
		/// Its discount type selects the break table in getDiscountBreak, and its own breaks are
		/// the ones used for USEDISC.
		/// </summary>
		private IntraCountryRateScale_discount discount;
        /// <summary>
        /// Discount-break source that getDiscountBreak uses when the type is USEDFLT.
        /// </summary>
        private IntraCountryRateScale_discount defaultDiscounts;

		/// <summary>
		/// Marked obsolete, and getDiscountBreak reads defaultDiscounts instead. The copy
		/// constructor still carries this value over.
		/// </summary>
		[System.Obsolete]
		private IntraCountryRateScale_dfltDiscount dfltDiscount;
		
		private int resiFee;
		private int resiWaiver;
		private int oversizeFee;
		private int oversizeWaiver;
		private int overweightMinimumFee;
		private int overweightWaiver;
		private int overweightUnitRate;
		private int idgWaiver;
		private int adgWaiver;
		private int saturdayPickupWaiver;
		private int saturdayDeliveryWaiver;
		
		public virtual System.String getRateScale()
		{
			return rateScale;
		}
		public virtual void  setRateScale(System.String _rateScale)
		{
			rateScale = _rateScale;
		}
		
		public virtual char getUnused()
		{
			return unused;
		}
		public virtual void  setUnused(char _unused)
		{
			unused = _unused;
		}
		
		public virtual char getDiscountFlag()
		{
			return discountFlag;
		}
		public virtual void  setDiscountFlag(char _discountFlag)
		{
			discountFlag = _discountFlag;
		}
		
		public virtual char getHwDiscountFlag()
		{
			return hwDiscountFlag;
		}
		public virtual void  setHwDiscountFlag(char _hwDiscountFlag)
		{
			hwDiscountFlag = _hwDiscountFlag;
		}
		
		public virtual System.String getStartDate()
		{
			return startDate;
		}
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		}
		
		public virtual System.String getEndDate()
		{
			return endDate;
		}
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		}
		
		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		}
		public virtual void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		}
		
		public virtual char getRatingEnableFlag()
		{
			return ratingEnableFlag;
		}
		public virtual void  setRatingEnableFlag(char _ratingEnableFlag)
		{
			ratingEnableFlag = _ratingEnableFlag;
		}
		
		public virtual int getMinimumCharge()
		{
			return minimumCharge;
		}
		public virtual void  setMinimumCharge(int _minimumCharge)
		{
			minimumCharge = _minimumCharge;
		}
		
		public virtual int getHeavyWeightBase()
		{
			return heavyWeightBase;
		}
		public virtual void  setHeavyWeightBase(int _heavyWeightBase)
		{
			heavyWeightBase = _heavyWeightBase;
		}
		
		public virtual char getWeightCode()
		{
			return weightCode;
		}
		public virtual void  setWeightCode(char _weightCode)
		{
			weightCode = _weightCode;
		}
		
		public virtual System.String getCurrencyCode()
		{
			return currencyCode;
		}
		public virtual void  setCurrencyCode(System.String _currencyCode)
		{
			currencyCode = _currencyCode;
		}
		
		public virtual int getIdgUnitRate()
		{
			return idgUnitRate;
		}
		public virtual void  setIdgUnitRate(int _idgUnitRate)
		{
			idgUnitRate = _idgUnitRate;
		}
		
		public virtual int getIdgSurcharge()
		{
			return idgSurcharge;
		}
		public virtual void  setIdgSurcharge(int _idgSurcharge)
		{
			idgSurcharge = _idgSurcharge;
		}
		
		public virtual int getIdgFreeWeight()
		{
			return idgFreeWeight;
		}
		public virtual void  setIdgFreeWeight(int _idgFreeWeight)
		{
			idgFreeWeight = _idgFreeWeight;
		}
		
		public virtual int getFuelChargePercent()
		{
			return fuelChargePercent;
		}
		public virtual void  setFuelChargePercent(int _fuelChargePercent)
		{
			fuelChargePercent = _fuelChargePercent;
		}
		
		public virtual int getFuelWaiver()
		{
			return fuelWaiver;
		}
		public virtual void  setFuelWaiver(int _fuelWaiver)
		{
			fuelWaiver = _fuelWaiver;
		}
		
		public virtual int getSaturdayPickup()
		{
			return saturdayPickup;
		}
		public virtual void  setSaturdayPickup(int _saturdayPickup)
		{
			saturdayPickup = _saturdayPickup;
		}
		
		public virtual int getSaturdayDelivery()
		{
			return saturdayDelivery;
		}
		public virtual void  setSaturdayDelivery(int _saturdayDelivery)
		{
			saturdayDelivery = _saturdayDelivery;
		}
		
		public virtual int getNonAcct()
		{
			return nonAcct;
		}
		public virtual void  setNonAcct(int _nonAcct)
		{
			nonAcct = _nonAcct;
		}
		
		public virtual int getAddrCorrction()
		{
			return addrCorrction;
		}
		public virtual void  setAddrCorrction(int _addrCorrction)
		{
			addrCorrction = _addrCorrction;
		}
		
		public virtual int getOpaBase()
		{
			return opaBase;
		}
		public virtual void  setOpaBase(int _opaBase)
		{
			opaBase = _opaBase;
		}
		
		public virtual int getOdaBase()
		{
			return odaBase;
		}
		public virtual void  setOdaBase(int _odaBase)
		{
			odaBase = _odaBase;
		}
		
		public virtual int getOdaRatePerWeight()
		{
			return odaRatePerWeight;
		}
		public virtual void  setOdaRatePerWeight(int _odaRatePerWeight)
		{
			odaRatePerWeight = _odaRatePerWeight;
		}
		
		public virtual int getMaximumDiscount()
		{
			return maximumDiscount;
		}
		public virtual void  setMaximumDiscount(int _maximumDiscount)
		{
			maximumDiscount = _maximumDiscount;
		}
		
		public virtual int getDeclaredValueRate()
		{
			return declaredValueRate;
		}
		public virtual void  setDeclaredValueRate(int _declaredValueRate)
		{
			declaredValueRate = _declaredValueRate;
		}
		
		public virtual int getDeclaredValueBase()
		{
			return declaredValueBase;
		}
		public virtual void  setDeclaredValueBase(int _declaredValueBase)
		{
			declaredValueBase = _declaredValueBase;
		}
		
		public virtual int getDeclaredValueWaiver()
		{
			return declaredValueWaiver;
		}
		public virtual void  setDeclaredValueWaiver(int _declaredValueWaiver)
		{
			declaredValueWaiver = _declaredValueWaiver;
		}
		
		public virtual int getDeclaredValueMax()
		{
			return declaredValueMax;
		}
		public virtual void  setDeclaredValueMax(int _declaredValueMax)
		{
			declaredValueMax = _declaredValueMax;
		}
		
		public virtual char getUnused2()
		{
			return unused2;
		}
		public virtual void  setUnused2(char _unused2)
		{
			unused2 = _unused2;
		}
		
		public virtual int getDeclaredValuePerLbs()
		{
			return declaredValuePerLbs;
		}
		public virtual void  setDeclaredValuePerLbs(int _declaredValuePerLbs)
		{
			declaredValuePerLbs = _declaredValuePerLbs;
		}
		
		public virtual int getCpk1Rate()
		{
			return cpk1Rate;
		}
		public virtual void  setCpk1Rate(int _cpk1Rate)
		{
			cpk1Rate = _cpk1Rate;
		}
		
		public virtual int getCpk1Minimum()
		{
			return cpk1Minimum;
		}
		public virtual void  setCpk1Minimum(int _cpk1Minimum)
		{
			cpk1Minimum = _cpk1Minimum;
		}
		
		public virtual int getCpk2Rate()
		{
			return cpk2Rate;
		}
		public virtual void  setCpk2Rate(int _cpk2Rate)
		{
			cpk2Rate = _cpk2Rate;
		}
		
		public virtual int getCpk2Minimum()
		{
			return cpk2Minimum;
		}
		public virtual void  setCpk2Minimum(int _cpk2Minimum)
		{
			cpk2Minimum = _cpk2Minimum;
		}
		
		public virtual int getOlRate()
		{
			return olRate;
		}
		public virtual void  setOlRate(int _olRate)
		{
			olRate = _olRate;
		}
		
		public virtual int getOlMinmum()
		{
			return olMinmum;
		}
		public virtual void  setOlMinmum(int _olMinmum)
		{
			olMinmum = _olMinmum;
		}
		
		public virtual int getOpaPerUnit()
		{
			return opaPerUnit;
		}
		public virtual void  setOpaPerUnit(int _opaPerUnit)
		{
			opaPerUnit = _opaPerUnit;
		}
		
		public virtual int getOpaFreeWeight()
		{
			return opaFreeWeight;
		}
		public virtual void  setOpaFreeWeight(int _opaFreeWeight)
		{
			opaFreeWeight = _opaFreeWeight;
		}
		
		public virtual int getOdaFreeWeight()
		{
			return odaFreeWeight;
		}
		public virtual void  setOdaFreeWeight(int _odaFreeWeight)
		{
			odaFreeWeight = _odaFreeWeight;
		}
		
		public virtual int getDcvBreak()
		{
			return dcvBreak;
		}
		public virtual void  setDcvBreak(int _dcvBreak)
		{
			dcvBreak = _dcvBreak;
		}
		
		public virtual char getUnused6()
		{
			return unused6;
		}
		public virtual void  setUnused6(char _unused6)
		{
			unused6 = _unused6;
		}
		
		public virtual int getGstPercent()
		{
			return gstPercent;
		}
		public virtual void  setGstPercent(int _gstPercent)
		{
			gstPercent = _gstPercent;
		}
		
		public virtual int getPstPercent()
		{
			return pstPercent;
		}
		public virtual void  setPstPercent(int _pstPercent)
		{
			pstPercent = _pstPercent;
		}
		
		public virtual int getPstMaxRate()
		{
			return pstMaxRate;
		}
		public virtual void  setPstMaxRate(int _pstMaxRate)
		{
			pstMaxRate = _pstMaxRate;
		}
		
		public virtual int getOdaWaiver()
		{
			return odaWaiver;
		}
		public virtual void  setOdaWaiver(int _odaWaiver)
		{
			odaWaiver = _odaWaiver;
		}
		
		public virtual int getOpaWaiver()
		{
			return opaWaiver;
		}
		public virtual void  setOpaWaiver(int _opaWaiver)
		{
			opaWaiver = _opaWaiver;
		}
		
		public virtual int getPCVAmount()
		{
			return PCVAmount;
		}
		public virtual void  setPCVAmount(int _PCVAmount)
		{
			PCVAmount = _PCVAmount;
		}
		
		public virtual int getPCVMinimumCharge()
		{
			return PCVMinimumCharge;
		}
		public virtual void  setPCVMinimumCharge(int _PCVMinimumCharge)
		{
			PCVMinimumCharge = _PCVMinimumCharge;
		}
		
		public virtual int getPCVWaiver()
		{
			return PCVWaiver;
		}
		public virtual void  setPCVWaiver(int _PCVWaiver)
		{
			PCVWaiver = _PCVWaiver;
		}
		
		public virtual int getADGSurcharge()
		{
			return ADGSurcharge;
		}
		public virtual void  setADGSurcharge(int _ADGSurcharge)
		{
			ADGSurcharge = _ADGSurcharge;
		}
		
		public virtual int getADGUnitRate()
		{
			return ADGUnitRate;
		}
		public virtual void  setADGUnitRate(int _ADGUnitRate)
		{
			ADGUnitRate = _ADGUnitRate;
		}
		
		public virtual int getADGFreeWeight()
		{
			return ADGFreeWeight;
		}
		public virtual void  setADGFreeWeight(int _ADGFreeWeight)
		{
			ADGFreeWeight = _ADGFreeWeight;
		}
		
		public virtual int getSaturdayPickupUnitRate()
		{
			return saturdayPickupUnitRate;
		}
		public virtual void  setSaturdayPickupUnitRate(int _saturdayPickupUnitRate)
		{
			saturdayPickupUnitRate = _saturdayPickupUnitRate;
		}
		
		public virtual int getSaturdayPickupFreeWeight()
		{
			return saturdayPickupFreeWeight;
		}
		public virtual void  setSaturdayPickupFreeWeight(int _saturdayPickupFreeWeight)
		{
			saturdayPickupFreeWeight = _saturdayPickupFreeWeight;
		}
		
		public virtual int getSaturdayDeliveryUnitRate()
		{
			return saturdayDeliveryUnitRate;
		}
		public virtual void  setSaturdayDeliveryUnitRate(int _saturdayDeliveryUnitRate)
		{
			saturdayDeliveryUnitRate = _saturdayDeliveryUnitRate;
		}
		
		public virtual int getSaturdayDeliveryFreeWeight()
		{
			return saturdayDeliveryFreeWeight;
		}
		public virtual void  setSaturdayDeliveryFreeWeight(int _saturdayDeliveryFreeWeight)
		{
			saturdayDeliveryFreeWeight = _saturdayDeliveryFreeWeight;
		}
		
		public virtual IntraCountryRateScale_weightBreakCollection getWeightBreaks()
		{
			return weightBreaks;
		}
		public virtual void  setWeightBreaks(IntraCountryRateScale_weightBreakCollection _weightBreaks)
		{
			weightBreaks = _weightBreaks;
		}
		
		public virtual IntraCountryRateScale_discount getDiscount()
		{
			return discount;
		}
		public virtual void  setDiscount(IntraCountryRateScale_discount _discount)
		{
			discount = _discount;
		}

        public virtual IntraCountryRateScale_discount getDefaultDiscounts()
        {
            return defaultDiscounts;
        }
        public virtual void setDefaultDiscounts(IntraCountryRateScale_discount defaults)
        {
            this.defaultDiscounts = defaults;
        }

		[System.Obsolete]
		public virtual IntraCountryRateScale_dfltDiscount getDfltDiscount()
		{
			return dfltDiscount;
		}
		[System.Obsolete]
		public virtual void  setDfltDiscount(IntraCountryRateScale_dfltDiscount _dfltDiscount)
		{
			dfltDiscount = _dfltDiscount;
		}
		
		/// <summary>
		/// Each of the twelve waiver fields starts at 10000 instead of 0. Every other field
		/// declared here keeps the language default: null strings and tables, zero numbers and '\0'
		/// chars.
		/// </summary>
		public IntraCountryRateScale()
		{
			setAdgWaiver(10000);
			setDeclaredValueWaiver(10000);
			setFuelWaiver(10000);
			setIdgWaiver(10000);
			setOdaWaiver(10000);
			setOpaWaiver(10000);
			setOversizeWaiver(10000);
			setOverweightWaiver(10000);
			setPCVWaiver(10000);
			setResiWaiver(10000);
			setSaturdayDeliveryWaiver(10000);
			setSaturdayPickupWaiver(10000);
		}
		
		/// <summary>
		/// Copies each field declared here through its getter and setter; value must not be null.
		/// This constructor does not run the default one, so every waiver comes from value. The
		/// weight-break table and both discount objects are assigned by reference, so the copy
		/// shares them with value, and a change to a table shows in both.
		/// </summary>
		public IntraCountryRateScale(IntraCountryRateScale value)
		{
			this.setRateScale(value.getRateScale());
			this.setUnused(value.getUnused());
			this.setDiscountFlag(value.getDiscountFlag());
			this.setHwDiscountFlag(value.getHwDiscountFlag());
			this.setStartDate(value.getStartDate());
			this.setEndDate(value.getEndDate());
			this.setAccountNumber(value.getAccountNumber());
			this.setRatingEnableFlag(value.getRatingEnableFlag());
			this.setMinimumCharge(value.getMinimumCharge());
			this.setHeavyWeightBase(value.getHeavyWeightBase());
			this.setWeightCode(value.getWeightCode());
			this.setCurrencyCode(value.getCurrencyCode());
			this.setIdgUnitRate(value.getIdgUnitRate());
			this.setIdgSurcharge(value.getIdgSurcharge());
			this.setIdgFreeWeight(value.getIdgFreeWeight());
			this.setFuelChargePercent(value.getFuelChargePercent());
			this.setFuelWaiver(value.getFuelWaiver());
			this.setSaturdayPickup(value.getSaturdayPickup());
			this.setSaturdayDelivery(value.getSaturdayDelivery());
			this.setNonAcct(value.getNonAcct());
			this.setAddrCorrction(value.getAddrCorrction());
			this.setOpaBase(value.getOpaBase());
			this.setOdaBase(value.getOdaBase());
			this.setOdaRatePerWeight(value.getOdaRatePerWeight());
			this.setMaximumDiscount(value.getMaximumDiscount());
			this.setDeclaredValueRate(value.getDeclaredValueRate());
			this.setDeclaredValueBase(value.getDeclaredValueBase());
			this.setDeclaredValueWaiver(value.getDeclaredValueWaiver());
			this.setDeclaredValueMax(value.getDeclaredValueMax());
			this.setUnused2(value.getUnused2());
			this.setDeclaredValuePerLbs(value.getDeclaredValuePerLbs());
			this.setCpk1Rate(value.getCpk1Rate());
			this.setCpk1Minimum(value.getCpk1Minimum());
			this.setCpk2Rate(value.getCpk2Rate());
			this.setCpk2Minimum(value.getCpk2Minimum());
			this.setOlRate(value.getOlRate());
			this.setOlMinmum(value.getOlMinmum());
			this.setOpaPerUnit(value.getOpaPerUnit());
			this.setOpaFreeWeight(value.getOpaFreeWeight());
			this.setOdaFreeWeight(value.getOdaFreeWeight());
			this.setDcvBreak(value.getDcvBreak());
			this.setUnused6(value.getUnused6());
			this.setGstPercent(value.getGstPercent());
			this.setPstPercent(value.getPstPercent());
			this.setPstMaxRate(value.getPstMaxRate());
			this.setOdaWaiver(value.getOdaWaiver());
			this.setOpaWaiver(value.getOpaWaiver());
			this.setPCVAmount(value.getPCVAmount());
			this.setPCVMinimumCharge(value.getPCVMinimumCharge());
			this.setPCVWaiver(value.getPCVWaiver());
			this.setADGSurcharge(value.getADGSurcharge());
			this.setADGUnitRate(value.getADGUnitRate());
			this.setADGFreeWeight(value.getADGFreeWeight());
			this.setSaturdayPickupUnitRate(value.getSaturdayPickupUnitRate());
			this.setSaturdayPickupFreeWeight(value.getSaturdayPickupFreeWeight());
			this.setSaturdayDeliveryUnitRate(value.getSaturdayDeliveryUnitRate());
			this.setSaturdayDeliveryFreeWeight(value.getSaturdayDeliveryFreeWeight());
            this.setWeightBreaks(value.getWeightBreaks());
			this.setDiscount(value.getDiscount());
			this.setDfltDiscount(value.getDfltDiscount());
            this.setDefaultDiscounts(value.getDefaultDiscounts());
			
			// The waivers and fees are copied after the tables, so the copy's waivers follow value
			// and not the 10000 preset.
			this.setIdgWaiver(value.getIdgWaiver());
			this.setAdgWaiver(value.getAdgWaiver());
			this.setSaturdayPickupWaiver(value.getSaturdayPickupWaiver());
			this.setSaturdayDeliveryWaiver(value.getSaturdayDeliveryWaiver());
			this.setResiFee(value.getResiFee());
			this.setResiWaiver(value.getResiWaiver());
			this.setOversizeFee(value.getOversizeFee());
			this.setOversizeWaiver(value.getOversizeWaiver());
			this.setOverweightMinimumFee(value.getOverweightMinimumFee());
			this.setOverweightUnitRate(value.getOverweightUnitRate());
			this.setOverweightWaiver(value.getOverweightWaiver());
		}
		
		
		public virtual int getResiFee()
		{
			return this.resiFee;
		}
		public virtual void  setResiFee(int resiFee)
		{
			this.resiFee = resiFee;
		}
		
		public virtual int getResiWaiver()
		{
			return this.resiWaiver;
		}
		public virtual void  setResiWaiver(int resiWaiver)
		{
			this.resiWaiver = resiWaiver;
		}
		
		public virtual int getOversizeFee()
		{
			return this.oversizeFee;
		}
		public virtual void  setOversizeFee(int oversizeFee)
		{
			this.oversizeFee = oversizeFee;
		}
		
		public virtual int getOversizeWaiver()
		{
			return this.oversizeWaiver;
		}
		public virtual void  setOversizeWaiver(int oversizeWaiver)
		{
			this.oversizeWaiver = oversizeWaiver;
		}
		
		public virtual int getOverweightMinimumFee()
		{
			return this.overweightMinimumFee;
		}
		public virtual void  setOverweightMinimumFee(int overweightMinimumFee)
		{
			this.overweightMinimumFee = overweightMinimumFee;
		}
		
		public virtual int getOverweightWaiver()
		{
			return this.overweightWaiver;
		}
		public virtual void  setOverweightWaiver(int overweightWaiver)
		{
			this.overweightWaiver = overweightWaiver;
		}
		
		public virtual int getOverweightUnitRate()
		{
			return this.overweightUnitRate;
		}
		public virtual void  setOverweightUnitRate(int overweightUnitRate)
		{
			this.overweightUnitRate = overweightUnitRate;
		}
		
		public virtual int getIdgWaiver()
		{
			return this.idgWaiver;
		}
		public virtual void  setIdgWaiver(int idgWaiver)
		{
			this.idgWaiver = idgWaiver;
		}
		
		public virtual int getAdgWaiver()
		{
			return this.adgWaiver;
		}
		public virtual void  setAdgWaiver(int adgWaiver)
		{
			this.adgWaiver = adgWaiver;
		}
		
		public virtual int getSaturdayPickupWaiver()
		{
			return this.saturdayPickupWaiver;
		}
		public virtual void  setSaturdayPickupWaiver(int saturdayPickupWaiver)
		{
			this.saturdayPickupWaiver = saturdayPickupWaiver;
		}
		
		public virtual int getSaturdayDeliveryWaiver()
		{
			return this.saturdayDeliveryWaiver;
		}
		public virtual void  setSaturdayDeliveryWaiver(int saturdayDeliveryWaiver)
		{
			this.saturdayDeliveryWaiver = saturdayDeliveryWaiver;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded. The returned object is the shallow copy
			// from base.MemberwiseClone, which shares weightBreaks, discount and defaultDiscounts
			// with this instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		/// <summary>
		/// Orders IntraCountryRateScale_weightBreak objects by wgtBreak, for the binary search in
		/// the two-argument getWeightBreak.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;java/util/Comparator;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class MyComparator : java.util.Comparator
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			
			private IntraCountryRateScale au;
			/// <summary>
			/// Both arguments must be weight breaks, because any other type fails the cast. The
			/// order comes from the difference of the two wgtBreak values; for example, 5 against
			/// 10 gives -5, so 5 sorts first.
			/// </summary>
			public virtual int compare(System.Object o1, System.Object o2)
			{
				System.Int64 c1 = ((IntraCountryRateScale_weightBreak) o1).getWgtBreak();
				System.Int64 c2 = ((IntraCountryRateScale_weightBreak) o2).getWgtBreak();
				
				return (int) (c1 - c2);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public MyComparator(IntraCountryRateScale a)
			{
				au = a;
				if (a == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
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
}
