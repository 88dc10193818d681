using System;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
namespace com.priravik.rate.express.Entities
{
	/// <summary> Entity that corresponds to a row in RATE.RS_EXP_PSTL_SERVICE
	/// </summary>
	public class RSPostalService_dtl:Serializable
	{
		// CRS_Custom serialVersion
		
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Postal codes are held as strings, so range checks against this row compare text, not
		/// numbers: "9" sorts after "10".
		/// </summary>
		private String beginningPostalCode;
		private String standardOvernightRatescaleName;
		private String standardOvernightLetterRatescaleName;
		
		private String endPostalCode;
		
		
		
		
		
		/// <summary>
		/// Each of the following fields names a rate scale used for one service; a null value is
		/// copied through unchanged by the copy constructor.
		/// </summary>
		private String p1RateScaleName;
		
		private String cpkRateScaleName;
		
		private String olRateScaleName;
		
		private String foRateScaleName;
		
		private String fpRateScaleName;
		
		private String flRateScaleName;
		
		private String esRateScaleName;
		
		private String epRateScaleName;
		
		private String elRateScaleName;
		
		private String f1AARateScaleName;
		
		private String flDDRateScaleName;
		
		private String flADRateScaleName;
		
		private String flDARateScaleName;
		
		
		
		/// <summary> setter method
		/// 
		/// </summary>
		public virtual void  setStandardOvernightRatescaleName(String standardOvernightRatescaleName)
		{
			this.standardOvernightRatescaleName = standardOvernightRatescaleName;
		}
		/// <summary> getter method
		/// 
		/// </summary>
		public virtual String getStandardOvernightRatescaleName()
		{
			return standardOvernightRatescaleName;
		}
		/// <summary> setter method
		/// 
		/// </summary>
		public virtual void  setStandardOvernightLetterRatescaleName(String standardOvernightLetterRatescaleName)
		{
			this.standardOvernightLetterRatescaleName = standardOvernightLetterRatescaleName;
		}
		/// <summary> getter method
		/// 
		/// </summary>
		public virtual String getStandardOvernightLetterRatescaleName()
		{
			return standardOvernightLetterRatescaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getBeginningPostalCode()
		{
			return beginningPostalCode;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setBeginningPostalCode(String _beginningPostalCode)
		{
			beginningPostalCode = _beginningPostalCode;
		}
		
		
		
		/// <summary> getter method
		/// </summary>
		public virtual String getEndPostalCode()
		{
			return endPostalCode;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setEndPostalCode(String _endPostalCode)
		{
			endPostalCode = _endPostalCode;
		}
		
		
		
		/// <summary> getter method
		/// </summary>
		public virtual String getP1RateScaleName()
		{
			return p1RateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setP1RateScaleName(String _p1RateScaleName)
		{
			p1RateScaleName = _p1RateScaleName;
		}
		
		
		
		/// <summary> getter method
		/// </summary>
		public virtual String getCpkRateScaleName()
		{
			return cpkRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setCpkRateScaleName(String _cpkRateScaleName)
		{
			cpkRateScaleName = _cpkRateScaleName;
		}
		
		
		
		/// <summary> getter method
		/// </summary>
		public virtual String getOlRateScaleName()
		{
			return olRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setOlRateScaleName(String _olRateScaleName)
		{
			olRateScaleName = _olRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getFoRateScaleName()
		{
			return foRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setFoRateScaleName(String _foRateScaleName)
		{
			foRateScaleName = _foRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getFpRateScaleName()
		{
			return fpRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setFpRateScaleName(String _fpRateScaleName)
		{
			fpRateScaleName = _fpRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getFlRateScaleName()
		{
			return flRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setFlRateScaleName(String _flRateScaleName)
		{
			flRateScaleName = _flRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getEsRateScaleName()
		{
			return esRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setEsRateScaleName(String _esRateScaleName)
		{
			esRateScaleName = _esRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getEpRateScaleName()
		{
			return epRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setEpRateScaleName(String _epRateScaleName)
		{
			epRateScaleName = _epRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getElRateScaleName()
		{
			return elRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setElRateScaleName(String _elRateScaleName)
		{
			elRateScaleName = _elRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getF1AARateScaleName()
		{
			return f1AARateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setF1AARateScaleName(String _f1AARateScaleName)
		{
			f1AARateScaleName = _f1AARateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getFlDDRateScaleName()
		{
			return flDDRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setFlDDRateScaleName(String _flDDRateScaleName)
		{
			flDDRateScaleName = _flDDRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getFlADRateScaleName()
		{
			return flADRateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setFlADRateScaleName(String _flADRateScaleName)
		{
			flADRateScaleName = _flADRateScaleName;
		}
		
		/// <summary> getter method
		/// </summary>
		public virtual String getFlDARateScaleName()
		{
			return flDARateScaleName;
		}
		
		/// <summary> setter method
		/// </summary>
		public virtual void  setFlDARateScaleName(String _flDARateScaleName)
		{
			flDARateScaleName = _flDARateScaleName;
		}
		
		/// <summary> default constructor
		/// </summary>
		public RSPostalService_dtl()
		{
		}
		
		/// <summary> constructor based on another Entity .
		/// </summary>
		public RSPostalService_dtl(RSPostalService_dtl value)
		{
			// The copy constructor copies every field through its setter; a new field must be
			// added here too or copies will leave it null.
			this.setBeginningPostalCode(value.getBeginningPostalCode());
			this.setEndPostalCode(value.getEndPostalCode());
			this.setP1RateScaleName(value.getP1RateScaleName());
			this.setCpkRateScaleName(value.getCpkRateScaleName());
			this.setOlRateScaleName(value.getOlRateScaleName());
			this.setFoRateScaleName(value.getFoRateScaleName());
			this.setFpRateScaleName(value.getFpRateScaleName());
			this.setFlRateScaleName(value.getFlRateScaleName());
			this.setEsRateScaleName(value.getEsRateScaleName());
			this.setEpRateScaleName(value.getEpRateScaleName());
			this.setElRateScaleName(value.getElRateScaleName());
			this.setF1AARateScaleName(value.getF1AARateScaleName());
			this.setFlDDRateScaleName(value.getFlDDRateScaleName());
			this.setFlADRateScaleName(value.getFlADRateScaleName());
			this.setFlDARateScaleName(value.getFlDARateScaleName());
			// The two standard overnight names are copied last, after the per-service scale names;
			// order has no effect since each setter touches one field.
			this.setStandardOvernightRatescaleName(value.getStandardOvernightRatescaleName());
			this.setStandardOvernightLetterRatescaleName(value.getStandardOvernightLetterRatescaleName());
		}
		
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary> Overrides the standard toString() function
		/// </summary>
		/// <returns> String       
		/// </returns>
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
