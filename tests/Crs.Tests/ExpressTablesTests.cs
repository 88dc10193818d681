/*
 * Checks that the express rating tables load into their entity objects the way the raters read
 * them. Most tests build a Util over a DataAccessHelper and call openTable with a table name, a
 * DataComponent class, a flag, an error code and the meter. Others first write a small table into
 * a fresh temp directory, so that one row layout can be checked on its own. The fuel and OPA/ODA
 * tables are read through their own loaders rather than openTable. The last test runs ImportTester
 * from the sample directory and expects the path it looked for in its exception message.
 */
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
        /// <summary>
        /// Serves both as the meter passed to Util and as the subdirectory that holds the per-meter
        /// tables, which is why the temp layouts below put pcindex.tbl and cust.tbl under
        /// dir/Meter.
        /// </summary>
        private const string Meter = "750055";

        /// <summary>
        /// This is the shared sample directory; tests that need a table of their own write it into
        /// a temp directory instead.
        /// </summary>
        private static readonly string dataDir = Path.Combine(Sample.Data, "express");

        private static Util NewUtil(string dir)
        {
            // Each call builds a new Util and Cache. "123456789" is the account, and the domestic
            // rate table below reports it back through getAccountNumber.
            return new Util(new DataAccessHelper(dir, new Cache("express-tables-tests")), "123456789", Meter, null);
        }

        private static object Open(string name, Type component)
        {
            // Uses flag true and error code 502, the same values the temp-directory pcindex test
            // uses, so a sample table that cannot be opened ends the test with a RatingException.
            return NewUtil(dataDir).openTable(name, java.lang.Class.FromType(component), true, 502, Meter);
        }

        [Fact]
        public void DomesticRateScaleSplitsDetailsDiscountsAndZoneGroups()
        {
            // The table is opened by its digits, and its last five, 08753, come back as the
            // primary rate scale.
            var drt = (DomesticRateTable)Open("0208753", typeof(DomesticRateTableDataComponent));
            Assert.Equal("123456789", drt.getAccountNumber());
            Assert.Equal("20291231", drt.getEndDate());
            Assert.Equal("08753", drt.getDetails().getPrimaryRatescale());
            Assert.Equal(1500L, drt.getDetails().getMinimumCharge());
            Assert.Equal(4, drt.getDetails().getWeightBreak().size());
            // Index 3 is the last of the four weight breaks.
            Assert.Equal(250L, drt.getDetails().getWeightBreak()[3].getIncrement());
            Assert.Equal('S', drt.getDetails().getWeightBreak()[3].getRatingType());
            // The heavyweight details form a separate block with their own two breaks and a higher
            // minimum.
            Assert.Equal(2, drt.getHvywtDetails().getWeightBreak().size());
            Assert.Equal(15000L, drt.getHvywtDetails().getMinimumCharge());

            DomesticRateTable_weightBreakDiscount disc = drt.getDiscounts().get(0);
            Assert.Equal("00", disc.getDiscountId());
            // Minimum and maximum arrays are read in parallel: the break ranges are 1-10 and
            // 101-500.
            Assert.Equal(new long[] { 1, 101 }, disc.getWeightBreakMin());
            Assert.Equal(new long[] { 10, 500 }, disc.getWeightBreakMax());

            DomesticRateTable_zoneDiscountInfoCollection zones = drt.getDiscZoneLines();
            Assert.Equal(2, zones.size());
            // Zone 3 carries two weight breaks and the second zone line carries one, so rows are
            // grouped under the zone that precedes them.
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
        public void FuelRowsAfterTheExcludeLineAreExclusions()
        {
            // A unique temp directory keeps the hand-written table apart from the sample data and
            // from other runs.
            string dir = Path.Combine(Path.GetTempPath(), "crs-express-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // After the header comes the fuel row US, D, 1250, then an EXCLUDE line padded with
            // spaces. MX~0 follows it and must be read as an excluded country rather than as a
            // rate, so the padding must not stop the line from being recognised.
            File.WriteAllText(Path.Combine(dir, "fuel.tbl"), "123456789~20240101~20291231\nUS~D~1250\n EXCLUDE \nMX~0\n");
            Fuel fuel = new com.priravik.rate.express.DataAccess.FuelDataAccess(null).load(Path.Combine(dir, "fuel.tbl"));
            Assert.True(fuel.isCountryExcluded("MX"));
            Assert.Equal(1250L, fuel.getNonFixedPct("US", 'D'));
        }

        [Fact]
        public void OpaOdaCountryRowsAreFoundByTheirKeyAndDates()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-express-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "country_tbl.tbl"),
                "default~0000001~\nFX~CA~ODA~20240101~20291231~3~N~Y~Y~N~N\nFX~CA~OPA~20240101~20291231~0~Y~N~N~N~Y\n");
            var helper = new OpaOdaHelper(new Cache("express-opaoda-tests"), com.priravik.rate.logging.Logger.getLogger(typeof(OpaOdaHelper).FullName), dir);
            // Ship date 20250601 lies inside 20240101-20291231. With the last argument false, the
            // ODA row is found, and its postal length match is 3.
            OpaOdaCountry oda = helper.getCountryFromTree("FX~CA~ODA", "20250601", false);
            Assert.Equal(3, oda.getPostalLengthMatch());
            Assert.True(oda.isPostalActive());
            Assert.False(oda.isAllCountry());
            // With the last argument true, the same ODA key gives null, while the OPA key returns
            // its row.
            Assert.Null(helper.getCountryFromTree("FX~CA~ODA", "20250601", true));
            Assert.True(helper.getCountryFromTree("FX~CA~OPA", "20250601", true).isAllCountry());
        }

        [Fact]
        public void PostalIndexRowsMatchOnTheirOwnDigitsAndGiveTheFlagsScale()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-express-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, Meter));
            // Besides the header and the account row, there is a 3-character CA range K0A-K9Z
            // followed by a 6-character range M5V000-M5V9Z9.
            File.WriteAllText(Path.Combine(dir, Meter, "pcindex.tbl"), "default~0000001~\n20240101~20291231~123456789~68~L~USD\n"
                + "CA~3~K0A~K9Z~I0002~I0002~I0002~I0002~~~~~~~N~N~~~~~~~~~\n"
                + "CA~6~M5V000~M5V9Z9~I0003~I0003~I0003~I0003~~~~~~~N~N~~A86~D86~~~~D70~~\n");
            // The upper-case name PCINDEX is resolved to pcindex.tbl in the meter subdirectory.
            var pc = (PostalCode)NewUtil(dir).openTable("PCINDEX", java.lang.Class.FromType(typeof(PostalCodeDataComponent)), true, 502, Meter);

            // the 3-digit row before it does not cut the zip for the 6-digit row
            PostalCode_dtl row = pc.getDetailByZip("CA", "M5V3L9");
            // M5V3L9 lies inside M5V000-M5V9Z9, so the I0003 row is chosen and not the I0002 row.
            Assert.Equal("I0003", row.getIpRatescale());
            // service 7 picked up with hold at location: IPF door to airport; 86 dropped off with hold: IEF airport to airport
            Assert.Equal("D70", row.getRateScaleByService(7, false, true));
            Assert.Equal("A86", row.getRateScaleByService(86, true, true));
        }

        [Fact]
        public void MissingOrShortTablesGiveTheCallersErrorCode()
        {
            Util util = NewUtil(dataDir);
            // With the flag false, a missing table gives null instead of an exception.
            Assert.Null(util.openTable("EDCAN.tbl", java.lang.Class.FromType(typeof(EarnedDiscountDataComponent)), false, 1049, Meter));
            var missing = Assert.Throws<RatingException>(() =>
                util.openTable("CAPOSTAL.tbl", java.lang.Class.FromType(typeof(PostalServiceTableDataComponent)), true, 1008, Meter));
            // The exception carries the code the caller passed, 1008, not a fixed one.
            Assert.Equal(1008, missing.getErrorCode());

            string dir = Path.Combine(Path.GetTempPath(), "crs-express-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, Meter));
            // A table holding only its default header line counts as short.
            File.WriteAllText(Path.Combine(dir, Meter, "cust.tbl"), "default~0000001~\n");
            var shortTable = Assert.Throws<RatingException>(() =>
                NewUtil(dir).openTable("CUST.tbl", java.lang.Class.FromType(typeof(CustomerDataComponent)), true, 502, Meter));
            // A short table also throws, this time with the caller's 502.
            Assert.Equal(502, shortTable.getErrorCode());
        }

        [Fact]
        public void ImportTesterLoadsScale0208753OfTheMeterItIsGiven()
        {
            // from sample/, as the launcher runs it; it prints nothing
            Directory.SetCurrentDirectory(Sample.Dir);
            // Only the meter number is passed. The c:/crsDotNet path resolves under sample/
            // because the current directory was just set there.
            ImportTester.main(new[] { Meter });
            var e = Assert.Throws<RatingException>(() => ImportTester.main(new[] { "1234567" }));
            // An unknown meter makes it throw, and the message names the rate scale file it looked
            // for under that meter, which shows the meter argument is used in the path.
            Assert.Contains("c:/crsDotNet/data/express/1234567/0208753.tbl", e.getMessage());
        }
    }
}
