using System;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.Entities
{
	/// <summary> This class models the CountryIndex_dtl Data Structure.
	/// </summary>
	[Serializable]
	public class CountryIndex_dtl : java.io.Serializable
	{/// <summary> Serial Version ID
	/// </summary>
		private const long serialVersionUID = 1L;
		
		/// <summary> Attributes.
		/// </summary>
		private System.String countryCode;
		private System.String ipRatescale;
		private System.String cpkRatescale;
		private System.String olRatescale;
		private System.String iesRatescale;
		private System.String ipfsRatescale;
		private System.String filRatescale;
		private System.String fipRatescale;
		private System.String fiRatescale;
		private System.String _10kgBox;
		private System.String _25kgBox;
		private char hvywtDiscFlag;
		private char docDiscFalg;
		private System.String ieRatescale;
		private System.String iefAtaRatescale;
		private System.String iefDtaRatescale;
		private System.String iefAtdRatescale;
		private System.String iefDtdRatescale;
		private System.String ipfAtaRatescale;
		private System.String ipfDtaRatescale;
		private System.String ipfAtdRatescale;
		private System.String ipfDtdRatescale;
		
		
		/// <summary> isFrozen.
		/// * Method to find Countryindeeex_dtl to see if Frozen rateScale is valid.
		/// * @param int serviceType - Service Type.
		/// * @return  boolean true/false.
		/// </summary>
		public virtual bool isFrozen(int serviceType)
		{
			System.String ipfsRateScale = getIpfsRatescale();
			if (ipfsRateScale == null || System.String.Equals(ipfsRateScale, ""))
				return false;
			return true;
		}
		
		
		
		/// <summary> getRateScaleByService.
		/// * Method to find rateScale from Countryindeeex_dtl by serviceCode.
		/// * @param int serviceType - Service Type.
		/// * @param boolean dropOff - true or false.
		/// * @param boolean holdAtLocation - true or false.
		/// * @return  LOGICKEY ( it is string which refers the current rate scale
		/// * associated with particular service.For example if we are looking for ipfs rateScale
		/// *  and ipfs rate scale does not exist for  particular country .we will
		/// * look  further for ipfsAta ,ipfsDta,ipfsAtd /ipfsDtd based on dropOff
		/// * and HOLD AT location flags and return the appropriate string.
		/// * 
		/// * If service does not exist for a particular country then we return
		/// * null
		/// </summary>
		public virtual System.String getRateScaleByService(int serviceType, bool dropOff, bool holdAtLocation)
		{
			System.String rateScale = null;
			
			// Unknown service codes fall to the default branch and return null, which callers read
			// as no rate scale for this country.
			switch (serviceType)
			{
				
				case 1: 
					rateScale = getIpRatescale();
					break;
				
				case 2: 
					rateScale = getCpkRatescale();
					break;
				
				case 6: 
					rateScale = getOlRatescale();
					break;
				
				case 5: 
					rateScale = getIesRatescale();
					break;
				
				case 7: 
					rateScale = getIpfsRatescale();
					// When the direct ipfs scale is null or empty, code 7 falls back to one of
					// four scales chosen by the drop-off and hold-at-location flags.
					if (System.String.Equals(rateScale, null) || System.String.Equals(rateScale, ""))
					{
						// The four branches cover every combination of the two flags, so exactly
						// one variant is picked; that variant may itself be null.
						if (dropOff && holdAtLocation)
							rateScale = getIpfAtaRatescale();
						else if (!dropOff && holdAtLocation)
							rateScale = getIpfDtaRatescale();
						else if (dropOff && !holdAtLocation)
							rateScale = getIpfAtdRatescale();
						else if (!dropOff && !holdAtLocation)
							rateScale = getIpfDtdRatescale();
					}
					break;
				
				// Codes 66, 62 and 61 map to three distinct scales; the case order here has no
				// effect on the result.
				case 66: 
					rateScale = getFilRatescale();
					break;
				
				case 62: 
					rateScale = getFipRatescale();
					break;
				
				case 61: 
					rateScale = getFiRatescale();
					break;
				
				// Codes 15 and 25 return the 10 kg and 25 kg box scales rather than a named rate
				// scale field.
				case 15: 
					rateScale = get_10kgBox();
					break;
				
				case 25: 
					rateScale = get_25kgBox();
					break;
				
				case 41: 
					rateScale = getIeRatescale();
					break;
				
				// Code 86 has no direct scale and always picks by the flags; for example drop-off
				// true with hold false returns the ief Atd scale.
				case 86: 
					if (dropOff && holdAtLocation)
						rateScale = getIefAtaRatescale();
					else if (!dropOff && holdAtLocation)
						rateScale = getIefDtaRatescale();
					else if (dropOff && !holdAtLocation)
						rateScale = getIefAtdRatescale();
					else if (!dropOff && !holdAtLocation)
						rateScale = getIefDtdRatescale();
					break;
				
				default: 
					rateScale = null;
					break;
				
			}
			
			return rateScale;
		}
		
		
		/// <summary> getCountryCode
		/// </summary>
		public virtual System.String getCountryCode()
		{
			return countryCode;
		}
		
		
		/// <summary> setCountryCode
		/// </summary>
		public virtual void  setCountryCode(System.String _countryCode)
		{
			countryCode = _countryCode;
		}
		
		
		/// <summary> getIpRatescale
		/// </summary>
		public virtual System.String getIpRatescale()
		{
			return ipRatescale;
		}
		
		
		/// <summary> setIpRatescale
		/// </summary>
		public virtual void  setIpRatescale(System.String _ipRatescale)
		{
			ipRatescale = _ipRatescale;
		}
		
		
		/// <summary> getCpkRatescale
		/// </summary>
		public virtual System.String getCpkRatescale()
		{
			return cpkRatescale;
		}
		
		
		/// <summary> setCpkRatescale
		/// </summary>
		public virtual void  setCpkRatescale(System.String _cpkRatescale)
		{
			cpkRatescale = _cpkRatescale;
		}
		
		
		/// <summary> getOlRatescale
		/// </summary>
		public virtual System.String getOlRatescale()
		{
			return olRatescale;
		}
		
		
		/// <summary> setOlRatescale
		/// </summary>
		public virtual void  setOlRatescale(System.String _olRatescale)
		{
			olRatescale = _olRatescale;
		}
		
		
		/// <summary> getIesRatescale
		/// </summary>
		public virtual System.String getIesRatescale()
		{
			return iesRatescale;
		}
		
		
		/// <summary> setIesRatescale
		/// </summary>
		public virtual void  setIesRatescale(System.String _iesRatescale)
		{
			iesRatescale = _iesRatescale;
		}
		
		
		/// <summary> getIpfsRatescale
		/// </summary>
		public virtual System.String getIpfsRatescale()
		{
			return ipfsRatescale;
		}
		
		
		/// <summary> setIpfsRatescale
		/// </summary>
		public virtual void  setIpfsRatescale(System.String _ipfsRatescale)
		{
			ipfsRatescale = _ipfsRatescale;
		}
		
		
		/// <summary> getFilRatescale
		/// </summary>
		public virtual System.String getFilRatescale()
		{
			return filRatescale;
		}
		
		
		/// <summary> setFilRatescale
		/// </summary>
		public virtual void  setFilRatescale(System.String _filRatescale)
		{
			filRatescale = _filRatescale;
		}
		
		
		/// <summary> getFipRatescale
		/// </summary>
		public virtual System.String getFipRatescale()
		{
			return fipRatescale;
		}
		
		
		/// <summary> setFipRatescale
		/// </summary>
		public virtual void  setFipRatescale(System.String _fipRatescale)
		{
			fipRatescale = _fipRatescale;
		}
		
		
		/// <summary> getFiRatescale
		/// </summary>
		public virtual System.String getFiRatescale()
		{
			return fiRatescale;
		}
		
		
		/// <summary> setFiRatescale
		/// </summary>
		public virtual void  setFiRatescale(System.String _fiRatescale)
		{
			fiRatescale = _fiRatescale;
		}
		
		
		/// <summary> get_10kgBox
		/// </summary>
		public virtual System.String get_10kgBox()
		{
			return _10kgBox;
		}
		
		
		/// <summary> set_10kgBox
		/// </summary>
		public virtual void  set_10kgBox(System.String __10kgBox)
		{
			_10kgBox = __10kgBox;
		}
		
		
		/// <summary> get_25kgBox
		/// </summary>
		public virtual System.String get_25kgBox()
		{
			return _25kgBox;
		}
		
		
		/// <summary> set_25kgBox
		/// </summary>
		public virtual void  set_25kgBox(System.String __25kgBox)
		{
			_25kgBox = __25kgBox;
		}
		
		
		/// <summary> getHvywtDiscFlag
		/// </summary>
		public virtual char getHvywtDiscFlag()
		{
			return hvywtDiscFlag;
		}
		
		
		/// <summary> setHvywtDiscFlag
		/// </summary>
		public virtual void  setHvywtDiscFlag(char _hvywtDiscFlag)
		{
			hvywtDiscFlag = _hvywtDiscFlag;
		}
		
		
		/// <summary> getDocDiscFalg
		/// </summary>
		public virtual char getDocDiscFalg()
		{
			return docDiscFalg;
		}
		
		
		/// <summary> setDocDiscFalg
		/// </summary>
		public virtual void  setDocDiscFalg(char _docDiscFalg)
		{
			docDiscFalg = _docDiscFalg;
		}
		
		
		/// <summary> getIeRatescale
		/// </summary>
		public virtual System.String getIeRatescale()
		{
			return ieRatescale;
		}
		
		
		/// <summary> setIeRatescale
		/// </summary>
		public virtual void  setIeRatescale(System.String _ieRatescale)
		{
			ieRatescale = _ieRatescale;
		}
		
		
		/// <summary> getIefAtaRatescale
		/// </summary>
		public virtual System.String getIefAtaRatescale()
		{
			return iefAtaRatescale;
		}
		
		
		/// <summary> setIefAtaRatescale
		/// </summary>
		public virtual void  setIefAtaRatescale(System.String _iefAtaRatescale)
		{
			iefAtaRatescale = _iefAtaRatescale;
		}
		
		
		/// <summary> getIefDtaRatescale
		/// </summary>
		public virtual System.String getIefDtaRatescale()
		{
			return iefDtaRatescale;
		}
		
		
		/// <summary> setIefDtaRatescale
		/// </summary>
		public virtual void  setIefDtaRatescale(System.String _iefDtaRatescale)
		{
			iefDtaRatescale = _iefDtaRatescale;
		}
		
		
		/// <summary> getIefAtdRatescale
		/// </summary>
		public virtual System.String getIefAtdRatescale()
		{
			return iefAtdRatescale;
		}
		
		
		/// <summary> setIefAtdRatescale
		/// </summary>
		public virtual void  setIefAtdRatescale(System.String _iefAtdRatescale)
		{
			iefAtdRatescale = _iefAtdRatescale;
		}
		
		
		/// <summary> getIefDtdRatescale
		/// </summary>
		public virtual System.String getIefDtdRatescale()
		{
			return iefDtdRatescale;
		}
		
		
		/// <summary> setIefDtdRatescale
		/// </summary>
		public virtual void  setIefDtdRatescale(System.String _iefDtdRatescale)
		{
			iefDtdRatescale = _iefDtdRatescale;
		}
		
		
		/// <summary> getIpfAtaRatescale
		/// </summary>
		public virtual System.String getIpfAtaRatescale()
		{
			return ipfAtaRatescale;
		}
		
		
		/// <summary> setIpfAtaRatescale
		/// </summary>
		public virtual void  setIpfAtaRatescale(System.String _ipfAtaRatescale)
		{
			ipfAtaRatescale = _ipfAtaRatescale;
		}
		
		
		/// <summary> getIpfDtaRatescale
		/// </summary>
		public virtual System.String getIpfDtaRatescale()
		{
			return ipfDtaRatescale;
		}
		
		
		/// <summary> setIpfDtaRatescale
		/// </summary>
		public virtual void  setIpfDtaRatescale(System.String _ipfDtaRatescale)
		{
			ipfDtaRatescale = _ipfDtaRatescale;
		}
		
		
		/// <summary> getIpfAtdRatescale
		/// </summary>
		public virtual System.String getIpfAtdRatescale()
		{
			return ipfAtdRatescale;
		}
		
		
		/// <summary> setIpfAtdRatescale
		/// </summary>
		public virtual void  setIpfAtdRatescale(System.String _ipfAtdRatescale)
		{
			ipfAtdRatescale = _ipfAtdRatescale;
		}
		
		
		/// <summary> getIpfDtdRatescale
		/// </summary>
		public virtual System.String getIpfDtdRatescale()
		{
			return ipfDtdRatescale;
		}
		
		
		/// <summary> setIpfDtdRatescale
		/// </summary>
		public virtual void  setIpfDtdRatescale(System.String _ipfDtdRatescale)
		{
			ipfDtdRatescale = _ipfDtdRatescale;
		}
		
		
		/// <summary> NullConstructor of the class
		/// *
		/// * CountryIndex_dtl() - Provides the basic structure for the class.
		/// *
		/// </summary>
		public CountryIndex_dtl()
		{
		}
		
		
		/// <summary> Constructor of the class
		/// *
		/// * CountryIndex_dtl() - Provides the overloaded constructor
		/// * for the class.
		/// *
		/// </summary>
		public CountryIndex_dtl(CountryIndex_dtl value)
		{
			// Every field is copied through the overridable setters; strings and chars are
			// immutable, so the copy is fully independent.
			this.setCountryCode(value.getCountryCode());
			this.setIpRatescale(value.getIpRatescale());
			this.setCpkRatescale(value.getCpkRatescale());
			this.setOlRatescale(value.getOlRatescale());
			this.setIesRatescale(value.getIesRatescale());
			this.setIpfsRatescale(value.getIpfsRatescale());
			this.setFilRatescale(value.getFilRatescale());
			this.setFipRatescale(value.getFipRatescale());
			this.setFiRatescale(value.getFiRatescale());
			this.set_10kgBox(value.get_10kgBox());
			this.set_25kgBox(value.get_25kgBox());
			// The two flag fields are chars, so an unset flag copies as the null character rather
			// than a letter.
			this.setHvywtDiscFlag(value.getHvywtDiscFlag());
			this.setDocDiscFalg(value.getDocDiscFalg());
			this.setIeRatescale(value.getIeRatescale());
			this.setIefAtaRatescale(value.getIefAtaRatescale());
			this.setIefDtaRatescale(value.getIefDtaRatescale());
			this.setIefAtdRatescale(value.getIefAtdRatescale());
			this.setIefDtdRatescale(value.getIefDtdRatescale());
			this.setIpfAtaRatescale(value.getIpfAtaRatescale());
			this.setIpfDtaRatescale(value.getIpfDtaRatescale());
			this.setIpfAtdRatescale(value.getIpfAtdRatescale());
			this.setIpfDtdRatescale(value.getIpfDtdRatescale());
		}
	}
}
