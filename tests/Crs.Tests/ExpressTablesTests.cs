using System;
using System.IO;
using com.priravik.rate;
using com.priravik.rate.express;
using com.priravik.rate.express.DataComponents;
using com.priravik.rate.express.Entities;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

namespace Crs.Tests
{
    /// <summary>
    /// The express tables of the sample meter 750055 (sample/c:/crsDotNet/data/express), loaded the
    /// way the raters load them: Util.openTable with the rater's own (upper-case) names, through
    /// the DataComponents into the entities.
    /// </summary>
    public class ExpressTablesTests
    {
        private const string Meter = "750055";

        private static readonly string dataDir = FindSampleExpressData();

        private static string FindSampleExpressData()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "sample")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "sample", "c:", "crsDotNet", "data", "express");
        }

        private static Util NewUtil(string dir)
        {
            return new Util(new DataAccessHelper(dir, new Cache("express-tables-tests")), "123456789", Meter, null);
        }

        private static object Open(string name, Type component, string meter = Meter)
        {
            return NewUtil(dataDir).openTable(name, java.lang.Class.FromType(component), true, 502, meter);
        }

        [Fact]
        public void CustomerTableHoldsTheHeaderFieldsInEntityOrder()
        {
            var cust = (Customer)Open("CUST.tbl", typeof(CustomerDataComponent));
            Assert.Equal("123456789", cust.getAccountNumber());
            Assert.Equal("20240101", cust.getStartDate());
            Assert.Equal("20291231", cust.getEndDate());
            Assert.Equal(194, cust.getDomesticDimDivisor());
            Assert.Equal("USD", cust.getRatingCurrency());
            Assert.Equal(150, cust.getSosMaxWeight());
            Assert.False(cust.getMultiplierProtectionFlag());

            var list = (Customer)Open("CUST", typeof(CustomerDataComponent), "9999999");
            Assert.Equal("999999999", list.getAccountNumber());
        }

        [Fact]
        public void DomesticTablesLoadHeadersAndDetailRows()
        {
            var rs = (Rsmatrix)Open("RSMATRIX.tbl", typeof(RsmatrixDataComponent));
            Assert.Equal("USD", rs.getCurrencyCode());
            var repo = (Rsmatrix_Repo)rs.getDetailRecords().findByServiceCode(2);
            Assert.Equal("08753", repo.getRatescales()[2]);
            var other = (Rsmatrix_Other)rs.getDetailRecords().findByServiceCode(5);
            Assert.Equal(600, other.getRatescale_details().get(1).getMileage());
            Assert.Equal('5', other.getRatescale_details().get(1).getZone());
            Assert.Equal("08753", other.getRatescale_details().get(1).getRatescale());

            var mileage = (Mileage)Open("MILEAGE.tbl", typeof(MileageDataComponent));
            Assert.Equal(443, mileage.getDetailRecord(443).getMileage());
            Assert.Equal('5', mileage.getDetailRecord(443).getZone());

            var station = (Station)Open("STATION.tbl", typeof(StationDataComponent));
            Assert.Equal(1, station.getVersion());
            Assert.Equal("0080", station.getDetailRecords().findByPostalCode("96801").getMileage());
            java.util.Iterator it = station.getDetailRecords().iterator();
            Assert.Equal(99501, ((Station_dtl)it.next()).getMetroZipcode());

            var surcharge = (com.priravik.rate.express.Entities.Surcharge)Open("SURCG", typeof(SurchargeDataComponent));
            Assert.Equal("YYYYYYYYYY", surcharge.getProductFlags());
            var decVal = (Surcharge_DecVal)surcharge.getDetailRecords().getSurchargeInfo(2);
            Assert.Equal(50, decVal.getDecValChgPerHundred());
            Assert.Equal(10000, decVal.getMinDecValAmount());
            Assert.Equal(1, decVal.getTier());
            Assert.Equal(7500, surcharge.getDetailRecords().getSurchargeInfo(10).getSurchargeAmount());
            Assert.Equal(20, ((Surcharge_AKHI)surcharge.getDetailRecords().getSurchargeInfo(36)).getPerPoundMetroCharge());

            var zoneSeg = (ZoneSegment)Open("ZONESEG.tbl", typeof(ZoneSegmentDataComponent));
            Assert.Equal(166, zoneSeg.getIntlDimDivisor());
            ZoneSegment_dtl zsd = zoneSeg.getDetailRecords().get(2);
            Assert.Equal("B", zsd.getDimDivisorType());
            Assert.Equal('I', zsd.getRatingType());
            Assert.Equal(166, zsd.getDimDivisorFactor());

            var fuel = (Fuel)Open("FUEL.tbl", typeof(FuelDataComponent));
            Assert.Equal("123456789", fuel.getAccountNumber());
            Assert.Equal(1400L, fuel.getNonFixedPct("CA", 'D'));
            Assert.True(fuel.isCountryExcluded("MX"));

            var ed = (EarnedDiscount)Open("EDDOM.tbl", typeof(EarnedDiscountDataComponent));
            Assert.Equal('Y', ed.getEdEnabledFlag());
            Assert.Equal(1000L, ed.getDetailRecord(0).getEarnedDiscountPercentage());
            Assert.Equal("20241231", ed.getDetailRecord(0).getGraceDiscountEndDate());

            var das = (DasTable)NewUtil(dataDir).openTable("DasTable", java.lang.Class.FromType(typeof(DasTableDataComponent)), false, 0, "");
            Assert.True(das.isDas("96801"));
            Assert.False(das.isDas("44333"));
        }

        [Fact]
        public void DomesticRateScaleSplitsDetailsDiscountsAndZoneGroups()
        {
            var drt = (DomesticRateTable)Open("0208753", typeof(DomesticRateTableDataComponent));
            Assert.Equal("123456789", drt.getAccountNumber());
            Assert.Equal("20291231", drt.getEndDate());
            Assert.Equal("08753", drt.getDetails().getPrimaryRatescale());
            Assert.Equal(1500L, drt.getDetails().getMinimumCharge());
            Assert.Equal(4, drt.getDetails().getWeightBreak().size());
            Assert.Equal(250L, drt.getDetails().getWeightBreak()[3].getIncrement());
            Assert.Equal('S', drt.getDetails().getWeightBreak()[3].getRatingType());
            Assert.Equal(2, drt.getHvywtDetails().getWeightBreak().size());
            Assert.Equal(15000L, drt.getHvywtDetails().getMinimumCharge());

            DomesticRateTable_weightBreakDiscount disc = drt.getDiscounts().get(0);
            Assert.Equal("00", disc.getDiscountId());
            Assert.Equal(new long[] { 1, 101 }, disc.getWeightBreakMin());
            Assert.Equal(new long[] { 10, 500 }, disc.getWeightBreakMax());

            DomesticRateTable_zoneDiscountInfoCollection zones = drt.getDiscZoneLines();
            Assert.Equal(2, zones.size());
            Assert.Equal(3L, zones[0].getZoneNumber());
            Assert.Equal(new long[] { 1000, 2000 }, zones[0].getMinCharge());
            Assert.Equal(2, zones[0].getWeightBreaks().size());
            Assert.Equal(1, zones[1].getWeightBreaks().size());
            DomesticRateTable_zoneDiscountWeightBreak zwb = zones[0].getWeightBreaks().get(1);
            Assert.Equal("02", zwb.getDiscountType());
            Assert.Equal('2', zwb.getDiscountMethod());
            Assert.Equal(new long[] { 150, 250 }, zwb.getDiscountAmounts());
        }

        [Fact]
        public void InternationalIndexesAndRateScaleLoad()
        {
            var pc = (PostalCode)Open("PCINDEX", typeof(PostalCodeDataComponent));
            Assert.Equal("123456789", pc.getAccountNumber());
            Assert.Equal(68L, pc.getCpWeightLimit());
            Assert.Equal("I0002", pc.getDetailByZip("CA", "K1A0B1").getIpRatescale());

            var ctry = (CountryIndex)Open("INDEXTBL", typeof(CountryIndexDataComponent));
            Assert.Equal("20240101", ctry.getStartDate());
            Assert.Equal('L', ctry.getCpkWeightTypeLbKg());
            Assert.Equal("I0001", ctry.getDetailByCountry("FR").getOlRatescale());

            var loc = (LocationId)Open("LOCINDEX", typeof(LocationIdDataComponent));
            Assert.Equal("123456789", loc.getAccountNumber());
            Assert.Equal("I0004", loc.getDetailByLocid("PAR").getCpkRatescale());

            var irt = (IntlRateTable)Open("I00010101", typeof(IntlRateTableDataComponent));
            Assert.Equal("I0001", irt.getTableName());
            Assert.Equal("20240101", irt.getStartDate());
            Assert.Equal("123456789", irt.getAccountNumber());
            Assert.Equal(2500L, irt.getMinimumCharge());
            Assert.Equal("USD", irt.getCurrencyCode());
            Assert.Equal(3, irt.getWeightBreaks().size());
            Assert.Equal(6500L, irt.getWeightBreaks().getWeightBreak(700L).getAccumAmt());
            Assert.Equal(4500L, irt.getWeightBreaks().getWeightBreak(5L).getAccumAmt());
            Assert.Equal(1500L, irt.getDiscount().getDiscountBreaks().get(1).getDiscPct());

            var list = (IntlRateTable)Open("I00010101", typeof(IntlRateTableDataComponent), Meter + "_list");
            Assert.Equal("999999999", list.getAccountNumber());
        }

        [Fact]
        public void IntraCanadaTablesLoad()
        {
            var oda = (OutOfDeliveryPickupAreaTable)Open("oda_opa.tbl", typeof(OutOfDeliveryPickupAreaTableDataComponent));
            Assert.Equal("Y0B9Z9", oda.getDetailRecord(1).getEndPostal());

            var postal = (RSPostalService)Open("RSPOSTAL.tbl", typeof(RSPostalServiceDataComponent));
            Assert.Equal("C001", postal.getRateScale("CA", "K1A0B1", 1, false, false));
            Assert.Equal("C004", postal.getDetailRecord(0).getEsRateScaleName());

            var scale = (IntraCountryRateScale)Open("C0010101.tbl", typeof(IntraCountryRateScaleDataComponent));
            Assert.Equal("C001", scale.getRateScale());
            Assert.Equal("20291231", scale.getEndDate());
            Assert.Equal(1800, scale.getMinimumCharge());
            Assert.Equal("CAD", scale.getCurrencyCode());
            Assert.Equal(3000L, scale.getWeightBreak(800L).getAccumAmt());
            Assert.Equal("USEDISC", scale.getDiscount().getDiscountType());
            Assert.Equal(1500L, scale.getDiscount().getDiscountBreaks().get(1).getPctDiscount());
            Assert.Equal(500L, scale.getDefaultDiscounts().getDiscountBreaks().get(0).getPctDiscount());

            var round = (Round)Open("ROUND.tbl", typeof(RoundDataComponent));
            Assert.Equal('U', round.getRoundingMethod());
            Assert.Equal("CAD", round.getDetailRecord(1).getCurrencyType());
        }

        [Fact]
        public void OpaOdaCountryRowsAreFoundByTheirKeyAndDates()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-express-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "country_tbl.tbl"),
                "default~0000001~\nFX~CA~ODA~20240101~20291231~3~N~Y~Y~N~N\nFX~CA~OPA~20240101~20291231~0~Y~N~N~N~Y\n");
            var helper = new OpaOdaHelper(new Cache("express-opaoda-tests"), com.priravik.rate.logging.Logger.getLogger(typeof(OpaOdaHelper).FullName), dir);
            OpaOdaCountry oda = helper.getCountryFromTree("FX~CA~ODA", "20250601", false);
            Assert.Equal(3, oda.getPostalLengthMatch());
            Assert.True(oda.isPostalActive());
            Assert.False(oda.isAllCountry());
            Assert.Null(helper.getCountryFromTree("FX~CA~ODA", "20250601", true));
            Assert.True(helper.getCountryFromTree("FX~CA~OPA", "20250601", true).isAllCountry());
        }

        [Fact]
        public void MissingOrShortTablesGiveTheCallersErrorCode()
        {
            Util util = NewUtil(dataDir);
            Assert.Null(util.openTable("EDCAN.tbl", java.lang.Class.FromType(typeof(EarnedDiscountDataComponent)), false, 1049, Meter));
            var missing = Assert.Throws<RatingException>(() =>
                util.openTable("CAPOSTAL.tbl", java.lang.Class.FromType(typeof(PostalServiceTableDataComponent)), true, 1008, Meter));
            Assert.Equal(1008, missing.getErrorCode());

            string dir = Path.Combine(Path.GetTempPath(), "crs-express-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, Meter));
            File.WriteAllText(Path.Combine(dir, Meter, "cust.tbl"), "default~0000001~\n");
            var shortTable = Assert.Throws<RatingException>(() =>
                NewUtil(dir).openTable("CUST.tbl", java.lang.Class.FromType(typeof(CustomerDataComponent)), true, 502, Meter));
            Assert.Equal(502, shortTable.getErrorCode());
        }
    }
}
