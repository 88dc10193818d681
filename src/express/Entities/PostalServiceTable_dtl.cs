using System;

namespace com.priravik.rate.express.Entities
{
    [Serializable]
    public class PostalServiceTable_dtl
    {
       private const long serialVersionUID = 1L;
        /// <summary>
        /// Detail record field: Begining Postal Code
        /// </summary>
        private String beginningPostalCode;

        /// <summary>
        /// Detail record field: Standard Overnight Ratescale
        /// </summary>
        private String standardOvernightRatescaleName;

        /// <summary>
        /// Detail record field: Standard Overnight Letter Ratescale
        /// </summary>
        private String standardOvernightLetterRatescaleName;

       /// <summary>
        /// Detail record field: End Postal Code
        /// </summary>
        private String endPostalCode;

        /// <summary>
        /// Detail record field: Priority Overnight Ratescale
        /// </summary>
        private String p1RateScaleName;

        /// <summary>
        /// Detail record field: 10:30 Overnight Ratescale
        /// </summary>
        private String cpkRateScaleName;

        /// <summary>
        /// Detail record field: Holiday Overnight Ratescale
        /// </summary>
        private String olRateScaleName;

        /// <summary>
        /// Detail record field: Same Day Freight Ratescale
        /// </summary>
        private String foRateScaleName;

        /// <summary>
        /// Detail record field: Same Day City Ratescale
        /// </summary>
        private String fpRateScaleName;

        /// <summary>
        /// Detail record field: Same Day Freight Direct Ratescale
        /// </summary>
        private String flRateScaleName;

        /// <summary>
        /// Detail record field: Saturday Standard Ratescale
        /// </summary>
        private String esRateScaleName;

        /// <summary>
        /// Detail record field: Saturday Express Letter Ratescale
        /// </summary>
        private String epRateScaleName;

        /// <summary>
        /// Detail record field: Freight to Door Ratescale
        /// </summary>
        private String elRateScaleName;

        /// <summary>
        /// Detail record field: Freight first AM Delivery Ratescale
        /// </summary>
        private String f1AARateScaleName;


        /// <summary>
        /// Detail record field: FXFSD Same Day Freight
        /// </summary>
        private String flDDRateScaleName;


        /// <summary>
        /// Detail record field: F1PT Priority Time Freight
        /// </summary>
        private String flADRateScaleName;

        /// <summary>
        /// Detail record field: FHD1 Home Delivery Time Freight
        /// </summary>
        private String flDARateScaleName;

        /// <summary>
        /// Detail record field: Standard Overnight Ratescale
        /// </summary>
        public virtual void setStandardOvernightRatescaleName(String standardOvernightRatescaleName)
        {
            this.standardOvernightRatescaleName = standardOvernightRatescaleName;
        }
        public virtual String getStandardOvernightRatescaleName()
        {
            return standardOvernightRatescaleName;
        }

        /// <summary>
        /// Detail record field: Standard Overnight Letter Ratescale
        /// </summary>
        public virtual void setStandardOvernightLetterRatescaleName(String standardOvernightLetterRatescaleName)
        {
            this.standardOvernightLetterRatescaleName = standardOvernightLetterRatescaleName;
        }
        public virtual String getStandardOvernightLetterRatescaleName()
        {
            return standardOvernightLetterRatescaleName;
        }

        /// <summary>
        /// Detail record field: Beginning Postal Code -- getters and setters
        /// </summary>
        public virtual String getBeginningPostalCode() { return beginningPostalCode; }
        public virtual void setBeginningPostalCode(String _beginningPostalCode) { beginningPostalCode = _beginningPostalCode; }

        /// <summary>
        /// Detail record field: End Postal Code
        /// </summary>
        public virtual String getEndPostalCode() { return endPostalCode; }
        public virtual void setEndPostalCode(String _endPostalCode) { endPostalCode = _endPostalCode; }

        /// <summary>
        /// Detail record field: Priority Overnight Ratescale
        /// </summary>
        public virtual String getP1RateScaleName() { return p1RateScaleName; }
        public virtual void setP1RateScaleName(String _p1RateScaleName) { p1RateScaleName = _p1RateScaleName; }

        /// <summary>
        /// Detail record field: 10:30 Overnight Ratescale
        /// </summary>
        public virtual String getCpkRateScaleName() { return cpkRateScaleName; }
        public virtual void setCpkRateScaleName(String _cpkRateScaleName) { cpkRateScaleName = _cpkRateScaleName; }

        /// <summary>
        /// Detail record field: Holiday Overnight Ratescale
        /// </summary>
        public virtual String getOlRateScaleName() { return olRateScaleName; }
        public virtual void setOlRateScaleName(String _olRateScaleName) { olRateScaleName = _olRateScaleName; }
		
        /// <summary>
        /// Detail record field: Same Day Freight Ratescale
        /// </summary>
        public virtual String getFoRateScaleName() { return foRateScaleName; }
        public virtual void setFoRateScaleName(String _foRateScaleName) { foRateScaleName = _foRateScaleName; }

        /// <summary>
        /// Detail record field: Same Day Ratescale
        /// </summary>
        public virtual String getFpRateScaleName() { return fpRateScaleName; }
        public virtual void setFpRateScaleName(String _fpRateScaleName) { fpRateScaleName = _fpRateScaleName; }

        /// <summary>
        /// Detail record field: Same Day Freight Direct Ratescale
        /// </summary>
        public virtual String getFlRateScaleName() { return flRateScaleName; }
        public virtual void setFlRateScaleName(String _flRateScaleName) { flRateScaleName = _flRateScaleName; }

        /// <summary>
        /// Detail record field: Saturday Standard Ratescale
        /// </summary>
        public virtual String getEsRateScaleName() { return esRateScaleName; }
        public virtual void setEsRateScaleName(String _esRateScaleName) { esRateScaleName = _esRateScaleName; }

        /// <summary>
        /// Detail record field: Saturday Express ratescale
        /// </summary>
        public virtual String getEpRateScaleName() { return epRateScaleName; }
        public virtual void setEpRateScaleName(String _epRateScaleName) { epRateScaleName = _epRateScaleName; }

        /// <summary>
        /// Detail record field: Freight to Door ratescale
        /// </summary>
        public virtual String getElRateScaleName() { return elRateScaleName; }
        public virtual void setElRateScaleName(String _elRateScaleName) { elRateScaleName = _elRateScaleName; }

        /// <summary>
        /// Detail record field: Freight first AM Delivery ratescale
        /// </summary>
        public virtual String getF1AARateScaleName() { return f1AARateScaleName; }
        public virtual void setF1AARateScaleName(String _f1AARateScaleName) { f1AARateScaleName = _f1AARateScaleName; }

        /// <summary>
        /// Detail record field: Freight SD SameDay Freight
        /// </summary>
        public virtual String getFlDDRateScaleName() { return flDDRateScaleName; }
        public virtual void setFlDDRateScaleName(String _flDDRateScaleName) { flDDRateScaleName = _flDDRateScaleName; }

        /// <summary>
        /// Detail record field: Freight F1 Time Freight
        /// </summary>
        public virtual String getFlADRateScaleName() { return flADRateScaleName; }
        public virtual void setFlADRateScaleName(String _flADRateScaleName) { flADRateScaleName = _flADRateScaleName; }

        /// <summary>
        /// Detail record field: Freight FHD1 Home Delivery Time Freight
        /// </summary>
        public virtual String getFlDARateScaleName() { return flDARateScaleName; }
        public virtual void setFlDARateScaleName(String _flDARateScaleName) { flDARateScaleName = _flDARateScaleName; }

        /**
         * Constructor: Creates a new PostalServiceTable_dtl object.
         */
        public PostalServiceTable_dtl() { }

        /**
         * Constructor: Copies field values from one PostalServiceTable_dtl object to another.
         */
        public PostalServiceTable_dtl(PostalServiceTable_dtl value)
        {
            // This copies every rate-scale field. A field added to the class must also be added
            // here, or copies will silently leave it null.
            setBeginningPostalCode(value.getBeginningPostalCode());
            setEndPostalCode(value.getEndPostalCode());
            setP1RateScaleName(value.getP1RateScaleName());
            setCpkRateScaleName(value.getCpkRateScaleName());
            setOlRateScaleName(value.getOlRateScaleName());
            setFoRateScaleName(value.getFoRateScaleName());
            setFpRateScaleName(value.getFpRateScaleName());
            setFlRateScaleName(value.getFlRateScaleName());
            setEsRateScaleName(value.getEsRateScaleName());
            setEpRateScaleName(value.getEpRateScaleName());
            setElRateScaleName(value.getElRateScaleName());
            setF1AARateScaleName(value.getF1AARateScaleName());
            setFlDDRateScaleName(value.getFlDDRateScaleName());
            setFlADRateScaleName(value.getFlADRateScaleName());
            setFlDARateScaleName(value.getFlDARateScaleName());
            setStandardOvernightRatescaleName(value.getStandardOvernightRatescaleName());
            setStandardOvernightLetterRatescaleName(value.getStandardOvernightLetterRatescaleName());
        }
    }
}
