using System;
namespace com.priravik.rate.express.Entities
{
	
	
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class Customer : java.io.Serializable
	{
		private System.String accountNumber;
		private System.String startDate;
		private System.String endDate;
		private System.String localRevenueBand;
		private System.String nationalRevenueBand;
		private char cashOnlyFlag;
		private char ediCustomerFlag;
		private char meterRatingFlag;
		private System.String billToAccountNumber;
		private int minimumBundleWeight;
		private int maximumBundleWeight;
		private char bestHundredWghtFlag;
		private int oversizeMinimumWeight;
		private char hundredWeightFlag;
		private int hundredPoundWeight;
		private System.String specialFlags;
		private int minimumIpfWeight;
		private System.String flags;
		private char maximumIntlDiscFlag;
		private System.String cfsLocation;
		private System.String cfsZip;
		private System.String cfsOriginLocation;
		private int domMaximumDcv;
		private int intlMaximumDcv;
		private System.String flags1;
		private char lineHaulChargeFlag;
		private char zoneFlag;
		private int domesticDimDivisor;
		private int intlDimDivisor;
		private char _5150LbsMaxWghtFlg;
		private int sosMaxWeight;
		private System.String ratingCurrency;
		private int intlDimDivisor1;
		private char gsaFlag;
		private System.String servicesFlags;
		private int domHvywghtDimDivisor;
		private int intraCanadaCpeScale;
		private char bundleByReferenceOn;
		private int bundleByRefSortLng;
		private char iesIndicator;
		private char desIndicator;
		private int puertoRicoDimDivisor;
		private char yUnknown;
		private System.String specialFlags1;
		private int shipment5lbMinimum;
		private int purpleCwtMinimum;
		private int lessthanCCFootdomesticDimDivisor;
		private int lessthanCCFootpuertoRicoDimDivisor;
		private System.String natbAddrLine1;
		private System.String natbAddrLine2;
		private System.String natbCity;
		private System.String natbState;
		private char natbPOEnabled;
		private char natbESEnabled;
		private char natbSOEnabled;
		private char natbF1Enabled;
		private char natbF2Enabled;
		private char natbF0Enabled;
		private char natbXSEnabled;
		private char natbF3Enabled;
		private char natbGroundEnabled;
		private char natbGrndHomeDelEnabled;
		private long overSizeMinWeight;
		private char nriFlag;
		private char gaaFlag;
		private long minimumShipmentWeight;
		private long averagePackageWeight;
		private bool multiplierProtectionFlag;
		private int IEFMinimum;
		private char smartPostEnabled;
		private System.String smartPostCustomerId;
		private char pickupCarrierDesignation;
		private int domesticBoxMBW;
		private int domesticTubeMBW;
		private int intlBoxMBW;
		private int intlTubeMBW;
		
		
		
		
		
		
		
		
		
		

		public virtual System.String getAccountNumber()
		{
			return accountNumber;
		} //String getAccountNumber()
		
		public virtual void  setAccountNumber(System.String _accountNumber)
		{
			accountNumber = _accountNumber;
		} //void setAccountNumber(String _accountNumber)
		
		public virtual System.String getStartDate()
		{
			return startDate;
		} //String getStartDate()
		
		public virtual void  setStartDate(System.String _startDate)
		{
			startDate = _startDate;
		} //void setStartDate(String _startDate)
		
		public virtual System.String getEndDate()
		{
			return endDate;
		} //String getEndDate()
		
		public virtual void  setEndDate(System.String _endDate)
		{
			endDate = _endDate;
		} //void setEndDate(String _endDate)
		
		public virtual System.String getLocalRevenueBand()
		{
			return localRevenueBand;
		} //String getLocalRevenueBand()
		
		public virtual void  setLocalRevenueBand(System.String _localRevenueBand)
		{
			localRevenueBand = _localRevenueBand;
		} //void setLocalRevenueBand(String _localRevenueBand)
		
		public virtual System.String getNationalRevenueBand()
		{
			return nationalRevenueBand;
		} //String getNationalRevenueBand()
		
		public virtual void  setNationalRevenueBand(System.String _nationalRevenueBand)
		{
			nationalRevenueBand = _nationalRevenueBand;
		} //void setNationalRevenueBand(String _nationalRevenueBand)
		
		/// <summary>Destination Fields</summary>
		public virtual char getCashOnlyFlag()
		{
			return cashOnlyFlag;
		} //char getCashOnlyFlag()
		
		public virtual void  setCashOnlyFlag(System.Char _cashOnlyFlag)
		{
			cashOnlyFlag = _cashOnlyFlag;
		} //void setCashOnlyFlag(char _cashOnlyFlag)
		
		public virtual char getEdiCustomerFlag()
		{
			return ediCustomerFlag;
		} //char getEdiCustomerFlag()
		
		public virtual void  setEdiCustomerFlag(System.Char _ediCustomerFlag)
		{
			ediCustomerFlag = _ediCustomerFlag;
		} //void setEdiCustomerFlag(char _ediCustomerFlag)
		
		public virtual char getMeterRatingFlag()
		{
			return meterRatingFlag;
		} //char getMeterRatingFlag()
		
		public virtual void  setMeterRatingFlag(System.Char _meterRatingFlag)
		{
			meterRatingFlag = _meterRatingFlag;
		} //void setMeterRatingFlag(char _meterRatingFlag)
		
		public virtual System.String getBillToAccountNumber()
		{
			return billToAccountNumber;
		} //String getBillToAccountNumber()
		
		public virtual void  setBillToAccountNumber(System.String _billToAccountNumber)
		{
			billToAccountNumber = _billToAccountNumber;
		} //void setBillToAccountNumber(String _billToAccountNumber)
		
		public virtual int getMinimumBundleWeight()
		{
			return minimumBundleWeight;
		} //int getMinimumBundleWeight()
		
		public virtual void  setMinimumBundleWeight(int _minimumBundleWeight)
		{
			minimumBundleWeight = _minimumBundleWeight;
		} //void setMinimumBundleWeight(int _minimumBundleWeight)
		
		public virtual int getMaximumBundleWeight()
		{
			return maximumBundleWeight;
		} //int getMaximumBundleWeight()
		
		public virtual void  setMaximumBundleWeight(int _maximumBundleWeight)
		{
			maximumBundleWeight = _maximumBundleWeight;
		} //void setMaximumBundleWeight(int _maximumBundleWeight)
		
		public virtual char getBestHundredWghtFlag()
		{
			return bestHundredWghtFlag;
		} //char getBestHundredWghtFlag()
		
		public virtual void  setBestHundredWghtFlag(char _bestHundredWghtFlag)
		{
			bestHundredWghtFlag = _bestHundredWghtFlag;
		} //void setBestHundredWghtFlag(char _bestHundredWghtFlag)
		
		public virtual int getOversizeMinimumWeight()
		{
			return oversizeMinimumWeight;
		} //int getOversizeMinimumWeight()
		
		public virtual void  setOversizeMinimumWeight(int _oversizeMinimumWeight)
		{
			oversizeMinimumWeight = _oversizeMinimumWeight;
		} //void setOversizeMinimumWeight(int _oversizeMinimumWeight)
		
		public virtual char getHundredWeightFlag()
		{
			return hundredWeightFlag;
		} //char getHundredWeightFlag()
		
		public virtual void  setHundredWeightFlag(char _hundredWeightFlag)
		{
			hundredWeightFlag = _hundredWeightFlag;
		} //void setHundredWeightFlag(char _hundredWeightFlag)
		
		public virtual int getHundredPoundWeight()
		{
			return hundredPoundWeight;
		} //int getHundredPoundWeight()
		
		public virtual void  setHundredPoundWeight(int _hundredPoundWeight)
		{
			hundredPoundWeight = _hundredPoundWeight;
		} //void setHundredPoundWeight(int _hundredPoundWeight)
		
		public virtual System.String getSpecialFlags()
		{
			return specialFlags;
		} //String getSpecialFlags()
		
		public virtual void  setSpecialFlags(System.String _specialFlags)
		{
			specialFlags = _specialFlags;
		} //void setSpecialFlags(String _specialFlags)
		
		public virtual int getMinimumIpfWeight()
		{
			return minimumIpfWeight;
		} //int getMinimumIpfWeight()
		
		public virtual void  setMinimumIpfWeight(int _minimumIpfWeight)
		{
			minimumIpfWeight = _minimumIpfWeight;
		} //void setMinimumIpfWeight(int _minimumIpfWeight)
		
		public virtual System.String getFlags()
		{
			return flags;
		} //String getFlags()
		
		public virtual void  setFlags(System.String _flags)
		{
			flags = _flags;
		} //void setFlags(String _flags)
		
		public virtual char getMaximumIntlDiscFlag()
		{
			return maximumIntlDiscFlag;
		} //char getMaximumIntlDiscFlag()
		
		public virtual void  setMaximumIntlDiscFlag(char _maximumIntlDiscFlag)
		{
			maximumIntlDiscFlag = _maximumIntlDiscFlag;
		} //void setMaximumIntlDiscFlag(char _maximumIntlDiscFlag)
		
		public virtual void  setCfsLocation(System.String _cfsLocation)
		{
			cfsLocation = _cfsLocation;
		} //void setCfsLocation(String _cfsLocation)
		
		public virtual System.String getCfsLocation()
		{
			return cfsLocation;
		} //String getCfsLocation()
		
		public virtual System.String getCfsZip()
		{
			return cfsZip;
		} //String getCfsZip()
		
		public virtual void  setCfsZip(System.String _cfsZip)
		{
			cfsZip = _cfsZip;
		} //void setCfsZip(String _cfsZip)
		
		public virtual System.String getCfsOriginLocation()
		{
			return cfsOriginLocation;
		} //String getCfsOriginLocation()
		
		public virtual void  setCfsOriginLocation(System.String _cfsOriginLocation)
		{
			cfsOriginLocation = _cfsOriginLocation;
		} //void setCfsOriginLocation(String _cfsOriginLocation)
		
		public virtual int getDomMaximumDcv()
		{
			return domMaximumDcv;
		} //int getDomMaximumDcv()
		
		public virtual void  setDomMaximumDcv(int _domMaximumDcv)
		{
			domMaximumDcv = _domMaximumDcv;
		} //void setDomMaximumDcv(int _domMaximumDcv)
		
		public virtual int getIntlMaximumDcv()
		{
			return intlMaximumDcv;
		} //int getIntlMaximumDcv()
		
		public virtual void  setIntlMaximumDcv(int _intlMaximumDcv)
		{
			intlMaximumDcv = _intlMaximumDcv;
		} //void setIntlMaximumDcv(int _intlMaximumDcv)
		
		public virtual System.String getFlags1()
		{
			return flags1;
		} //String getFlags1()
		
		public virtual void  setFlags1(System.String _flags1)
		{
			flags1 = _flags1;
		} //void setFlags1(String _flags1)
		
		public virtual char getLineHaulChargeFlag()
		{
			return lineHaulChargeFlag;
		} //char getLineHaulChargeFlag()
		
		public virtual void  setLineHaulChargeFlag(char _lineHaulChargeFlag)
		{
			lineHaulChargeFlag = _lineHaulChargeFlag;
		} //void setLineHaulChargeFlag(char _lineHaulChargeFlag)
		
		public virtual char getZoneFlag()
		{
			return zoneFlag;
		} //char getZoneFlag()
		
		public virtual void  setZoneFlag(char _zoneFlag)
		{
			zoneFlag = _zoneFlag;
		} //void setZoneFlag(char _zoneFlag)
		
		public virtual int getDomesticDimDivisor()
		{
			return domesticDimDivisor;
		} //int getDomesticDimDivisor()
		
		public virtual void  setDomesticDimDivisor(int _domesticDimDivisor)
		{
			domesticDimDivisor = _domesticDimDivisor;
		} //void setDomesticDimDivisor(int _domesticDimDivisor)
		
		public virtual int getIntlDimDivisor()
		{
			return intlDimDivisor;
		} //int getIntlDimDivisor()
		
		public virtual void  setIntlDimDivisor(int _intlDimDivisor)
		{
			intlDimDivisor = _intlDimDivisor;
		} //void setIntlDimDivisor(int _intlDimDivisor)
		
		public virtual char get_5150LbsMaxWghtFlg()
		{
			return _5150LbsMaxWghtFlg;
		} //char get_5150LbsMaxWghtFlg()
		
		public virtual void  set_5150LbsMaxWghtFlg(char __5150LbsMaxWghtFlg)
		{
			_5150LbsMaxWghtFlg = __5150LbsMaxWghtFlg;
		} //void set_5150LbsMaxWghtFlg(char __5150LbsMaxWghtFlg)
		
		public virtual int getSosMaxWeight()
		{
			return sosMaxWeight;
		} //int getSosMaxWeight()
		
		public virtual void  setSosMaxWeight(int _sosMaxWeight)
		{
			sosMaxWeight = _sosMaxWeight;
		} //void setSosMaxWeight(int _sosMaxWeight)

		public virtual String getRatingCurrency()
		{
			return ratingCurrency;
		} //String getRatingCurrency()
		
		public virtual void  setRatingCurrency(String _ratingCurrency)
		{
			ratingCurrency = _ratingCurrency;
		} //void setRatingCurrency(String _ratingCurrency)
		
		public virtual int  getIntlDimDivisor1()
		{
			return intlDimDivisor1;
		} //int getIntlDimDivisor1()
		
		public virtual void  setIntlDimDivisor1(int _intlDimDivisor1)
		{
			intlDimDivisor1 = _intlDimDivisor1;
		} //void setIntlDimDivisor1(int _intlDimDivisor1)
		
		public virtual char  getGsaFlag()
		{
			return gsaFlag;
		} //char getGsaFlag()
		
		public virtual void  setGsaFlag(char _gsaFlag)
		{
			gsaFlag = _gsaFlag;
		} //void setGsaFlag(char _gsaFlag)
		
		public virtual System.String getServicesFlags()
		{
			return servicesFlags;
		} //String getServicesFlags()
		
		public virtual void  setServicesFlags(System.String _servicesFlags)
		{
			servicesFlags = _servicesFlags;
		} //void setServicesFlags(String _servicesFlags)
		
		public virtual int getDomHvywghtDimDivisor()
		{
			return domHvywghtDimDivisor;
		} //int getDomHvywghtDimDivisor()
		
		public virtual void  setDomHvywghtDimDivisor(int _domHvywghtDimDivisor)
		{
			domHvywghtDimDivisor = _domHvywghtDimDivisor;
		} //void setDomHvywghtDimDivisor(int _domHvywghtDimDivisor)
		
		public virtual int getIntraCanadaCpeScale()
		{
			return intraCanadaCpeScale;
		} //int getIntraCanadaCpeScale()
		
		public virtual void  setIntraCanadaCpeScale(int _intraCanadaCpeScale)
		{
			intraCanadaCpeScale = _intraCanadaCpeScale;
		} //void setIntraCanadaCpeScale(int _intraCanadaCpeScale)
		
		/// <summary>Settings for bundle By Ref</summary>
		public virtual char getBundleByReferenceOn()
		{
			return bundleByReferenceOn;
		} //char getBundleByReferenceOn()
		
		public virtual void  setBundleByReferenceOn(char _bundleByReferenceOn)
		{
			bundleByReferenceOn = _bundleByReferenceOn;
		} //void setBundleByReferenceOn(char _bundleByReferenceOn)
		
		public virtual int getBundleByRefSortLng()
		{
			return bundleByRefSortLng;
		} //int getBundleByRefSortLng()
		
		public virtual void  setBundleByRefSortLng(int _bundleByRefSortLng)
		{
			bundleByRefSortLng = _bundleByRefSortLng;
		} //void setBundleByRefSortLng(int _bundleByRefSortLng)
		
		public virtual char getIesIndicator()
		{
			return iesIndicator;
		} //char getIesIndicator()
		
		public virtual void  setIesIndicator(char _iesIndicator)
		{
			iesIndicator = _iesIndicator;
		} //void setIesIndicator(char _iesIndicator)
		
		public virtual char getDesIndicator()
		{
			return desIndicator;
		} //char getDesIndicator()
		
		public virtual void  setDesIndicator(char _desIndicator)
		{
			desIndicator = _desIndicator;
		} //void setDesIndicator(char _desIndicator)
		
		public virtual int getPuertoRicoDimDivisor()
		{
			return puertoRicoDimDivisor;
		} //int getPuertoRicoDimDivisor()
		
		public virtual void  setPuertoRicoDimDivisor(int _puertoRicoDimDivisor)
		{
			puertoRicoDimDivisor = _puertoRicoDimDivisor;
		} //void setPuertoRicoDimDivisor(int _puertoRicoDimDivisor)
		
		public virtual char getYUnknown()
		{
			return yUnknown;
		} //char getYUnknown()
		
		public virtual void  setYUnknown(char _yUnknown)
		{
			yUnknown = _yUnknown;
		} //void setYUnknown(char _yUnknown)
		
		public virtual System.String getSpecialFlags1()
		{
			return specialFlags1;
		} //String getSpecialFlags1()
		
		public virtual void  setSpecialFlags1(System.String _specialFlags1)
		{
			specialFlags1 = _specialFlags1;
		} //void setSpecialFlags1(String _specialFlags1)
		
		public virtual int getShipment5lbMinimum()
		{
			return shipment5lbMinimum;
		} //int getShipment5lbMinimum()
		
		public virtual void  setShipment5lbMinimum(int _shipment5lbMinimum)
		{
			shipment5lbMinimum = _shipment5lbMinimum;
		} //void setShipment5lbMinimum(int _shipment5lbMinimum)
		
		public virtual int getPurpleCwtMinimum()
		{
			return purpleCwtMinimum;
		} //int getPurpleCwtMinimum()
		
		public virtual void  setPurpleCwtMinimum(int _purpleCwtMinimum)
		{
			purpleCwtMinimum = _purpleCwtMinimum;
		} //void setPurpleCwtMinimum(int _purpleCwtMinimum)
		
		public virtual int getLessthanCCFootdomesticDimDivisor()
		{
			return lessthanCCFootdomesticDimDivisor;
		} //int getLessthanCCFootdomesticDimDivisor()
		
		public virtual void  setLessthanCCFootdomesticDimDivisor(int _lessthanCCFootdomesticDimDivisor)
		{
			lessthanCCFootdomesticDimDivisor = _lessthanCCFootdomesticDimDivisor;
		} //void setLessthanCCFootdomesticDimDivisor(int _lessthanCCFootdomesticDimDivisor)
		
		public virtual int getLessthanCCFootpuertoRicoDimDivisor()
		{
			return lessthanCCFootpuertoRicoDimDivisor;
		} //int getLessthanCCFootpuertoRicoDimDivisor()
		
		public virtual void  setLessthanCCFootpuertoRicoDimDivisor(int _lessthanCCFootpuertoRicoDimDivisor)
		{
			lessthanCCFootpuertoRicoDimDivisor = _lessthanCCFootpuertoRicoDimDivisor;
		} //void setLessthanCCFootpuertoRicoDimDivisor(int _lessthanCCFootpuertoRicoDimDivisor)
		
		/// <summary>Natural Boundaries Information</summary>
		public virtual String getNatbAddrLine1()
		{
			return natbAddrLine1;
		} //String getNatbAddrLine1()
		
		public virtual void  setNatbAddrLine1(String _natbAddrLine1)
		{
			natbAddrLine1 = _natbAddrLine1;
		} //void setNatbAddrLine1(String _natbAddrLine1)
		
		public virtual String getNatbAddrLine2()
		{
			return natbAddrLine2;
		} //String getNatbAddrLine2()
		
		public virtual void  setNatbAddrLine2(String _natbAddrLine2)
		{
			natbAddrLine2 = _natbAddrLine2;
		} //void setNatbAddrLine2(String _natbAddrLine2)
		
		public virtual String getNatbCity()
		{
			return natbCity;
		} //String getNatbCity()
		
		public virtual void  setNatbCity(String _natbCity)
		{
			natbCity = _natbCity;
		} //void setNatbCity(String _natbCity)
		
		public virtual String getNatbState()
		{
			return natbState;
		} //String getNatbState()
		
		public virtual void  setNatbState(String _natbState)
		{
			natbState = _natbState;
		} //void setNatbState(String _natbState)
		
		public virtual char getNatbPOEnabled()
		{
			return natbPOEnabled;
		} //char getNatbPOEnabled()
		
		public virtual void  setNatbPOEnabled(char _natbPOEnabled)
		{
			natbPOEnabled = _natbPOEnabled;
		} //void setNatbPOEnabled(char _natbPOEnabled)
		
		public virtual char getNatbESEnabled()
		{
			return natbESEnabled;
		} //char getNatbESEnabled()
		
		public virtual void  setNatbESEnabled(char _natbESEnabled)
		{
			natbESEnabled = _natbESEnabled;
		} //void setNatbESEnabled(char _natbESEnabled)
		
		public virtual char getNatbSOEnabled()
		{
			return natbSOEnabled;
		} //char getNatbSOEnabled()
		
		public virtual void  setNatbSOEnabled(char _natbSOEnabled)
		{
			natbSOEnabled = _natbSOEnabled;
		} //void setNatbSOEnabled(char _natbSOEnabled)
		
		public virtual char getNatbF1Enabled()
		{
			return natbF1Enabled;
		} //char getNatbF1Enabled()
		
		public virtual void  setNatbF1Enabled(char _natbF1Enabled)
		{
			natbF1Enabled = _natbF1Enabled;
		} //void setNatbF1Enabled(char _natbF1Enabled)
		
		public virtual char getNatbF2Enabled()
		{
			return natbF2Enabled;
		} //char getNatbF2Enabled()
		
		public virtual void  setNatbF2Enabled(char _natbF2Enabled)
		{
			natbF2Enabled = _natbF2Enabled;
		} //void setNatbF2Enabled(char _natbF2Enabled)
		
		public virtual char getNatbF0Enabled()
		{
			return natbF0Enabled;
		} //char getNatbF0Enabled()
		
		public virtual void  setNatbF0Enabled(char _natbF0Enabled)
		{
			natbF0Enabled = _natbF0Enabled;
		} //void setNatbF0Enabled(char _natbF0Enabled)
		
		public virtual char getNatbXSEnabled()
		{
			return natbXSEnabled;
		} //char getNatbXSEnabled()
		
		public virtual void  setNatbXSEnabled(char _natbXSEnabled)
		{
			natbXSEnabled = _natbXSEnabled;
		} //void setNatbXSEnabled(char _natbXSEnabled)
		
		public virtual char getNatbF3Enabled()
		{
			return natbF3Enabled;
		} //char getNatbF3Enabled()
		
		public virtual void  setNatbF3Enabled(char _natbF3Enabled)
		{
			natbF3Enabled = _natbF3Enabled;
		} //void setNatbF3Enabled(char _natbF3Enabled)
		
		public virtual char getNatbGroundEnabled()
		{
			return natbGroundEnabled;
		} //char getNatbGroundEnabled()
		
		public virtual void  setNatbGroundEnabled(char _natbGroundEnabled)
		{
			natbGroundEnabled = _natbGroundEnabled;
		} //void setNatbGroundEnabled(char _natbGroundEnabled)
		
		public virtual char getNatbGrndHomeDelEnabled()
		{
			return natbGrndHomeDelEnabled;
		} //char getNatbGrndHomeDelEnabled()
		
		public virtual void  setNatbGrndHomeDelEnabled(char _natbGrndHomeDelEnabled)
		{
			natbGrndHomeDelEnabled = _natbGrndHomeDelEnabled;
		} //void setNatbGrndHomeDelEnabled(char _natbGrndHomeDelEnabled)
		
		public virtual long getOverSizeMinWeight()
		{
			return overSizeMinWeight;
		} //long getOverSizeMinWeight()
		
		public virtual void  setOverSizeMinWeight(long _overSizeMinWeight)
		{
			overSizeMinWeight = _overSizeMinWeight;
		} //void setOverSizeMinWeight(long _overSizeMinWeight)
		
		public virtual char getNriFlag()
		{
			return nriFlag;
		} //char getNriFlag()
		
		public virtual void  setNriFlag(char _nriFlag)
		{
			nriFlag = _nriFlag;
		} //void setNriFlag(char _nriFlag)
		
		public virtual char getGaaFlag()
		{
			return gaaFlag;
		} //char getGaaFlag()
		
		public virtual void  setGaaFlag(char _gaaFlag)
		{
			gaaFlag = _gaaFlag;
		} //void setGaaFlag(char _gaaFlag)
		
		/// <summary>
		/// Gets the min shipment wgt allowed. Defaults to 0.
		/// </summary>
		/// <returns>long min_shipment_wgt</returns>
		public virtual long getMinimumShipmentWeight()
		{
			return minimumShipmentWeight;
		} //long getMinimumShipmentWeight()
		
		/// <summary>
		/// Sets the min shipment wgt allowed.
		/// </summary>
		/// <param name="value">min_shipment_wgt</param>
		public virtual void  setMinimumShipmentWeight(long value)
		{
			minimumShipmentWeight = value;
		} //void setMinimumShipmentWeight(long value)
		
		/// <summary>
		/// Gets the avg_package_wgt . Defaults to 0.
		/// </summary>
		/// <returns>long average package weight</returns>
		public virtual long getAveragePackageWeight()
		{
			return averagePackageWeight;
		} //long getAveragePackageWeight()
		
		/// <summary>
		/// Sets the avg_package_wgt.
		/// </summary>
		/// <param name="value">average package weight</param>
		public virtual void  setAveragePackageWeight(long value)
		{
			averagePackageWeight = value;
		} //void setAveragePackageWeight(long value)
		
		/// <summary>
		/// Gets the  multiplier protectionFlag
		/// Following Boolean values will have to be inserted in to database as
		/// Y/N indicating the multiplierprotection flag is active or Not.
		/// </summary>
		/// <returns>Boolean multiplierProtectionFlag</returns>
		public virtual bool getMultiplierProtectionFlag()
		{
			return multiplierProtectionFlag;
		} //boolean getMultiplierProtectionFlag()
		
		/// <summary>
		/// Sets the  multiplier protectionFlag
		/// </summary>
		/// <param name="value">multiplierProtectionFlag</param>
		public virtual void  setMultiplierProtectionFlag(bool value)
		{
			multiplierProtectionFlag = value;
		} //void setMultiplierProtectionFlag(boolean value)
		
		public virtual int getIEFMinimum()
		{
			return IEFMinimum;
		} //int getIEFMinimum()
		
		public virtual void  setIEFMinimum(int minimum)
		{
			IEFMinimum = minimum;
		} //void setIEFMinimum(int minimum)
		
		public virtual char getSmartPostEnabled()
		{
			return smartPostEnabled;
		} //char getSmartPostEnabled()
		
		public virtual void  setSmartPostEnabled(char value)
		{
			smartPostEnabled = value;
		} //void setSmartPostEnabled(char value)
		
		public virtual String getSmartPostCustomerId()
		{
			return smartPostCustomerId;
		} //String getSmartPostCustomerId()
		
		public virtual void  setSmartPostCustomerId(String value)
		{
			smartPostCustomerId = value;
		} //void setSmartPostCustomerId(String value)
		
		public virtual char getPickupCarrierDesignation()
		{
			return pickupCarrierDesignation;
		} //char getPickupCarrierDesignation()
		
		public virtual void  setPickupCarrierDesignation(char value)
		{
			pickupCarrierDesignation = value;
		} //void setPickupCarrierDesignation(char value)
		
		/// <summary> @set the domesticBoxMBW.</summary>
		/// <param name="domesticBoxMBW">domesticBoxMBW
		/// </param>
		public virtual void  setDomesticBoxMBW(int domesticBoxMBW)
		{
			this.domesticBoxMBW = domesticBoxMBW;
		} //void setDomesticBoxMBW(int domesticBoxMBW)
		
		/// <summary> Gets the domesticBoxMBW.</summary>
		/// <returns> int</returns>
		public virtual int getDomesticBoxMBW()
		{
			return domesticBoxMBW;
		} //int getDomesticBoxMBW()
		
		/// <summary> Gets the domesticTubeMBW.</summary>
		/// <returns> int
		/// </returns>
		public virtual int getDomesticTubeMBW()
		{
			return domesticTubeMBW;
		} //int getDomesticTubeMBW()
		
		/// <summary> @set the domesticTubeMBW.
		/// 
		/// </summary>
		/// <param name="domesticTubeMBW">domesticTubeMBW
		/// </param>
		public virtual void  setDomesticTubeMBW(int domesticTubeMBW)
		{
			this.domesticTubeMBW = domesticTubeMBW;
		} //void setDomesticTubeMBW(int domesticTubeMBW)
		
		/// <summary> Gets the IntlBoxMBW.</summary>
		/// <returns> int
		/// </returns>
		public virtual int getIntlBoxMBW()
		{
			return intlBoxMBW;
		} //int getIntlBoxMBW()
		
		/// <summary> @set the IntlBoxMBW.
		/// 
		/// </summary>
		/// <param name="intlBoxMBW">intlBoxMBW
		/// </param>
		public virtual void  setIntlBoxMBW(int intlBoxMBW)
		{
			this.intlBoxMBW = intlBoxMBW;
		} //void setIntlBoxMBW(int intlBoxMBW)
		
		/// <summary> Gets the IntlTubeMBW.</summary>
		/// <returns> int
		/// </returns>
		public virtual int getIntlTubeMBW()
		{
			return intlTubeMBW;
		} //int getIntlTubeMBW()
		
		/// <summary> @set the IntlTubeMBW.
		/// 
		/// </summary>
		/// <param name="intlTubeMBW">intlTubeMBW
		/// </param>
		public virtual void  setIntlTubeMBW(int intlTubeMBW)
		{
			this.intlTubeMBW = intlTubeMBW;
		} //void setIntlTubeMBW(int intlTubeMBW)
		
		public Customer()
		{
			minimumShipmentWeight = 0;
			averagePackageWeight = 0;
			multiplierProtectionFlag = false;
			// SmartPost starts off as 'N' and the customer id as an empty string, not null.
			smartPostEnabled = 'N';
			smartPostCustomerId = "";
			pickupCarrierDesignation = '\u0000';
		} //void Customer()
		
		/// <summary>
		/// Copy constructor: builds a field-by-field copy through the setters after applying the
		/// same defaults as the no-argument constructor. value must not be null, or the first
		/// getter call fails.
		/// </summary>
		public Customer(Customer value)
		{
			minimumShipmentWeight = 0;
			averagePackageWeight = 0;
			multiplierProtectionFlag = false;
			smartPostEnabled = 'N';
			smartPostCustomerId = "";
			pickupCarrierDesignation = '\u0000';
			// String fields copy the reference; since strings cannot change, the copy stays
			// independent anyway.
			setAccountNumber(value.getAccountNumber());
			setStartDate(value.getStartDate());
			setEndDate(value.getEndDate());
			setLocalRevenueBand(value.getLocalRevenueBand());
			setNationalRevenueBand(value.getNationalRevenueBand());
			setCashOnlyFlag(value.getCashOnlyFlag());
			setEdiCustomerFlag(value.getEdiCustomerFlag());
			setMeterRatingFlag(value.getMeterRatingFlag());
			setBillToAccountNumber(value.getBillToAccountNumber());
			setMinimumBundleWeight(value.getMinimumBundleWeight());
			setMaximumBundleWeight(value.getMaximumBundleWeight());
			setBestHundredWghtFlag(value.getBestHundredWghtFlag());
			setOversizeMinimumWeight(value.getOversizeMinimumWeight());
			setHundredWeightFlag(value.getHundredWeightFlag());
			setHundredPoundWeight(value.getHundredPoundWeight());
			setSpecialFlags(value.getSpecialFlags());
			setMinimumIpfWeight(value.getMinimumIpfWeight());
			setFlags(value.getFlags());
			setMaximumIntlDiscFlag(value.getMaximumIntlDiscFlag());
			setCfsLocation(value.getCfsLocation());
			setCfsZip(value.getCfsZip());
			setCfsOriginLocation(value.getCfsOriginLocation());
			setDomMaximumDcv(value.getDomMaximumDcv());
			setIntlMaximumDcv(value.getIntlMaximumDcv());
			setFlags1(value.getFlags1());
			setLineHaulChargeFlag(value.getLineHaulChargeFlag());
			setZoneFlag(value.getZoneFlag());
			setDomesticDimDivisor(value.getDomesticDimDivisor());
			setIntlDimDivisor(value.getIntlDimDivisor());
			set_5150LbsMaxWghtFlg(value.get_5150LbsMaxWghtFlg());
			setSosMaxWeight(value.getSosMaxWeight());
			setRatingCurrency(value.getRatingCurrency());
			setIntlDimDivisor1(value.getIntlDimDivisor1());
			setGsaFlag(value.getGsaFlag());
			setServicesFlags(value.getServicesFlags());
			setDomHvywghtDimDivisor(value.getDomHvywghtDimDivisor());
			setIntraCanadaCpeScale(value.getIntraCanadaCpeScale());
			setBundleByReferenceOn(value.getBundleByReferenceOn());
			setBundleByRefSortLng(value.getBundleByRefSortLng());
			setIesIndicator(value.getIesIndicator());
			setDesIndicator(value.getDesIndicator());
			setPuertoRicoDimDivisor(value.getPuertoRicoDimDivisor());
			setYUnknown(value.getYUnknown());
			setSpecialFlags1(value.getSpecialFlags1());
			setShipment5lbMinimum(value.getShipment5lbMinimum());
			setPurpleCwtMinimum(value.getPurpleCwtMinimum());
			setLessthanCCFootdomesticDimDivisor(value.getLessthanCCFootdomesticDimDivisor());
			setLessthanCCFootpuertoRicoDimDivisor(value.getLessthanCCFootpuertoRicoDimDivisor());
			setNatbAddrLine1(value.getNatbAddrLine1());
			setNatbAddrLine2(value.getNatbAddrLine2());
			setNatbCity(value.getNatbCity());
			setNatbState(value.getNatbState());
			setNatbPOEnabled(value.getNatbPOEnabled());
			setNatbESEnabled(value.getNatbESEnabled());
			setNatbSOEnabled(value.getNatbSOEnabled());
			setNatbF1Enabled(value.getNatbF1Enabled());
			setNatbF2Enabled(value.getNatbF2Enabled());
			setNatbF0Enabled(value.getNatbF0Enabled());
			setNatbXSEnabled(value.getNatbXSEnabled());
			setNatbF3Enabled(value.getNatbF3Enabled());
			setNatbGroundEnabled(value.getNatbGroundEnabled());
			setNatbGrndHomeDelEnabled(value.getNatbGrndHomeDelEnabled());
			setOverSizeMinWeight(value.getOverSizeMinWeight());
			setNriFlag(value.getNriFlag());
			setGaaFlag(value.getGaaFlag());
			setMinimumShipmentWeight(value.getMinimumShipmentWeight());
			setAveragePackageWeight(value.getAveragePackageWeight());
			setMultiplierProtectionFlag(value.getMultiplierProtectionFlag());
			setIEFMinimum(value.getIEFMinimum());
			// The SmartPost id and flag set here replace the defaults assigned at the top of this
			// constructor.
			setSmartPostCustomerId(value.getSmartPostCustomerId());
			setSmartPostEnabled(value.getSmartPostEnabled());
			setPickupCarrierDesignation(value.getPickupCarrierDesignation());
			setDomesticBoxMBW(value.getDomesticBoxMBW());
			setDomesticTubeMBW(value.getDomesticTubeMBW());
			setIntlBoxMBW(value.getIntlBoxMBW());
			setIntlTubeMBW(value.getIntlTubeMBW());
		} //void Customer(Customer value)
        /// <summary>
        /// Shallow copy after the runtime's Java clone step; like the copy constructor, this
        /// copies every field, including cfsLocation and lineHaulChargeFlag.
        /// </summary>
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
	} //End of class definition 'Customer'
} //End of package definition 'com.priravik.rate.express.Entities'
