/*
 * Holds the state for one rate request: the request itself, the shipper account number and a meter
 * number normalized from the request. It also carries service type, rate scale, currency, fuel
 * percentage, flag and dimensional weight fields, which the constructor leaves at their defaults.
 * The class is marked obsolete.
 */
using System;
using com.priravik.rate.express.Entities;
using com.priravik.rate.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.priravik.rate.express
{
    [System.Obsolete(null)]
    public class IntraCanadaRateWorker
    {
        [JavaFlags(0)] public string meterNumber;
        /// <summary>
        /// Not set in the constructor, so it stays 0 until assigned.
        /// </summary>
        [JavaFlags(0)] public int internalSvcType;
        [JavaFlags(0)] public RateRequest request;
        [JavaFlags(0)] public IntraCountryRateScale icrt;
        [JavaFlags(0)] public string userEnteredCurrencyCode;
        [JavaFlags(0)] public long fuelPercentage;
        [JavaFlags(0)] public bool isPctFixed;
        [JavaFlags(0)] public bool isHoldAtLocation;
        [JavaFlags(0)] public bool isMPS;
        [JavaFlags(0)] public bool isNATB;
        [JavaFlags(0)] public string accountNumber;
        [JavaFlags(0)] public Weight displayedDimWeight;

        [JavaFlags(0)]
        public IntraCanadaRateWorker(RateRequest request)
        {
            this.meterNumber = (string) null;
            this.request = (RateRequest) null;
            this.icrt = (IntraCountryRateScale) null;
            this.userEnteredCurrencyCode = (string) null;
            this.fuelPercentage = 0L;
            this.isPctFixed = false;
            this.isHoldAtLocation = false;
            this.isMPS = false;
            this.isNATB = false;
            this.accountNumber = (string) null;
            this.displayedDimWeight = (Weight) null;
            this.request = request;
            // The meter number goes through Text.parseInt and back to a string, so the stored
            // value is the decimal text of the parsed int, e.g. a parsed 123 gives "123"; request
            // must be non-null here.
            this.meterNumber = StringImpl.valueOf(Text.parseInt(request.getMeterNumber()));
            this.accountNumber = request.getShipperAccountNumber();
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
