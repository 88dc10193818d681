/*
 * Holds, for one location id, the names of the rate scales to use for a fixed set of services, as
 * plain string properties with Java-style get/set pairs. A copy constructor duplicates an instance
 * field by field. Beyond storing and returning the strings there is no validation or lookup, and
 * every field starts as null.
 */
using System;
using com.priravik.rate.express.Entities;

namespace com.priravik.rate.express.Entities {
    public class PriravikLocationIdServiceTable_dtl : java.io.Serializable {
		private const long serialVersionUID = 1L;
		/// <summary>
		/// The location id this row belongs to; nothing in the class ties it to the other fields or
		/// checks it for null or format.
		/// </summary>
		private String locid;
		/// <summary>
		/// Each rate scale name field belongs to the service named by its prefix; the class gives
		/// the abbreviations no meaning and accepts any string, including null or empty.
		/// </summary>
		private String standardOvernightRatescaleName;
		private String standardOvernightLetterRatescaleName;
		private String p1RateScaleName;
		private String cpkRateScaleName;
		private String olRateScaleName;
		private String foRateScaleName;
		private String fpRateScaleName;
		private String flRateScaleName;
		private String unknownRateScaleName;
		private String esRateScaleName;
		private String epRateScaleName;
		private String elRateScaleName;
		private String f1AARateScaleName;
		private String flDDRateScaleName;
		private String flADRateScaleName;
		private String flDARateScaleName;
		
	    /// <summary>
	    /// The two standard overnight accessors spell Ratescale with a lower-case s, unlike every
	    /// other RateScale accessor, so code that calls them by name must match that spelling.
	    /// </summary>
	    public void setStandardOvernightRatescaleName(String standardOvernightRatescaleName){
	    	this.standardOvernightRatescaleName = standardOvernightRatescaleName;
	    }
	    public String getStandardOvernightRatescaleName(){
	    	return standardOvernightRatescaleName;
	    }
	    
	    public void setStandardOvernightLetterRatescaleName(String standardOvernightLetterRatescaleName){
	    	this.standardOvernightLetterRatescaleName = standardOvernightLetterRatescaleName;
	    }
	    public String getStandardOvernightLetterRatescaleName(){
	    	return standardOvernightLetterRatescaleName;
	    }	
		public String getLocid() {
			return locid;
		}
		/// <summary>
		/// Setters assign their underscore-prefixed parameter directly; nothing is trimmed,
		/// upper-cased or validated.
		/// </summary>
		public void setLocid(String _locid){
			locid = _locid;
		}
		public String getP1RateScaleName(){
			return p1RateScaleName;
		}
		
		public void setP1RateScaleName(String _p1RateScaleName){
			p1RateScaleName = _p1RateScaleName;
		}
		
		public String getCpkRateScaleName(){
			return cpkRateScaleName;
		}
		
		public void setCpkRateScaleName(String _cpkRateScaleName){
			cpkRateScaleName = _cpkRateScaleName;
		}
		
		public String getOlRateScaleName(){
			return olRateScaleName;
		}
		
		public void setOlRateScaleName(String _olRateScaleName){
			olRateScaleName = _olRateScaleName;
		}
		
		public String getFoRateScaleName(){
			return foRateScaleName;
		}
		
		public void setFoRateScaleName(String _foRateScaleName){
			foRateScaleName = _foRateScaleName;
		}

		public String getFpRateScaleName(){
			return fpRateScaleName;
		}
		
		public void setFpRateScaleName(String _fpRateScaleName){
			fpRateScaleName = _fpRateScaleName;
		}
		
		public String getFlRateScaleName(){
			return flRateScaleName;
		}
		
		public void setFlRateScaleName(String _flRateScaleName){
			flRateScaleName = _flRateScaleName;
		}
		
		public String getUnknownRateScaleName(){
			return unknownRateScaleName;
		}
		
		public void setUnknownRateScaleName(String _unknownRateScaleName){
			unknownRateScaleName = _unknownRateScaleName;
		}
		
		public String getEsRateScaleName(){
			return esRateScaleName;
		}
		
		public void setEsRateScaleName(String _esRateScaleName){
			esRateScaleName = _esRateScaleName;
		}
		
		public String getEpRateScaleName(){
			return epRateScaleName;
		}
		
		public void setEpRateScaleName(String _epRateScaleName){
			epRateScaleName = _epRateScaleName;
		}
		
		public String getElRateScaleName(){
			return elRateScaleName;
		}
		
		public void setElRateScaleName(String _elRateScaleName){
			elRateScaleName = _elRateScaleName;
		}
		
		public String getF1AARateScaleName(){
			return f1AARateScaleName;
		}
		
		public void setF1AARateScaleName(String _f1AARateScaleName){
			f1AARateScaleName = _f1AARateScaleName;
		}
		
		public String getFlDDRateScaleName(){
			return flDDRateScaleName;
		}
		
		public void setFlDDRateScaleName(String _flDDRateScaleName){
			flDDRateScaleName = _flDDRateScaleName;
		}
		
		public String getFlADRateScaleName(){
			return flADRateScaleName;
		}
		
		public void setFlADRateScaleName(String _flADRateScaleName){
			flADRateScaleName = _flADRateScaleName;
		}
		
		public String getFlDARateScaleName(){
			return flDARateScaleName;
		}
		
		public void setFlDARateScaleName(String _flDARateScaleName){
			flDARateScaleName = _flDARateScaleName;
		}
	
		/// <summary>
		/// Leaves all 17 fields null; callers fill them through the setters.
		/// </summary>
		public PriravikLocationIdServiceTable_dtl(){}
		
	    /// <summary>
	    /// Copies each of the 17 fields from value through the matching getter and setter, so the
	    /// new object holds references to the same immutable strings and later changes to either
	    /// object don't affect the other. A null value throws NullReferenceException on the first
	    /// getter call. When a field is added to the class, a line must be added here, or copies
	    /// silently lose it.
	    /// </summary>
	    public PriravikLocationIdServiceTable_dtl(PriravikLocationIdServiceTable_dtl value){
	    	setLocid(value.getLocid());

			setP1RateScaleName(value.getP1RateScaleName());

			setCpkRateScaleName(value.getCpkRateScaleName());

			setOlRateScaleName(value.getOlRateScaleName());

			setFoRateScaleName(value.getFoRateScaleName());

			setFpRateScaleName(value.getFpRateScaleName());

			setFlRateScaleName(value.getFlRateScaleName());

			setUnknownRateScaleName(value.getUnknownRateScaleName());

			setEsRateScaleName(value.getEsRateScaleName());

			setEpRateScaleName(value.getEpRateScaleName());

			setElRateScaleName(value.getElRateScaleName());

			setF1AARateScaleName(value.getF1AARateScaleName());

			setFlDDRateScaleName(value.getFlDDRateScaleName());

			setFlADRateScaleName(value.getFlADRateScaleName());

			setFlDARateScaleName(value.getFlDARateScaleName());
			
			// The standard overnight names are copied last, but the order has no effect since each
			// setter only assigns its own field.
			setStandardOvernightRatescaleName(value.getStandardOvernightRatescaleName());
		setStandardOvernightLetterRatescaleName(value.getStandardOvernightLetterRatescaleName());

	    }
	
	}
}
