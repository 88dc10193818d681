/*
 * Resolves and loads the international rate table for a shipment. The constructor opens the
 * postal-code, location and country indexes, plus a country table and an earned-discount table,
 * keyed by the meter number with "_list" added for list rating. loadRateScale first gets a rate
 * scale name from findRateScale, then opens the table of that name through loadRateTable.
 * loadRateTable checks the ship date and the account. loadRateScale then takes the weight unit and
 * currency from the table. Each successful index search also records the rating level, weight
 * limit and type, and the frozen and document-discount flags.
 */
using System;
using VJLANG = com.ms.vjsharp.lang;
using com.priravik.rate.express.Entities;
using com.priravik.rate.express.DataComponents;

namespace com.priravik.rate.express.rewrite.foreign
{
public class InternationalRate:ForeignRate
{
    /// <summary>
    /// Search order is postal code, then location, then country. A later index may replace an
    /// earlier hit only with a special scale, one whose second character is 'S'. For example, a
    /// postal hit "A1" is replaced by a location scale "BS", while a postal hit "AS" is kept
    /// without further searching. The method returns true whenever any index gave a scale, even if
    /// the special-only retries find nothing.
    /// </summary>
    private bool findRateScale()
    {
        if (!searchPcIndex())
        {
            if (!searchLocIndex(false))
            {
                // With neither postal nor location hits, any country scale, special or not, is
                // accepted.
                if (!searchCtryIndex(false))
                {
                    return false;
                }
                return true;
            }
            else
            {
                // A location hit that is not special may still be overridden by a special country
                // scale. Otherwise the location result stands.
                if (VJLANG.StringImpl.charAt(rateScale, 1) != 'S')
                {
                    searchCtryIndex(true); //Look in C only for special rate scales
                }
                return true;
            }
        }
        else
        {
            // A postal hit that is not special is checked against special location scales first,
            // then special country scales.
            if ((VJLANG.StringImpl.charAt(rateScale, 1) != 'S'))
            {
                if (!searchLocIndex(true))
                {
                    // Reached only when no special location scale was found, so a special location
                    // scale wins over a special country scale.
                    searchCtryIndex(true); //Look in L & C only for special rate scales
                }                
            }
            return true;
        }
    }

    const long serialVersionUID = 1L;

    /// <summary>
    /// Searched by destination country and ZIP.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    public PostalCode pcIndexTable;

    /// <summary>
    /// Searched by destination country as the last fallback.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    public CountryIndex ctryIndexTable;

    /// <summary>
    /// Searched by destination location id.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    public LocationId locIndexTable;

    [com.ms.vjsharp.cor.JavaFlags(4)]
    public EarnedDiscount edTable;

    /// <summary>
    /// Null until loadRateScale succeeds. getRatescaleUOM throws while it is null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    public IntlRateTable rateTable;

    [com.ms.vjsharp.cor.JavaFlags(4)]
    public Country ctryTable;

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public InternationalRate(InternationalRater rater):base(rater)
    {
        this.pcIndexTable = null;
        this.ctryIndexTable = null;
        this.locIndexTable = null;
        this.edTable = null;
        this.rateTable = null;
        this.ctryTable = null;
        // For list rating the meter number gets "_list" appended, so "12345" becomes "12345_list",
        // and every table below opens under that key. isList is read here, after the base
        // constructor has run.
        System.String meterNumber = rater.util.getMeterNumber();
        if (isList)
        {
            meterNumber += "_list";
        }
        this.pcIndexTable = (PostalCode) rater.util.openTable("PCINDEX", java.lang.Class.FromType(typeof(PostalCodeDataComponent)), true, 502, meterNumber);
        this.ctryIndexTable = (CountryIndex) rater.util.openTable("INDEXTBL", java.lang.Class.FromType(typeof(CountryIndexDataComponent)), true, 502, meterNumber);
        this.locIndexTable = (LocationId) rater.util.openTable("LOCINDEX", java.lang.Class.FromType(typeof(LocationIdDataComponent)), true, 502, meterNumber);
        this.ctryTable = (Country) rater.util.openTable("CNTRYTBL", java.lang.Class.FromType(typeof(CountryDataComponent)), true, 502, meterNumber);
        this.edTable = (EarnedDiscount) this.util.openTable("edintl.tbl", java.lang.Class.FromType(typeof(EarnedDiscountDataComponent)), false, 1049, meterNumber);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public override void  loadRateScale(System.String shipDate)
    {
        // With no scale from any index, logs origin, destination and service, then throws
        // RatingException 502.
        if (!findRateScale())
        {
            logger.warn("Couldn't find ratescale in the indexes for: (" + request.origin.countryCode + ", " + request.origin.postalCode + ")-" + "(" + request.destination.countryCode + ", " + request.destination.postalCode + ") " + "service: " + request.service);
            throw new com.priravik.rate.RatingException(502, "Missing Rating Table");
        }
        logger.debug("using ratescale: " + rateScale);
        // The zone is the first character of the scale, so scale "BS01" gives zone "B".
        rateZone = VJLANG.StringImpl.valueOf(VJLANG.StringImpl.charAt(rateScale, 0));
        this.rateTable = loadRateTable(shipDate);
        // 'L' means pounds, and any other code is treated as kilograms.
        if (rateTable.getWeightCode() == 'L')
        {
            weightCode = "LBS";
        }
        else
        {
            weightCode = "KGS";
        }
        currencyCode = rateTable.getCurrencyCode();
    }

    /// <summary>
    /// Opens the table named by rateScale, so findRateScale must have set it first. The dates are
    /// compared as strings, so they must share one format that sorts correctly as text. Both ends
    /// are inclusive. A start date after the ship date throws 504, and an end date before it throws
    /// 503.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    private IntlRateTable loadRateTable(System.String shipDate)
    {
        IntlRateTable intlRateTable = null;
        System.String meterNumber = this.util.getMeterNumber();
        if (isList)
        {
            meterNumber += "_list";
        }
        intlRateTable = (IntlRateTable) this.util.openTable(this.rateScale, java.lang.Class.FromType(typeof(IntlRateTableDataComponent)), true, 202, meterNumber);
        logger.debug(" loading International Table " + rateScale + " for meterNbr:" + meterNumber);
        System.String startDate = intlRateTable.getStartDate();
        System.String endDate = intlRateTable.getEndDate();
        if (VJLANG.StringImpl.compareTo(startDate, shipDate) > 0)
        {
            throw new com.priravik.rate.RatingException(504, "Early rate in rate table" + " Ship Date is less earlier for meterNbr:" + this.util.meterNumber + " for " + rateScale);
        }
        if (VJLANG.StringImpl.compareTo(endDate, shipDate) < 0)
        {
            throw new com.priravik.rate.RatingException(503, "Rate Expired Date in Rate Table" + " Ship Date is older for meterNbr:" + this.util.meterNumber + " for " + rateScale);
        }
        // Only non-list rating checks the account: the rater's account number must equal the
        // table's, or 201 is thrown.
        if (isList == false && !(VJLANG.StringImpl.equals(this.util.accountNumber, intlRateTable.getAccountNumber())))
            throw new com.priravik.rate.RatingException(201, "Account Number is missing or invalid.");        
        return intlRateTable;
    }

    /// <summary>
    /// A missing detail or an empty scale returns false and leaves every rating field unchanged.
    /// </summary>
    private bool searchPcIndex()
    {
        PostalCode_dtl detail = pcIndexTable.getDetailByZip(destCountry, destZip);
        if (detail != null)
        {
            System.String rateScale = detail.getRateScaleByService(internalServiceCode, dropOff, holdAtLocation);
            if (rateScale != null && VJLANG.StringImpl.length(rateScale) > 0)
            {
                ratingLevel = 'P';
                // The stored limit is multiplied by 10 as a long, so 150 becomes 1500.
                cpkWeightLimit = pcIndexTable.getCpWeightLimit() * (long) 10;
                cpkWeightType = pcIndexTable.getCpkWeightTypeLbKg();
                frozen = detail.isFrozen(internalServiceCode);
                docDiscount = (detail.getDocDiscFalg() == 'Y') ? true : false;
                setRateScale(rateScale);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// When specialOnly is true, only a scale whose second character is 'S' is accepted. Any other
    /// scale is ignored and false is returned.
    /// </summary>
    private bool searchLocIndex(bool specialOnly)
    {
        LocationId_dtl detail = locIndexTable.getDetailByLocid(destLoc);
        if (detail != null)
        {
            System.String rateScale = detail.getRateScaleByService(internalServiceCode, dropOff, holdAtLocation);
            if (rateScale != null && VJLANG.StringImpl.length(rateScale) > 0)
            {
                if (specialOnly == false || (specialOnly == true && VJLANG.StringImpl.charAt(rateScale, 1) == 'S'))
                {
                    ratingLevel = 'L';
                    cpkWeightLimit = locIndexTable.getCpkWeightLimit() * (long) 10;
                    cpkWeightType = locIndexTable.getCpkWeightTypeLbKg();
                    frozen = detail.isFrozen(internalServiceCode);
                    docDiscount = (detail.getDocDiscFalg() == 'Y') ? true : false;
                    setRateScale(rateScale);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same acceptance rules as searchLocIndex, but the lookup is by destination country alone and
    /// the level is set to 'C'.
    /// </summary>
    private bool searchCtryIndex(bool specialOnly)
    {
        CountryIndex_dtl detail = this.ctryIndexTable.getDetailByCountry(destCountry);
        if (detail != null)
        {
            System.String rateScale = detail.getRateScaleByService(internalServiceCode, dropOff, holdAtLocation);
            if (rateScale != null && VJLANG.StringImpl.length(rateScale) > 0)
            {
                if (specialOnly == false || (specialOnly == true && VJLANG.StringImpl.charAt(rateScale, 1) == 'S'))
                {
                    ratingLevel = 'C';
                    cpkWeightLimit = ctryIndexTable.getCpkWeightLimit() * (long) 10;
                    cpkWeightType = ctryIndexTable.getCpkWeightTypeLbKg();
                    frozen = detail.isFrozen(internalServiceCode);
                    docDiscount = (detail.getDocDiscFalg() == 'Y') ? true : false;
                    setRateScale(rateScale);
                    return true;
                }
            }
        }
        return false;
    }

    public virtual IntlRateTable getRateTable()
    {
        return rateTable;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public override char getRatescaleUOM()
    {
        if (rateTable == null)
            throw new com.priravik.rate.RatingException(999, "Intl Ratetable not loaded", null);
        return rateTable.getWeightCode();
    }
}
}
