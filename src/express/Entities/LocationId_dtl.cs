/*
 * Holds one location's rate-scale codes, one string per service, plus two single-character
 * discount flags, and picks the code that applies to a requested service. getRateScaleByService
 * maps a numeric service code to one of the fields; for two freight codes it also uses the
 * drop-off and hold-at-location choices. isFrozen reports whether the ipfs scale is filled in. The
 * copy constructor duplicates every field through the setters, so any field added later must be
 * added there too. Objects start empty and are filled through the setters, which check and default
 * nothing.
 */
namespace com.priravik.rate.express.Entities
{
	
	public class LocationId_dtl:java.io.Serializable
	{
        private const long serialVersionUID = 1L;

		private System.String countryCode;

		private System.String locId;

		private System.String ipRatescale;

		private System.String cpkRatescale;

		private System.String olRatescale;

		private System.String iesRatescale;

		private System.String ipfsRatescale;

		private System.String filRatescale;

		private System.String fipRatescale;

		private System.String fiRatescale;

		/// <summary>
		/// _10kgBox and _25kgBox are what getRateScaleByService returns for service codes 15 and
		/// 25.
		/// </summary>
		private System.String _10kgBox;

		private System.String _25kgBox;

		/// <summary>
		/// The two flags are chars, so an instance that was never filled in holds '\0' in them
		/// rather than null.
		/// </summary>
		private char hvywtDiscFlag;

		private char docDiscFalg;

		private System.String ieRatescale;

		/// <summary>
		/// The four ief fields are chosen only for service code 86, and the four ipf fields only as
		/// the fallback for code 7. The letters after ief or ipf follow the flags: the first letter
		/// is A when dropOff is true and D when false, and the last is a when holdAtLocation is
		/// true and d when false.
		/// </summary>
		private System.String iefAtaRatescale;

		private System.String iefDtaRatescale;

		private System.String iefAtdRatescale;

		private System.String iefDtdRatescale;

		private System.String ipfAtaRatescale;

		private System.String ipfDtaRatescale;

		private System.String ipfAtdRatescale;

		private System.String ipfDtdRatescale;
		
		public LocationId_dtl()
		{
		}
		
		/// <summary>
		/// Copies field by field through the getters and setters. value must be non-null, because
		/// its getters are called without a check. Strings are immutable, so sharing the references
		/// leaves the two objects independent.
		/// </summary>
		public LocationId_dtl(LocationId_dtl value)
		{
			setCountryCode(value.getCountryCode());
			setLocId(value.getLocId());
			
			setIpRatescale(value.getIpRatescale());
			setCpkRatescale(value.getCpkRatescale());
			setOlRatescale(value.getOlRatescale());
			setIesRatescale(value.getIesRatescale());
			setIpfsRatescale(value.getIpfsRatescale());
			setFilRatescale(value.getFilRatescale());
			setFipRatescale(value.getFipRatescale());
			setFiRatescale(value.getFiRatescale());
			set_10kgBox(value.get_10kgBox());
			set_25kgBox(value.get_25kgBox());
			setHvywtDiscFlag(value.getHvywtDiscFlag());
			setDocDiscFalg(value.getDocDiscFalg());
			
			setIeRatescale(value.getIeRatescale());
			setIefAtaRatescale(value.getIefAtaRatescale());
			setIefDtaRatescale(value.getIefDtaRatescale());
			setIefAtdRatescale(value.getIefAtdRatescale());
			setIefDtdRatescale(value.getIefDtdRatescale());
			setIpfAtaRatescale(value.getIpfAtaRatescale());
			setIpfDtaRatescale(value.getIpfDtaRatescale());
			setIpfAtdRatescale(value.getIpfAtdRatescale());
			setIpfDtdRatescale(value.getIpfDtdRatescale());
		}
		
		/// <summary> Checks whether selected origin postalCode is FROZEN or NOT for EXPRESS </summary>
		/// <param name="serviceType">:serviceType
		/// </param>
		/// <returns> status:frozenFlag(isFrozen)
		/// </returns>
		
		public virtual bool isFrozen(int serviceType)
		{
            // The result depends only on the ipfs scale: null or empty gives false, and any other
            // text, even whitespace, gives true. This is the same test that decides whether
            // service 7 falls back to the ipf variants in getRateScaleByService.
            System.String status = getIpfsRatescale();
            
            if (status == null || status.Equals(""))
                return false;
            else
                return true;
		}

		/// <summary>
		/// Maps a service code to its rate scale, and codes not listed, such as 3, give null.
		/// dropOff and holdAtLocation matter only for codes 7 and 86. A field that was never set
		/// also yields null, so a caller cannot tell an unknown code from a missing scale.
		/// </summary>
		public virtual System.String getRateScaleByService(int serviceType, bool dropOff, bool holdAtLocation)
		{
            
            System.String result = null;
            
            if (serviceType == 1)
                result = getIpRatescale();
            else if(serviceType == 2)
                result = getCpkRatescale();
            else if(serviceType == 6)
                result = getOlRatescale();
            else if(serviceType == 5)
                result = getIesRatescale();
            else if(serviceType == 7)
                {
                    // Code 7 prefers the ipfs scale, and only when it is null or empty is one of
                    // the four ipf variants chosen from the flags. Example: with ipfs empty,
                    // dropOff true and holdAtLocation false, the result is the ipfAtd scale; with
                    // ipfs "X", the result is "X" whatever the flags.
                    result = getIpfsRatescale();
                    // old non-holdAtLcation Freight service types
                    if (result == null || result.Equals(""))
                        if (dropOff && holdAtLocation)
                            result = getIpfAtaRatescale();
                        else if (!dropOff && holdAtLocation)
                            result = getIpfDtaRatescale();
                        else if (dropOff && !holdAtLocation)
                            result = getIpfAtdRatescale();
                        else if (!dropOff && !holdAtLocation)
                            result = getIpfDtdRatescale();
                }
            else if(serviceType == 66)
                result = getFilRatescale();
            else if(serviceType == 62)
                result = getFipRatescale();
            else if(serviceType == 61)
                result = getFiRatescale();
            else if(serviceType == 15)
                result = get_10kgBox();
            else if(serviceType == 25)
                result = get_25kgBox();
            else if(serviceType == 41)
                result = getIeRatescale();
            else if(serviceType == 86)
            {
                // The four branches cover every combination of the two flags, so code 86 always
                // returns one of the ief fields, though that field can itself be null.
                if (dropOff && holdAtLocation)
                    result = getIefAtaRatescale();
                else if (!dropOff && holdAtLocation)
                    result = getIefDtaRatescale();
                else if (dropOff && !holdAtLocation)
                    result = getIefAtdRatescale();
                else if (!dropOff && !holdAtLocation)
                    result = getIefDtdRatescale();
            }
            else
                    result = null;
			return result;
		}
		
		/// <summary>
		/// The plain accessors below neither copy, trim nor validate, so empty strings and null are
		/// stored as given. An empty string is treated like null only in isFrozen and in the code 7
		/// check.
		/// </summary>
		public virtual System.String getCountryCode()
		{
			return countryCode;
		}
		public virtual void  setCountryCode(System.String _countryCode)
		{
			this.countryCode = _countryCode;
		}
		public virtual System.String getLocId()
		{
			return locId;
		}
		public virtual void  setLocId(System.String _locId)
		{
			this.locId = _locId;
		}
		public virtual System.String getIpRatescale()
		{
			return ipRatescale;
		}
		public virtual void  setIpRatescale(System.String _ipRatescale)
		{
			this.ipRatescale = _ipRatescale;
		}
		public virtual System.String getCpkRatescale()
		{
			return cpkRatescale;
		}
		public virtual void  setCpkRatescale(System.String _cpkRatescale)
		{
			this.cpkRatescale = _cpkRatescale;
		}
		public virtual System.String getOlRatescale()
		{
			return olRatescale;
		}
		public virtual void  setOlRatescale(System.String _olRatescale)
		{
			this.olRatescale = _olRatescale;
		}
		public virtual System.String getIesRatescale()
		{
			return iesRatescale;
		}
		public virtual void  setIesRatescale(System.String _iesRatescale)
		{
			this.iesRatescale = _iesRatescale;
		}
		public virtual System.String getIpfsRatescale()
		{
			return ipfsRatescale;
		}
		public virtual void  setIpfsRatescale(System.String _ipfsRatescale)
		{
			this.ipfsRatescale = _ipfsRatescale;
		}
		public virtual System.String getFilRatescale()
		{
			return filRatescale;
		}
		public virtual void  setFilRatescale(System.String _filRatescale)
		{
			this.filRatescale = _filRatescale;
		}
		public virtual System.String getFipRatescale()
		{
			return fipRatescale;
		}
		public virtual void  setFipRatescale(System.String _fipRatescale)
		{
			this.fipRatescale = _fipRatescale;
		}
		public virtual System.String getFiRatescale()
		{
			return fiRatescale;
		}
		public virtual void  setFiRatescale(System.String _fiRatescale)
		{
			this.fiRatescale = _fiRatescale;
		}
		public virtual System.String get_10kgBox()
		{
			return _10kgBox;
		}
		public virtual void  set_10kgBox(System.String __10kgBox)
		{
			this._10kgBox = __10kgBox;
		}
		public virtual System.String get_25kgBox()
		{
			return _25kgBox;
		}
		public virtual void  set_25kgBox(System.String __25kgBox)
		{
			this._25kgBox = __25kgBox;
		}
		public virtual char getHvywtDiscFlag()
		{
			return hvywtDiscFlag;
		}
		public virtual void  setHvywtDiscFlag(char _hvywtDiscFlag)
		{
			this.hvywtDiscFlag = _hvywtDiscFlag;
		}
		public virtual char getDocDiscFalg()
		{
			return docDiscFalg;
		}
		public virtual void  setDocDiscFalg(char _docDiscFalg)
		{
			this.docDiscFalg = _docDiscFalg;
		}
		public virtual System.String getIeRatescale()
		{
			return ieRatescale;
		}
		public virtual void  setIeRatescale(System.String _ieRatescale)
		{
			this.ieRatescale = _ieRatescale;
		}
		public virtual System.String getIefAtaRatescale()
		{
			return iefAtaRatescale;
		}
		public virtual void  setIefAtaRatescale(System.String _iefAtaRatescale)
		{
			this.iefAtaRatescale = _iefAtaRatescale;
		}
		public virtual System.String getIefDtaRatescale()
		{
			return iefDtaRatescale;
		}
		public virtual void  setIefDtaRatescale(System.String _iefDtaRatescale)
		{
			this.iefDtaRatescale = _iefDtaRatescale;
		}
		public virtual System.String getIefAtdRatescale()
		{
			return iefAtdRatescale;
		}
		public virtual void  setIefAtdRatescale(System.String _iefAtdRatescale)
		{
			this.iefAtdRatescale = _iefAtdRatescale;
		}
		public virtual System.String getIefDtdRatescale()
		{
			return iefDtdRatescale;
		}
		public virtual void  setIefDtdRatescale(System.String _iefDtdRatescale)
		{
			this.iefDtdRatescale = _iefDtdRatescale;
		}
		public virtual System.String getIpfAtaRatescale()
		{
			return ipfAtaRatescale;
		}
		public virtual void  setIpfAtaRatescale(System.String _ipfAtaRatescale)
		{
			this.ipfAtaRatescale = _ipfAtaRatescale;
		}
		public virtual System.String getIpfDtaRatescale()
		{
			return ipfDtaRatescale;
		}
		public virtual void  setIpfDtaRatescale(System.String _ipfDtaRatescale)
		{
			this.ipfDtaRatescale = _ipfDtaRatescale;
		}
		public virtual System.String getIpfAtdRatescale()
		{
			return ipfAtdRatescale;
		}
		public virtual void  setIpfAtdRatescale(System.String _ipfAtdRatescale)
		{
			this.ipfAtdRatescale = _ipfAtdRatescale;
		}
		public virtual System.String getIpfDtdRatescale()
		{
			return ipfDtdRatescale;
		}
		public virtual void  setIpfDtdRatescale(System.String _ipfDtdRatescale)
		{
			this.ipfDtdRatescale = _ipfDtdRatescale;
		}
	}
}
