namespace com.priravik.rate.express.Entities
{	
	using System;
		
	/// <summary>
	/// Rate scale names and HST details for one province, kept as plain get/set fields.
	/// </summary>
	public class RSProvinceService_dtl:java.io.Serializable
	{
		
		private const long serialVersionUID = 1L;
		
		private System.String provinceCode;
		private System.String standardOvernightRatescaleName;
		private System.String standardOvernightLetterRatescaleName;
		
		private System.String p1RateScaleName;
		private System.String cpkRateScaleName;
		private System.String olRateScaleName;
		private System.String foRateScaleName;
		private System.String fpRateScaleName;
		private System.String flRateScaleName;
		
		/// <summary>
		/// Defaults to '\0' when never set, since char fields start at zero.
		/// </summary>
		private char hstEligibleFlag;
		/// <summary>
		/// Defaults to zero when never set.
		/// </summary>
		private short hstPercentage;
		
		private System.String rateRegion;
		
		private System.String esRateScaleName;
		private System.String epRateScaleName;
		private System.String elRateScaleName;
		
		private System.String f1AARateScaleName;
		private System.String flDDRateScaleName;
		private System.String flADRateScaleName;
		private System.String flDARateScaleName;
		
		/// <param name="standardOvernightRatescaleName">The standardOvernightRatescaleName to set.
		/// </param>
		public virtual void  setStandardOvernightRatescaleName(System.String standardOvernightRatescaleName)
		{
			this.standardOvernightRatescaleName = standardOvernightRatescaleName;
		}
		/// <summary> standardOvernightRatescaleName.
		/// </summary>
		public virtual System.String getStandardOvernightRatescaleName()
		{
			return standardOvernightRatescaleName;
		}
		/// <param name="standardOvernightLetterRatescaleName">The standardOvernightLetterRatescaleName to set.
		/// </param>
		public virtual void  setStandardOvernightLetterRatescaleName(System.String standardOvernightLetterRatescaleName)
		{
			this.standardOvernightLetterRatescaleName = standardOvernightLetterRatescaleName;
		}
		/// <summary> standardOvernightLetterRatescaleName.
		/// </summary>
		public virtual System.String getStandardOvernightLetterRatescaleName()
		{
			return standardOvernightLetterRatescaleName;
		}
		/// <returns> Returns the provinceCode.
		/// </returns>
		public virtual System.String getProvinceCode()
		{
			return provinceCode;
		}
		/// <param name="_provinceCode">The provinceCode to set.
		/// </param>
		public virtual void  setProvinceCode(System.String _provinceCode)
		{
			provinceCode = _provinceCode;
		}
		/// <returns> Returns the p1RateScaleName.
		/// </returns>
		public virtual System.String getP1RateScaleName()
		{
			return p1RateScaleName;
		}
		/// <param name="_p1RateScaleName">The p1RateScaleName to set.
		/// </param>
		public virtual void  setP1RateScaleName(System.String _p1RateScaleName)
		{
			p1RateScaleName = _p1RateScaleName;
		}
		/// <returns> Returns the cpkRateScaleName.
		/// </returns>
		public virtual System.String getCpkRateScaleName()
		{
			return cpkRateScaleName;
		}
		/// <param name="_cpkRateScaleName">The cpkRateScaleName to set.
		/// </param>
		public virtual void  setCpkRateScaleName(System.String _cpkRateScaleName)
		{
			cpkRateScaleName = _cpkRateScaleName;
		}
		/// <returns> Returns the olRateScaleName.
		/// </returns>
		public virtual System.String getOlRateScaleName()
		{
			return olRateScaleName;
		}
		/// <param name="_olRateScaleName">The olRateScaleName to set.
		/// </param>
		public virtual void  setOlRateScaleName(System.String _olRateScaleName)
		{
			olRateScaleName = _olRateScaleName;
		}
		/// <returns> Returns the foRateScaleName.
		/// </returns>
		public virtual System.String getFoRateScaleName()
		{
			return foRateScaleName;
		}
		/// <param name="_foRateScaleName">The foRateScaleName to set.
		/// </param>
		public virtual void  setFoRateScaleName(System.String _foRateScaleName)
		{
			foRateScaleName = _foRateScaleName;
		}
		/// <returns> Returns the fpRateScaleName.
		/// </returns>
		public virtual System.String getFpRateScaleName()
		{
			return fpRateScaleName;
		}
		/// <param name="_fpRateScaleName">The fpRateScaleName to set.
		/// </param>
		public virtual void  setFpRateScaleName(System.String _fpRateScaleName)
		{
			fpRateScaleName = _fpRateScaleName;
		}
		/// <returns> Returns the flRateScaleName.
		/// </returns>
		public virtual System.String getFlRateScaleName()
		{
			return flRateScaleName;
		}
		/// <param name="_flRateScaleName">The flRateScaleName to set.
		/// </param>
		public virtual void  setFlRateScaleName(System.String _flRateScaleName)
		{
			flRateScaleName = _flRateScaleName;
		}
		/// <returns> Returns the hstEligibleFlag.
		/// </returns>
		public virtual char getHstEligibleFlag()
		{
			return hstEligibleFlag;
		}
		/// <param name="_hstEligibleFlag">The hstEligibleFlag to set.
		/// </param>
		public virtual void  setHstEligibleFlag(char _hstEligibleFlag)
		{
			hstEligibleFlag = _hstEligibleFlag;
		}
		/// <returns> Returns the hstPercentage.
		/// </returns>
		public virtual short getHstPercentage()
		{
			return hstPercentage;
		}
		/// <param name="_hstPercentage">The hstPercentage to set.
		/// </param>
		public virtual void  setHstPercentage(short _hstPercentage)
		{
			hstPercentage = _hstPercentage;
		}
		/// <returns> Returns the rateRegion.
		/// </returns>
		public virtual System.String getRateRegion()
		{
			return rateRegion;
		}
		/// <param name="_rateRegion">The rateRegion to set.
		/// </param>
		public virtual void  setRateRegion(System.String _rateRegion)
		{
			rateRegion = _rateRegion;
		}
		/// <returns> Returns the esRateScaleName.
		/// </returns>
		public virtual System.String getEsRateScaleName()
		{
			return esRateScaleName;
		}
		/// <param name="_esRateScaleName">The esRateScaleName to set.
		/// </param>
		public virtual void  setEsRateScaleName(System.String _esRateScaleName)
		{
			esRateScaleName = _esRateScaleName;
		}
		/// <returns> Returns the epRateScaleName.
		/// </returns>
		public virtual System.String getEpRateScaleName()
		{
			return epRateScaleName;
		}
		/// <param name="_epRateScaleName">The epRateScaleName to set.
		/// </param>
		public virtual void  setEpRateScaleName(System.String _epRateScaleName)
		{
			epRateScaleName = _epRateScaleName;
		}
		/// <returns> Returns the elRateScaleName.
		/// </returns>
		public virtual System.String getElRateScaleName()
		{
			return elRateScaleName;
		}
		/// <param name="_elRateScaleName">The elRateScaleName to set.
		/// </param>
		public virtual void  setElRateScaleName(System.String _elRateScaleName)
		{
			elRateScaleName = _elRateScaleName;
		}
		/// <returns> Returns the f1AARateScaleName.
		/// </returns>
		public virtual System.String getF1AARateScaleName()
		{
			return f1AARateScaleName;
		}
		/// <param name="_f1AARateScaleName">The f1AARateScaleName to set.
		/// </param>
		public virtual void  setF1AARateScaleName(System.String _f1AARateScaleName)
		{
			f1AARateScaleName = _f1AARateScaleName;
		}
		/// <returns> Returns the flDDRateScaleName.
		/// </returns>
		public virtual System.String getFlDDRateScaleName()
		{
			return flDDRateScaleName;
		}
		/// <param name="_flDDRateScaleName">The flDDRateScaleName to set.
		/// </param>
		public virtual void  setFlDDRateScaleName(System.String _flDDRateScaleName)
		{
			flDDRateScaleName = _flDDRateScaleName;
		}
		/// <returns> Returns the flADRateScaleName.
		/// </returns>
		public virtual System.String getFlADRateScaleName()
		{
			return flADRateScaleName;
		}
		/// <param name="_flADRateScaleName">The flADRateScaleName to set.
		/// </param>
		public virtual void  setFlADRateScaleName(System.String _flADRateScaleName)
		{
			flADRateScaleName = _flADRateScaleName;
		}
		/// <returns> Returns the flDARateScaleName.
		/// </returns>
		public virtual System.String getFlDARateScaleName()
		{
			return flDARateScaleName;
		}
		/// <param name="_flDARateScaleName">The flDARateScaleName to set.
		/// </param>
		public virtual void  setFlDARateScaleName(System.String _flDARateScaleName)
		{
			flDARateScaleName = _flDARateScaleName;
		}
		/// <summary> Constructor for Nil Data
		/// 
		/// </summary>
		public RSProvinceService_dtl()
		{
		}
		
		/// <summary> Constructor for Data
		/// This constructor accepts a class instance and copies every field of it
		/// into this new instance.
		/// This method will handle setting variables for you!  You do not need to call setVeriable()
		/// methods.
		/// 
		/// </summary>
		/// <param name="value">Object to copy
		/// 
		/// </param>
		public RSProvinceService_dtl(RSProvinceService_dtl value)
		{
			//instance members 
			setProvinceCode(value.getProvinceCode());
			// The copy constructor copies every field; strings are shared references, which is
			// harmless since strings are immutable.
			setP1RateScaleName(value.getP1RateScaleName());
			setCpkRateScaleName(value.getCpkRateScaleName());
			setOlRateScaleName(value.getOlRateScaleName());
			setFoRateScaleName(value.getFoRateScaleName());
			setFpRateScaleName(value.getFpRateScaleName());
			setFlRateScaleName(value.getFlRateScaleName());
			setHstEligibleFlag(value.getHstEligibleFlag());
			setHstPercentage(value.getHstPercentage());
			setRateRegion(value.getRateRegion());
			setEsRateScaleName(value.getEsRateScaleName());
			setEpRateScaleName(value.getEpRateScaleName());
			setElRateScaleName(value.getElRateScaleName());
			setF1AARateScaleName(value.getF1AARateScaleName());
			setFlDDRateScaleName(value.getFlDDRateScaleName());
			setFlADRateScaleName(value.getFlADRateScaleName());
			setFlDARateScaleName(value.getFlDARateScaleName());
			// These two names are copied last, but order does not matter since each setter only
			// assigns its own field.
			setStandardOvernightRatescaleName(value.getStandardOvernightRatescaleName());
			setStandardOvernightLetterRatescaleName(value.getStandardOvernightLetterRatescaleName());
		}
	}
}
