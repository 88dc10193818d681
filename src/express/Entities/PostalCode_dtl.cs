/*
 * Holds one detail record's country code, range bounds, per-service rate-scale strings and two
 * flag characters, and maps a numeric service code plus drop-off and hold-at-location flags to one
 * of those rate scales. getRateScaleByService reads the fields through their getters, so
 * overriding a getter in a subclass changes what it returns. isFrozen tests the same field that
 * decides whether service 7 uses its single scale or falls through to the four flag-chosen ipf
 * scales. The copy constructor copies every field through the getter and setter pairs, so a field
 * added later must also be added there to survive a copy.
 */
using System;
using java.lang;
using java.io;
using java.util;
using java.sql;
using com.priravik.rate.express;
using com.priravik.rate.express.DataAccess;
namespace com.priravik.rate.express.Entities
{
	/**
	 * The entity class for Postal Code detail record.
	 * Postal Code specifies rate scale for a specific zip code range and country code
	 * @version 1.0
	 * @since 1.3
	 */
	public class PostalCode_dtl: java.io.Serializable
	{
		/*
		* Field for serialVersionUID
		*/
		const Int64 serialVersionUID = 1;
		
		/// <summary>
		/// All string fields start as null and the two char flags as '\0' until a setter is called;
		/// nothing in this class checks their values.
		/// </summary>
		private System.String countryCode;
		private System.Int16 pstdig;
		private System.String begpst;
		private System.String endpst;
		/// <summary>
		/// Each rate-scale string below is returned unchanged by getRateScaleByService for the
		/// service code whose case reads it, so a null or empty value reaches the caller as is,
		/// except for the ipfs field under service 7.
		/// </summary>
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
		/// <summary>
		/// Neither flag is read by getRateScaleByService; they are only carried through their
		/// getters, setters and the copy constructor.
		/// </summary>
		private System.Char hvywtDiscFlag;
		private System.Char docDiscFalg;
		private System.String ieRatescale;
		private System.String iefAtaRatescale;
		private System.String iefDtaRatescale;
		private System.String iefAtdRatescale;
		private System.String iefDtdRatescale;
		private System.String ipfAtaRatescale;
		private System.String ipfDtaRatescale;
		private System.String ipfAtdRatescale;
		private System.String ipfDtdRatescale;

		/**
		This method, given a service type, returns true or false based on whether the
			service is frozen or not.  
			 */
		public virtual bool isFrozen(Int32 serviceType)
		{
			// Reads through the getter rather than the field, so a subclass override of
			// getIpfsRatescale also changes this answer.
			System.String localVarIpfsRatescale = getIpfsRatescale();
			// Null and the empty string both give false; any other value, including whitespace
			// such as " ", gives true.
			if ((null == localVarIpfsRatescale) || localVarIpfsRatescale.Equals(""))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null for any service code not listed below, and can also return null when the
		/// field chosen for a listed code is unset.
		/// </summary>
		public virtual System.String getRateScaleByService(System.Int32 serviceType, System.Boolean dropOff, System.Boolean holdAtLocation)
		{
			System.String rateScale = null;

			// Each code maps to exactly one case, so the order of the labels does not matter, and
			// C# rejects a duplicate label at compile time.
			switch ( serviceType )
			{
				case 1:  //ground - intl priority freight
					rateScale = getIpRatescale();
					break;
		
				case 2:  //ground - intl conn hub  cpk
					rateScale = getCpkRatescale();
					break;
		
				case 6:  //ground - intl ocean
					rateScale = getOlRatescale();
					break;
		
				case 5:  //ground - intl economy
					rateScale = getIesRatescale();
					break;
		
				case 7:  //ground - intl priority freight
					rateScale = getIpfsRatescale();

					// Service 7 uses the ipfs scale when it is set; only when it is null or empty,
					// the same condition under which isFrozen returns false, is one of the four
					// ipf scales chosen from the flags. Example: ipfs "" with dropOff true and
					// holdAtLocation false yields the ipfAtd scale.
					if ((rateScale == null) || rateScale.Equals(""))
					{  //ipf frozen - do ipf non-frozen
						// The four branches cover every combination of the two booleans, so
						// exactly one of them assigns rateScale.
						if (dropOff && (holdAtLocation == true))
						{  //ipf dm
							rateScale = getIpfAtaRatescale();
						}
						else if (!dropOff && (holdAtLocation == true))
						{  //ipf pu
							rateScale = getIpfDtaRatescale();
						}
						else if (dropOff && !holdAtLocation)
						{
							rateScale = getIpfAtdRatescale();
						} 
						else if (!dropOff && !holdAtLocation)
						{
							rateScale = getIpfDtdRatescale();
						}
					}
					// The break is required because C# does not allow control to fall through from
					// one case section into the next.
					break;
		
				case 66: //ground - priravik international freight - Lower Cost Global
					rateScale = getFilRatescale();      
					break;
		
				case 62: //ground - priravik international freight 68
					rateScale = getFipRatescale();     
					break;
		
				case 61: //ground - priravik international freight 99
					rateScale = getFiRatescale();         
					break;
		
				case 15: //ground - intl Priravik Uniform Daily Rate
					rateScale = get_10kgBox();           
					break;
		
				case 25: //ground - intl Priravik Uniform Daily Rate
					rateScale = get_25kgBox();           
					break;
		
				case 41: //ground - intl Priority freight economy
					rateScale = getIeRatescale();           
					break;
		
				// Service 86 chooses only from the flag combination.
				case 86:	//ground - intl Priority freight economy 68
					// Same flag table as the service 7 fallback but over the ief fields: dropOff
					// with hold gives Ata, hold alone gives Dta, dropOff alone gives Atd, neither
					// gives Dtd.
					if (dropOff && holdAtLocation == true)
					{
						//ief dm
						rateScale = getIefAtaRatescale();
					}
					else if (!dropOff && holdAtLocation == true)
					{  
						//ief pu
						rateScale = getIefDtaRatescale();
					}
					else if (dropOff && !holdAtLocation)
					{  
						//ief dm - ief avaliable at destination airport; cannot use
						rateScale = getIefAtdRatescale();
					} 
					else if (!dropOff && !holdAtLocation)
					{
						//ief pu
						rateScale = getIefDtdRatescale();
					}
					break;
		
				default:
					rateScale = null;
					break;
			}
			// Every case, including default, assigns rateScale before control reaches this single
			// return.
			return rateScale;
		}

		public virtual System.String getCountryCode() { return (countryCode); }
		public virtual void setCountryCode(System.String _countryCode) { countryCode = _countryCode; }

		public virtual System.Int16 getPstdig() { return (pstdig); }
		public virtual void setPstdig(System.Int16 _pstdig) { pstdig = _pstdig; }

		public virtual System.String getBegpst() { return (begpst); }
		public virtual void setBegpst(System.String _begpst) { begpst = _begpst; }

		public virtual System.String getEndpst() { return (endpst); }
		public virtual void setEndpst(System.String _endpst) { endpst = _endpst; }

		public virtual System.String getIpRatescale() { return (ipRatescale); }
		public virtual void setIpRatescale(System.String _ipRatescale) { ipRatescale = _ipRatescale; }

		public virtual System.String getCpkRatescale() { return (cpkRatescale); }
		public virtual void setCpkRatescale(System.String _cpkRatescale) { cpkRatescale = _cpkRatescale; }

		public virtual System.String getOlRatescale() { return (olRatescale); }
		public virtual void setOlRatescale(System.String _olRatescale) { olRatescale = _olRatescale; }

		public virtual System.String getIesRatescale() { return (iesRatescale); }
		public virtual void setIesRatescale(System.String _iesRatescale) { iesRatescale = _iesRatescale; }

		public virtual System.String getIpfsRatescale() { return (ipfsRatescale); }
		public virtual void setIpfsRatescale(System.String _ipfsRatescale) { ipfsRatescale = _ipfsRatescale; }

		public virtual System.String getFilRatescale() { return (filRatescale); }
		public virtual void setFilRatescale(System.String _filRatescale) { filRatescale = _filRatescale; }

		public virtual System.String getFipRatescale() { return (fipRatescale); }
		public virtual void setFipRatescale(System.String _fipRatescale) { fipRatescale = _fipRatescale; }

		public virtual System.String getFiRatescale() { return (fiRatescale); }
		public virtual void setFiRatescale(System.String _fiRatescale) { fiRatescale = _fiRatescale; }

		public virtual System.String get_10kgBox() { return (_10kgBox); }
		public virtual void set_10kgBox(System.String __10kgBox) { _10kgBox = __10kgBox; }

		public virtual System.String get_25kgBox() { return (_25kgBox); }
		public virtual void set_25kgBox(System.String __25kgBox) { _25kgBox = __25kgBox; }

		public virtual System.Char getHvywtDiscFlag() { return (hvywtDiscFlag); }
		public virtual void setHvywtDiscFlag(System.Char _hvywtDiscFlag) { hvywtDiscFlag = _hvywtDiscFlag; }

		public virtual System.Char getDocDiscFalg() { return (docDiscFalg); }
		public virtual void setDocDiscFalg(System.Char _docDiscFalg) { docDiscFalg = _docDiscFalg; }

		public virtual System.String getIeRatescale() { return (ieRatescale); }
		public virtual void setIeRatescale(System.String _ieRatescale) { ieRatescale = _ieRatescale; }

		public virtual System.String getIefAtaRatescale() { return (iefAtaRatescale); }
		public virtual void setIefAtaRatescale(System.String _iefAtaRatescale) { iefAtaRatescale = _iefAtaRatescale; }

		public virtual System.String getIefDtaRatescale() { return (iefDtaRatescale); }
		public virtual void setIefDtaRatescale(System.String _iefDtaRatescale) { iefDtaRatescale = _iefDtaRatescale; }

		public virtual System.String getIefAtdRatescale() { return (iefAtdRatescale); }
		public virtual void setIefAtdRatescale(System.String _iefAtdRatescale) { iefAtdRatescale = _iefAtdRatescale; }

		public virtual System.String getIefDtdRatescale() { return (iefDtdRatescale); }
		public virtual void setIefDtdRatescale(System.String _iefDtdRatescale) { iefDtdRatescale = _iefDtdRatescale; }

		public virtual System.String getIpfAtaRatescale() { return (ipfAtaRatescale); }
		public virtual void setIpfAtaRatescale(System.String _ipfAtaRatescale) { ipfAtaRatescale = _ipfAtaRatescale; }

		public virtual System.String getIpfDtaRatescale() { return (ipfDtaRatescale); }
		public virtual void setIpfDtaRatescale(System.String _ipfDtaRatescale) { ipfDtaRatescale = _ipfDtaRatescale; }

		public virtual System.String getIpfAtdRatescale() { return (ipfAtdRatescale); }
		public virtual void setIpfAtdRatescale(System.String _ipfAtdRatescale) { ipfAtdRatescale = _ipfAtdRatescale; }

		public virtual System.String getIpfDtdRatescale() { return (ipfDtdRatescale); }
		public virtual void setIpfDtdRatescale(System.String _ipfDtdRatescale) { ipfDtdRatescale = _ipfDtdRatescale; }

		/* default constructor */
		public PostalCode_dtl() {}
		/// <summary>
		/// A null argument throws NullReferenceException at the first getter call. The copy holds
		/// the same string instances as the source, and since strings cannot change, later setter
		/// calls on either object do not affect the other.
		/// </summary>
		public PostalCode_dtl(PostalCode_dtl value)
		{
			setCountryCode(value.getCountryCode());
			setPstdig(value.getPstdig());
			setBegpst(value.getBegpst());
			setEndpst(value.getEndpst());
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
	}
}
