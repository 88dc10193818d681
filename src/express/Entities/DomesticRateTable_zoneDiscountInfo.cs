/*
 * Holds one zone's discount data for a domestic rate table as a serializable bean: an ID, a zone
 * number, an array of minimum charges and a collection of weight breaks, each read and set through
 * its own getter and setter.
 */
using System;
using java.io;
using java.util;

using com.priravik.rate.express.Entities;

using com.priravik.rate;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.express.Entities {

    [JavaInterfaces("1;java/io/Serializable;")]
    public class DomesticRateTable_zoneDiscountInfo : Serializable {
        private string zoneID;
        private long zoneNumber;
        private long[] minCharge;
        
        private DomesticRateTable_zoneDiscountWeightBreakCollection weightBreaks;
        
        public virtual string getZoneID() { return zoneID; }
        public virtual void setZoneID(string _zoneID) { zoneID = _zoneID; }
        public virtual long getZoneNumber() { return zoneNumber; }
        public virtual void setZoneNumber(long _zoneNumber) { zoneNumber = _zoneNumber; }
        public virtual long[] getMinCharge() { return minCharge; }
        public virtual void setMinCharge(long[] _minCharge) { minCharge = _minCharge; }
        public virtual DomesticRateTable_zoneDiscountWeightBreakCollection getWeightBreaks() { return weightBreaks; }
        public virtual void setWeightBreaks(DomesticRateTable_zoneDiscountWeightBreakCollection _weightBreaks) { weightBreaks = _weightBreaks; }
        
        public DomesticRateTable_zoneDiscountInfo() {}
        /// <summary>
        /// Copies through the setters, so the new object shares the same minimum-charge array and
        /// weight-break collection as value rather than getting copies of them; changes to either
        /// array show in both objects.
        /// </summary>
        public DomesticRateTable_zoneDiscountInfo(DomesticRateTable_zoneDiscountInfo value) {
            setZoneID(value.getZoneID());
            setZoneNumber(value.getZoneNumber());
            setMinCharge(value.getMinCharge());
            setWeightBreaks(value.getWeightBreaks());
        }
    }
}
