/*
 * Holds one location id together with sixteen rate scale names, all strings, each stored and
 * returned exactly as given by its setter and getter. Nothing here checks, trims or defaults a
 * value, so any name that is never set stays null and callers must handle that. A record can be
 * duplicated with the copy constructor, which lists every field by hand, or with MemberwiseClone,
 * which copies every field automatically. Because strings are immutable, either copy is unaffected
 * by later setter calls on the original.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class RSLocationIdService_dtl : Serializable
    {
        private const long serialVersionUID = 1;
        /// <summary>
        /// The location id is stored like the names, with no check for null or empty.
        /// </summary>
        private string locid;
        /// <summary>
        /// The two overnight names differ from the rest in writing Ratescale with a lower-case s in
        /// their accessor names, and in using this. inside their setters.
        /// </summary>
        private string standardOvernightRatescaleName;
        //SPR33634 - Support for Overnight Letter
        private string standardOvernightLetterRatescaleName;
        private string p1RateScaleName;
        private string cpkRateScaleName;
        private string olRateScaleName;
        private string foRateScaleName;
        private string fpRateScaleName;
        private string flRateScaleName;
        private string unknownRateScaleName;
        private string esRateScaleName;
        private string epRateScaleName;
        private string elRateScaleName;
        private string f1AARateScaleName;
        private string flDDRateScaleName;
        private string flADRateScaleName;
        private string flDARateScaleName;
        /// <summary>
        /// The parameter has the same name as the field, so the this. prefix is what makes this
        /// assign the field. Without it the value would go to the parameter and the field would
        /// stay null.
        /// </summary>
        public virtual void setStandardOvernightRatescaleName(string standardOvernightRatescaleName)
        {
            this.standardOvernightRatescaleName = standardOvernightRatescaleName;
        }
        public virtual string getStandardOvernightRatescaleName()
        {
            return standardOvernightRatescaleName;
        }
        public virtual void setStandardOvernightLetterRatescaleName(string standardOvernightLetterRatescaleName)
        {
            this.standardOvernightLetterRatescaleName = standardOvernightLetterRatescaleName;
        }
        public virtual string getStandardOvernightLetterRatescaleName()
        {
            return standardOvernightLetterRatescaleName;
        }
        public virtual string getLocid()
        {
            return locid;
        }
        /// <summary>
        /// From here on the setters take an underscore-prefixed parameter, so the plain field name
        /// already refers to the field.
        /// </summary>
        public virtual void setLocid(string _locid)
        {
            locid = _locid;
        }
        public virtual string getP1RateScaleName()
        {
            return p1RateScaleName;
        }
        public virtual void setP1RateScaleName(string _p1RateScaleName)
        {
            p1RateScaleName = _p1RateScaleName;
        }
        public virtual string getCpkRateScaleName()
        {
            return cpkRateScaleName;
        }
        public virtual void setCpkRateScaleName(string _cpkRateScaleName)
        {
            cpkRateScaleName = _cpkRateScaleName;
        }
        public virtual string getOlRateScaleName()
        {
            return olRateScaleName;
        }
        public virtual void setOlRateScaleName(string _olRateScaleName)
        {
            olRateScaleName = _olRateScaleName;
        }
        public virtual string getFoRateScaleName()
        {
            return foRateScaleName;
        }
        public virtual void setFoRateScaleName(string _foRateScaleName)
        {
            foRateScaleName = _foRateScaleName;
        }
        public virtual string getFpRateScaleName()
        {
            return fpRateScaleName;
        }
        public virtual void setFpRateScaleName(string _fpRateScaleName)
        {
            fpRateScaleName = _fpRateScaleName;
        }
        public virtual string getFlRateScaleName()
        {
            return flRateScaleName;
        }
        public virtual void setFlRateScaleName(string _flRateScaleName)
        {
            flRateScaleName = _flRateScaleName;
        }
        public virtual string getUnknownRateScaleName()
        {
            return unknownRateScaleName;
        }
        public virtual void setUnknownRateScaleName(string _unknownRateScaleName)
        {
            unknownRateScaleName = _unknownRateScaleName;
        }
        public virtual string getEsRateScaleName()
        {
            return esRateScaleName;
        }
        public virtual void setEsRateScaleName(string _esRateScaleName)
        {
            esRateScaleName = _esRateScaleName;
        }
        public virtual string getEpRateScaleName()
        {
            return epRateScaleName;
        }
        public virtual void setEpRateScaleName(string _epRateScaleName)
        {
            epRateScaleName = _epRateScaleName;
        }
        public virtual string getElRateScaleName()
        {
            return elRateScaleName;
        }
        public virtual void setElRateScaleName(string _elRateScaleName)
        {
            elRateScaleName = _elRateScaleName;
        }
        public virtual string getF1AARateScaleName()
        {
            return f1AARateScaleName;
        }
        public virtual void setF1AARateScaleName(string _f1AARateScaleName)
        {
            f1AARateScaleName = _f1AARateScaleName;
        }
        public virtual string getFlDDRateScaleName()
        {
            return flDDRateScaleName;
        }
        public virtual void setFlDDRateScaleName(string _flDDRateScaleName)
        {
            flDDRateScaleName = _flDDRateScaleName;
        }
        public virtual string getFlADRateScaleName()
        {
            return flADRateScaleName;
        }
        public virtual void setFlADRateScaleName(string _flADRateScaleName)
        {
            flADRateScaleName = _flADRateScaleName;
        }
        public virtual string getFlDARateScaleName()
        {
            return flDARateScaleName;
        }
        public virtual void setFlDARateScaleName(string _flDARateScaleName)
        {
            flDARateScaleName = _flDARateScaleName;
        }
        /// <summary>
        /// Every field starts as null, so each getter returns null until its setter runs.
        /// </summary>
        public  RSLocationIdService_dtl()
        {
        }
        /// <summary>
        /// Copies every field of value through the setters: locid, the fourteen rate scale names
        /// from p1 to flDA, and the two overnight names. A field added to the class must be added
        /// here too, or copies made this way leave it null. A null value throws at the first getter
        /// call.
        /// </summary>
        public  RSLocationIdService_dtl(RSLocationIdService_dtl value)
        {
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
            //SPR33634 - Support for Overnight Letter
            setStandardOvernightRatescaleName(value.getStandardOvernightRatescaleName());
            // The overnight names come after the others. The order does not matter, since each
            // setter here writes only its own field.
            setStandardOvernightLetterRatescaleName(value.getStandardOvernightLetterRatescaleName());
        }
        /// <summary>
        /// Shallow copy of the whole object. Because every field is a string, it gives the same
        /// result as the copy constructor and picks up new fields without any change.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
