/*
 * Holds one fuel detail record with a getter and setter for each value: an origin country, a
 * one-character fuel type and a fuel percentage stored as a long. It is serializable through
 * java.io.Serializable. The copy constructor goes through the virtual accessors, so a subclass
 * that overrides them changes what gets copied.
 */
using System;

namespace com.priravik.rate.express.Entities
{
    public class Fuel_dtl : java.io.Serializable
    {
        private String originCountry;
        private char fuelType;
        private long fuelPercent;
        public virtual String getOriginCountry()
        {
            return originCountry;
        }
        public virtual void setOriginCountry(String _originCountry)
        {
            this.originCountry = _originCountry;
        }
        public virtual char getFuelType()
        {
            return fuelType;
        }
        public virtual void setFuelType(char _fuelType)
        {
            this.fuelType = _fuelType;
        }
        public virtual long getFuelPercent()
        {
            return fuelPercent;
        }
        public virtual void setFuelPercent(long _fuelPercent)
        {
            this.fuelPercent = _fuelPercent;
        }
        public Fuel_dtl()
        {
        }
        /// <summary>
        /// The source must be non-null, and the copy shares its origin-country string, which cannot
        /// change.
        /// </summary>
        public Fuel_dtl(Fuel_dtl value)
        {
            this.setOriginCountry(value.getOriginCountry());
            this.setFuelType(value.getFuelType());
            this.setFuelPercent(value.getFuelPercent());
        }
        
        /// <summary>
        /// Hides Object.MemberwiseClone with a public virtual method. The result of
        /// ObjectImpl.clone is discarded, and the shallow copy from base.MemberwiseClone is
        /// returned.
        /// </summary>
        new public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
