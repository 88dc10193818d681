/*
 * Unit tests for the rating library's helpers, each building its own objects: the cache and its
 * cleaner, the object printer and scrubbers, the total recalculator, message codes, weight
 * conversions, lane checks, the rate table printers and the code-generating command-line tools.
 * The cache tests use short sleeps so that expiry and least-recently-used order depend on real
 * elapsed time. The ground test changes the process-wide current directory to the sample folder
 * and rates a request through RateBean with the sample data. The tool tests capture printed output
 * through Sample.Printed, or read the files the tools write.
 */
using System;
using System.IO;
using com.priravik.rate;
using com.priravik.rate.cache;
using com.priravik.rate.service;
using com.priravik.rate.util;
using Xunit;

namespace Crs.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Each package gets one FUEL surcharge with the given amount, so surcharge totals in the
        /// recalculator test come from these plus any shipment surcharges.
        /// </summary>
        private static PackageRate pkg(double net, double freight, double surcharge, double billed, string uom)
        {
            PackageRate p = new PackageRate();
            p.setNetCharge(net);
            p.setNetFreight(freight);
            p.setSurcharges(new Surcharge[] { new Surcharge("FUEL", "Fuel", surcharge) });
            p.setBillingWeight(new Weight(billed, uom));
            return p;
        }

        [Fact]
        public void CachePutGetIgnoresKeyCaseAndRemoveMultipleDropsMatchingKeys()
        {
            Cache c = new Cache("test");
            c.put("/data/ground/shared/BASE_RATE", "a");
            c.put("/data/ground/shared/zip_to_zone", "b");
            c.put("/data/ground/000000000/earned_discount", "c");
            Assert.Equal("a", c.get("/data/ground/shared/base_rate"));

            // The test expects the pattern to match part of a key with case ignored, so both
            // shared keys go and the account key stays.
            c.removeMultiple("/ground/SHARED/");

            Assert.Null(c.get("/data/ground/shared/base_rate"));
            Assert.Null(c.get("/data/ground/shared/zip_to_zone"));
            Assert.Equal("c", c.get("/data/ground/000000000/earned_discount"));
        }

        [Fact]
        public void CacheCleanerExpiresByTimeToLiveAndKeepsNeverExpiringEntries()
        {
            // The 150 ms sleep has to outlast the time to live this cache gives entries put
            // without one, while "kept" is put with NEVER_EXPIRE and must survive.
            Cache c = new Cache("ttl", 10, 50, CacheBase.NEVER_EXPIRE, 0);
            c.put("old", "x");
            c.put("kept", "y", CacheBase.NEVER_EXPIRE);
            System.Threading.Thread.Sleep(150);

            // The cleaner is run directly on this thread, so the test needs no timing beyond the
            // sleep above.
            new CacheBase.CacheCleaner(c).run();

            Assert.Null(c.get("old"));
            Assert.Equal("y", c.get("kept"));
        }

        [Fact]
        public void CacheCleanerDropsLeastRecentlyUsedBeyondMaximum()
        {
            // With a maximum of 2 and no expiry, only the size limit can remove entries.
            Cache c = new Cache("lru", 2, CacheBase.NEVER_EXPIRE, CacheBase.NEVER_EXPIRE, 0);
            c.put("a", "1");
            // The sleeps give a, b and c distinct times, and reading "a" at the end refreshes it,
            // so "b" is the least recently used when the cleaner trims three entries to two.
            System.Threading.Thread.Sleep(5);
            c.put("b", "2");
            System.Threading.Thread.Sleep(5);
            c.put("c", "3");
            System.Threading.Thread.Sleep(5);
            c.get("a");

            new CacheBase.CacheCleaner(c).run();

            Assert.Equal(2, c.howManyObjects());
            Assert.Null(c.get("b"));
        }

        [Fact]
        public void ObjectPrinterPrintsRateResponseTree()
        {
            RateResponse rr = new RateResponse();
            rr.setService("FXG");
            // No shipment surcharges are given, so only the package's fuel surcharge is printed.
            rr.setActualRate(new Rate("PAYOR ACCOUNT", new PackageRate[] { pkg(12.5, 10, 2.5, 3, "LBS") }, null));

            string s = rr.ToString();

            Assert.StartsWith("RateResponse:\n  Service: FXG\n", s);
            Assert.Contains("\n  ActualRate:\n", s);
            // The package's Id is never set, and the test expects it to print as an empty value,
            // not as NULL.
            Assert.Contains("\n    PackageRates[0]:\n      Id: \n", s);
            Assert.Contains("\n      Surcharges[0]:\n        Description: Fuel\n        Amount: 2.5\n", s);
        }

        [Fact]
        public void ScrubbersReplaceNulls()
        {
            RateRequest req = new RateRequest();
            // A fresh request has no fields set; the test expects strings to become empty and
            // objects such as the origin to be created.
            ObjectScrubber.scrubRateRequest(req);
            Assert.Equal("", req.getShipperAccountNumber());
            Assert.NotNull(req.getOrigin());
            Assert.Equal("", req.getOrigin().getPostalCode());

            RateResponse rr = new RateResponse();
            // The list holds a null element so the scrubber has to replace items inside arrays,
            // not just fields.
            rr.setRateList(new Rate[] { null });
            RateResponseScrubber.scrubRateResponse(rr);
            Assert.Equal("", rr.getService());
            Assert.NotNull(rr.getRateList()[0]);
            Assert.NotNull(rr.getActualRate());
        }

        [Fact]
        public void RecalculatorSumsPackagesInFirstUnitAndSetsCurrency()
        {
            Rate r = new Rate("PAYOR ACCOUNT",
                new PackageRate[] { pkg(12.5, 10, 2.5, 2, "LBS"), pkg(7, 6, 1, 1, "KGS") },
                new Surcharge[] { new Surcharge("SHP", "Shipment", 4) });
            RateResponse rr = new RateResponse();
            rr.setRateList(new Rate[] { r });

            // Worked totals: net 12.5 + 7 + shipment surcharge 4 = 23.5; surcharges 2.5 + 1 + 4 =
            // 7.5; freight 10 + 6 = 16; weight 2 LBS + 1 KGS (about 2.2 lb) = 4.2 LBS, in the
            // first package's unit.
            Recalculator.fixAllRateTotals(rr);
            // The lower-case country "ca" is expected to give the currency code CAD.
            Recalculator.fixAllRateCurrencyTypes(rr, "ca");

            Assert.Equal(23.5, r.getTotalNetCharge(), 6);
            Assert.Equal(7.5, r.getTotalSurcharges(), 6);
            Assert.Equal(16, r.getTotalNetFreight(), 6);
            Assert.Equal("LBS", r.getTotalBillingWeight().getUnitOfMeasure());
            Assert.Equal(4.2, r.getTotalBillingWeight().getAmount(), 1);
            Assert.Equal("CAD", r.getCurrencyCode());
        }

        [Fact]
        public void CrsMessageHelperBuildsAndParsesMessages()
        {
            string m = CrsMessageHelper.createCrsMessage("E12", "Bad zip");
            Assert.Equal("[E12]Bad zip", m);
            Assert.Equal("E12", CrsMessageHelper.getMessageCode(" [ E12 ] Bad zip"));
            Assert.Equal("Bad zip", CrsMessageHelper.getMessageText(m));
            Assert.Equal("", CrsMessageHelper.getMessageCode("]x["));
            Assert.Equal("]x[", CrsMessageHelper.getMessageText("]x["));
        }

        [Fact]
        public void ConversionsBringResponseWeightsToTheInputUnit()
        {
            // 4.5 kg is about 9.92 lb, and the test expects the converted billing weight to be 10
            // LBS, the unit of the input weight.
            PackageRate p = pkg(1, 1, 0, 4.5, "KGS");
            RateResponse rr = new RateResponse();
            rr.setRateList(new Rate[] { new Rate("PAYOR ACCOUNT", new PackageRate[] { p }, null) });

            Conversions.convertRateResponseWeightsToInputUOM(rr, new Weight(10, "LBS"));

            Assert.Equal("LBS", p.getBillingWeight().getUnitOfMeasure());
            Assert.Equal(10, p.getBillingWeight().getAmount());
        }

        [Fact]
        public void KilogramsToPoundsKeepTheRoundedTenth()
        {
            // 45 kg is 99.207 lbs
            Assert.Equal(99.2, Conversions.convertWeightToInputUOMRound(new Weight(45, "KGS"), new Weight(10, "LBS")).getAmount(), 6);
        }

        [Fact]
        public void GroundRatesTheOversizeClassGivenOnThePackage()
        {
            // The current directory is process-wide, so this affects every relative path the
            // process resolves until it is changed again.
            Directory.SetCurrentDirectory(Sample.Dir);
            RateBean bean = new RateBean("c:/crsDotNet/properties/rating.properties.net");
            RateRequest r = new RateRequest();
            r.setService("FXG");
            r.setOrigin(new Location("44130", "US"));
            r.setDestination(new Location("90210", "US"));
            r.setShipperAccountNumber("123456789");
            r.setShipDate("20250115");
            UserPackage up = new UserPackage(new Weight(10, "LBS"), new Dimension("IN", 1, 1, 1));
            up.setPackageCount(1);
            up.setOverSize("OS1");
            r.setUserPackages(new UserPackage[] { up });

            // a 1x1x1 package given class OS1 is billed at the account's OV1 weight, 25 lb
            Rate rate = bean.getRate(r).getActualRate();
            // The weight method reports the oversize class from the package, not a method derived
            // from its 1x1x1 size.
            Assert.Equal("OS1", rate.getPackageRates()[0].getWeightMethod());
            Assert.Equal(25, rate.getTotalBillingWeight().getAmount());
        }

        [Fact]
        public void RequestUtilSortsExpressLanes()
        {
            RateRequest r = new RateRequest();
            r.setService("01");
            r.setOrigin(new Location("44130", "US"));
            r.setDestination(new Location("K1A0B1", "ca"));
            // Service 01 from the US to Canada counts as international express even with the
            // lower-case country code; under FXG the same lane is not express.
            Assert.True(RequestUtil.isExpressIntl(r));
            Assert.False(RequestUtil.isExpressDomestic(r));
            r.setService("FXG");
            Assert.False(RequestUtil.isExpressIntl(r));
        }

        [Fact]
        public void RateTablePrintersPrintTheSampleMetersScales()
        {
            string meter = Path.Combine(Sample.Data, "express", "750055");
            DataAccessHelper dah = new DataAccessHelper(meter, new Cache("printer"));

            // Both tables are loaded from the sample express meter folder, through a data access
            // helper with its own cache.
            string dom = DomRateTablePrinter.convertDomesticRateTableToString(
                new com.priravik.rate.express.DataAccess.DomesticRateTableDataAccess(dah).load(Path.Combine(meter, "0108753.tbl")), "Table", 0);
            string intl = IntlRateTablePrinter.convertIntlRateTableToString(
                new com.priravik.rate.express.DataAccess.IntlRateTableDataAccess(dah).load(Path.Combine(meter, "i00010101.tbl")), "Table", 0);

            // The printer indents two spaces per level and prints an empty name for array items,
            // giving lines such as ":" under WeightBreak.
            Assert.StartsWith("Table:\n  Details:\n", dom);
            Assert.Contains("    WeightBreak:\n      :\n        WgtBreak: 1\n        AccumAmt: 2500\n", dom);
            Assert.StartsWith("Table:\n  TableName: I0001\n", intl);
            Assert.Contains("  WeightBreaks:\n    :\n      WgtBreak: 10\n      AccumAmt: 4500\n", intl);
        }

        [Fact]
        public void ClassXMLGeneratorWritesAPrinterMethod()
        {
            // A GUID in the name keeps concurrent runs from sharing the file, which is deleted
            // once it is read.
            string file = Path.Combine(Path.GetTempPath(), "crs-xmlgen-" + Guid.NewGuid() + ".txt");
            java.io.FileOutputStream fos = new java.io.FileOutputStream(file);
            new ClassXMLGenerator("com.priravik.rate", "Weight", Path.GetTempPath(), "gen", "P", null)
                .printPrinterMethod(new Weight(1, "LBS"), "com.priravik.rate", fos);
            // The stream is closed before reading so that everything written is in the file.
            fos.close();

            string java = File.ReadAllText(file);
            File.Delete(file);
            // The generator writes Java source that prints a Weight, and the test expects a null
            // unit to be printed as NULL.
            Assert.StartsWith("  public static String convertWeightToString(Weight o, String fieldName, int level) {\n", java);
            Assert.Contains("openingTag(\"Amount\") + String.valueOf(o.getAmount())", java);
            Assert.Contains("if (o.getUnitOfMeasure() == null)\n      s += \"NULL\";", java);
        }

        [Fact]
        public void GetOptPrintsTheOptionsItParsedWithDefaultsForTheOthers()
        {
            // Options are accepted with one dash, two dashes or none, a bare "boolean" is read as
            // true, and the unset double and long print as 0.0 and 0.
            string printed = Sample.Printed(() => GetOpt.main(new[] { "-string", "abc", "--int", "42", "boolean", "-float", "2.5" }));
            Assert.Equal("map returned: {string=abc, int=42, boolean=true, float=2.5, double=0.0, long=0}\n", printed);
            // without the required -string it prints nothing
            Assert.Equal("", Sample.Printed(() => GetOpt.main(new[] { "-int", "42" })));
        }

        [Fact]
        public void ClassValidatorGenWritesAValidateMethodIntoGenDir()
        {
            string gen = Path.Combine(Path.GetTempPath(), "crs-gen-" + Guid.NewGuid().ToString("N"));
            // The generated class name decides both the package line and the path:
            // com.x.WeightValidator is written to com/x/WeightValidator.java under the gen folder.
            ClassValidatorGen.main(new[] { "-className", "com.priravik.rate.Weight", "-genDir", gen, "-genClass", "com.x.WeightValidator" });

            string java = File.ReadAllText(Path.Combine(gen, "com", "x", "WeightValidator.java"));
            Assert.StartsWith("package com.x;\n", java);
            // The test expects the amount setter to be skipped, while the unit of measure goes
            // through securityCheck under its full dotted field name.
            Assert.Contains("\tpublic void validateWeight(Weight o) {\n\t\tif (o == null) return;\n\t\t// skipping setAmount\n", java);
            Assert.Contains("sv.securityCheck( \"com.priravik.rate.Weight.UnitOfMeasure\",o.getUnitOfMeasure())", java);
        }

        [Fact]
        public void TwoByTwoUtilPrintsTheCombinedCodeTable()
        {
            // With no arguments the tool prints one comma-separated line per code from the sample
            // data.
            Assert.Equal("01,01,01,Priority Overnight\n02,01,02,Priority Pak\n03,01,03,Priority Overnight Box\n"
                + "04,01,04,Priority Overnight Tube\n06,01,06,Priority Overnight Letter\n", Sample.Printed(() => TwoByTwoUtil.main(new string[0])));
        }
    }
}
