/*
 * Serializable value holder for a state string and a zip code string, with Java-style getters and
 * setters and a copy constructor.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace com.priravik.rate.express.Entities
{
    [JavaInterfaces("1;java/io/Serializable;")]
    public class Region_dtl : java.io.Serializable
    {
        private string state;
        private string zipCode;

        public virtual string getState() => this.state;

        public virtual void setState(string _state) => this.state = _state;

        public virtual string getZipCode() => this.zipCode;

        public virtual void setZipCode(string _zipCode) => this.zipCode = _zipCode;

        public Region_dtl()
        {
        }

        /// <summary>
        /// Copies both strings by reference through the getters and setters; a null value fails on
        /// its first getter call before any field is set.
        /// </summary>
        public Region_dtl(Region_dtl value)
        {
            this.setState(value.getState());
            this.setZipCode(value.getZipCode());
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() => ObjectImpl.jloToString(this);
    }
}
