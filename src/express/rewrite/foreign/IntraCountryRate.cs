/*
 * Rates shipments within a country from rate scale tables, as a subclass of ForeignRate. The
 * constructor fixes the meter number used for each table it opens and loads the earned discount
 * table. loadRateScale tries six lookup tables in a fixed order to find a rate scale name for the
 * destination, and records which table matched in ratingLevel. It then loads the named rate table,
 * checking its date range and, unless rating is by list, its account number. getRatescaleUOM
 * depends on that load having happened.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.priravik.rate.express.rewrite.foreign;
using java.lang;
using com.priravik.rate.express.Entities;
namespace com.priravik.rate.express.rewrite.foreign
{
    using com.priravik.rate.service.@internal;
    public class IntraCountryRate : ForeignRate
    {
        private const long serialVersionUID = 1;
        private string localMeterNumber;
        public IntraCountryRateScale rateTable;
        public EarnedDiscount edTable;
        /// <summary>
        /// Fixes the meter number that each later openTable call in this class uses, then opens the
        /// earned discount table under it.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public  IntraCountryRate(IntraCountryRater rater) : base(rater)
        {
            this.localMeterNumber = null;
            this.rateTable = null;
            this.edTable = null;
            this.localMeterNumber = rater.util.getMeterNumber();
            // The base constructor has already run, so isList holds the value it left. When isList
            // is true, the _list suffix makes list rating open its tables under the suffixed meter
            // name.
            if (isList == true)
            {
                this.localMeterNumber = new StringBuffer().append(localMeterNumber).append("_list").ToString();
            }
            this.edTable = ((EarnedDiscount)this.util.openTable("edcan.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.EarnedDiscountDataComponent)), false, 1049, localMeterNumber));
        }
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public override void loadRateScale(string shipDate)
        {
            // Tries the postal code, location id and province tables, then the CA postal, location
            // id and province tables. The first search that returns true stops the chain, so
            // earlier tables take priority. A search that cannot open its table, or finds no name,
            // returns false and passes on to the next.
            if (this.searchRSPostal() == false)
            {
                if (this.searchRSLocid() == false)
                {
                    if (this.searchRSProvince() == false)
                    {
                        if (this.searchRSPostalCA() == false)
                        {
                            if (this.searchRSLocidCA() == false)
                            {
                                if (this.searchRSProvinceCA() == false)
                                {
                                    // Reached only when all six searches fail. Error 502 carries
                                    // the internal service code and the meter number.
                                    throw new RatingException(502, new StringBuffer().append("Missing Rating Table").append("RateScale for internalSvc:").append(this.internalServiceCode).append(" is blank, for meterNbr:").append(this.localMeterNumber).ToString());
                                }
                            }
                        }
                    }
                }
            }
            logger.debug(new StringBuffer().append(" The Rating level is:").append(ratingLevel).append(" for meterNbr: ").append(this.localMeterNumber).ToString());
            // rateZone is the first character of rateScale as a one-character string, for example
            // 5 from 5XYZ.
            this.rateZone = StringImpl.valueOf(StringImpl.charAt(this.rateScale, 0));
            this.rateTable = this.loadRateTable(shipDate);
            // Only a weight code of L maps to LBS. Any other code is treated as KGS.
            if (rateTable.getWeightCode() == 'L')
                this.weightCode = "LBS";
            else
                this.weightCode = "KGS";
            currencyCode = rateTable.getCurrencyCode();
        }

        /// <summary>
        /// Opens the table named by rateScale, so loadRateScale must have found a name first.
        /// Returns the table only if shipDate lies within its start and end dates and, for account
        /// rating, the account numbers match.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        private IntraCountryRateScale loadRateTable(string shipDate)
        {
            IntraCountryRateScale intraCountryRateScale = null;
            intraCountryRateScale = ((IntraCountryRateScale)this.util.openTable(this.rateScale, Class.FromType(typeof(com.priravik.rate.express.DataComponents.IntraCountryRateScaleDataComponent)), true, 202, localMeterNumber));
            logger.debug(new StringBuffer().append(" loading IntraCanada Table ").append(rateScale).append(" for meterNbr:").append(this.localMeterNumber).ToString());
            string startDate = intraCountryRateScale.getStartDate();
            string endDate = intraCountryRateScale.getEndDate();
            // Dates are compared as strings, so they must share a fixed-width form whose text
            // order is date order. A ship date equal to the start or end date passes, since only
            // strictly earlier dates (504) and strictly later dates (503) are rejected.
            if (StringImpl.compareTo(startDate, shipDate) > 0)
            {

                throw new RatingException(504, new StringBuffer().append("Early rate in rate table").append(" Ship Date is less earlier for meterNbr:").append(this.localMeterNumber).ToString());
            }
            else if (StringImpl.compareTo(endDate, shipDate) < 0)
            {

                throw new RatingException(503, new StringBuffer().append("Rate Expired Date in Rate Table").append(" Ship Date is older for meterNbr:").append(this.localMeterNumber).ToString());
            }
            else
            {
                // List rating skips the account check. Otherwise the util account number must
                // equal the table's exactly, case included, or error 201 is thrown.
                if (isList == false && StringImpl.equals(this.util.accountNumber, intraCountryRateScale.getAccountNumber()) == false)
                {

                    throw new RatingException(201, "Account Number is missing or invalid.");
                }
            }
            return intraCountryRateScale;
        }

        /// <summary>
        /// Each search opens its table and treats a RatingException from openTable as table not
        /// available, returning false so the next search runs; other exceptions are not caught. On
        /// success it sets ratingLevel and rateScale and logs which table was used.
        /// </summary>
        private bool searchRSPostal()
        {
            RSPostalService rspostalService = null;
            try
            {
                rspostalService = ((RSPostalService)this.util.openTable("RSPOSTAL.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.RSPostalServiceDataComponent)), true, 1010, localMeterNumber));
            }
            catch (RatingException)
            {
                return false;
            }
            string destinationPostalCode = request.destination.postalCode;
            // For CA destinations a three-character postal code is padded with 0A0 to six
            // characters before the lookup, so ABC becomes ABC0A0. Other lengths and other
            // countries are used as given.
            if (StringImpl.equalsIgnoreCase(request.destination.countryCode, "CA"))
            {
                //Implied CA
                if (StringImpl.length(destinationPostalCode) == 3)
                {
                    destinationPostalCode = StringImpl.concat(destinationPostalCode, "0A0");
                }
            }
            string foundRateScale = rspostalService.getRateScale(request.destination.countryCode, destinationPostalCode, this.internalServiceCode, dropOff, this.holdAtLocation);
            if (foundRateScale != null && StringImpl.equals("", foundRateScale) == false)
            {
                // Upper-case ratingLevel letters mark the first three tables and lower-case
                // letters their CA counterparts, so P here and p in searchRSPostalCA tell the two
                // postal tables apart.
                this.ratingLevel = 'P';
                this.setRateScale(foundRateScale);
                util.logger.debug("using RSPOSTAL lookup table");
                return true;
            }
            return false;
        }

        private bool searchRSLocid()
        {
            RSLocationIdService rslocIdService = null;
            try
            {
                rslocIdService = ((RSLocationIdService)this.util.openTable("RSLOCID.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.RSLocationIdServiceDataComponent)), true, 1009, localMeterNumber));
            }
            catch (RatingException)
            {
                return false;
            }
            // Keyed by the destination location id, with no country or postal code.
            string foundRateScale = rslocIdService.getRateScale(this.request.destination.locationId, this.internalServiceCode, this.dropOff, this.holdAtLocation);
            if (foundRateScale != null && StringImpl.equals("", foundRateScale) == false)
            {
                this.ratingLevel = 'L';
                this.setRateScale(foundRateScale);
                util.logger.debug("using RSLOCID lookup table");
                return true;
            }
            return false;
        }

        private bool searchRSProvince()
        {
            RSProvinceService rsprovService = null;
            try
            {
                rsprovService = ((RSProvinceService)this.util.openTable("RSPROV.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.RSProvinceServiceDataComponent)), true, 1011, localMeterNumber));
            }
            catch (RatingException)
            {
                return false;
            }
            // Keyed by the destination state or province code.
            string foundRateScale = rsprovService.getRateScale(this.request.destination.stateOrProvinceCode, this.internalServiceCode, this.dropOff, this.holdAtLocation);
            if (foundRateScale != null && StringImpl.equals("", foundRateScale) == false)
            {
                this.ratingLevel = 'C';
                this.setRateScale(foundRateScale);
                util.logger.debug("using RSPROV lookup table");
                return true;
            }
            return false;
        }

        private bool searchRSPostalCA()
        {
            PostalServiceTable caPostalService = null;
            try
            {
                caPostalService = ((PostalServiceTable)this.util.openTable("CAPOSTAL.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.PostalServiceTableDataComponent)), true, 1008, localMeterNumber));
            }
            catch (RatingException)
            {
                return false;
            }
            // Uses the same CA three-character padding as searchRSPostal, but this table's lookup
            // takes no country code.
            string destinationPostalCode = this.request.destination.postalCode;
            if (StringImpl.equalsIgnoreCase(request.destination.countryCode, "CA"))
            {
                //Implied CA
                if (StringImpl.length(destinationPostalCode) == 3)
                {
                    destinationPostalCode = StringImpl.concat(destinationPostalCode, "0A0");
                }
            }
            string foundRateScale = caPostalService.getRateScale(destinationPostalCode, internalServiceCode, dropOff, holdAtLocation);
            if (foundRateScale != null && StringImpl.equals("", foundRateScale) == false)
            {
                this.ratingLevel = 'p';
                setRateScale(foundRateScale);
                util.logger.debug("using CAPOSTAL lookup table");
                return true;
            }
            return false;
        }

        private bool searchRSLocidCA()
        {
            PriravikLocationIdServiceTable caLocIdService = null;
            try
            {
                caLocIdService = ((PriravikLocationIdServiceTable)this.util.openTable("CALOCID.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.PriravikLocationIdServiceTableDataComponent)), true, 1007, localMeterNumber));
            }
            catch (RatingException)
            {
                return false;
            }
            string foundRateScale = caLocIdService.getRateScale(request.destination.locationId, internalServiceCode, dropOff, holdAtLocation);
            if (foundRateScale != null && StringImpl.equals("", foundRateScale) == false)
            {
                this.ratingLevel = 'l';
                this.setRateScale(foundRateScale);
                util.logger.debug("using CALOCID lookup table");
                return true;
            }


            return false;
        }

        private bool searchRSProvinceCA()
        {
            ProvinceServiceTable caProvinceService = null;
            try
            {
                caProvinceService = ((ProvinceServiceTable)this.util.openTable("CAPROV.tbl", Class.FromType(typeof(com.priravik.rate.express.DataComponents.ProvinceServiceTableDataComponent)), true, 1006, localMeterNumber));
            }
            catch (RatingException)
            {
                return false;
            }
            string foundRateScale = caProvinceService.getRateScale(request.destination.stateOrProvinceCode, internalServiceCode, dropOff, holdAtLocation);
            if (foundRateScale != null && StringImpl.equals("", foundRateScale) == false)
            {
                this.ratingLevel = 'c';
                this.setRateScale(foundRateScale);
                util.logger.debug("using CAPROV lookup table");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Throws 999 until loadRateScale has loaded rateTable. Returns the raw weight code
        /// character, unlike weightCode, which holds LBS or KGS.
        /// </summary>
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public override char getRatescaleUOM()
        {
            if (this.rateTable == null)
                throw new RatingException(999, "IntraCanada Ratetable not loaded", (java.lang.Exception)null);
            return this.rateTable.getWeightCode();
        }
    }
}
