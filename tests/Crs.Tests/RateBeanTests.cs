/*
 * Exercises the public RateBean face against the sample installation that Sample finds: the
 * version, zone lookup, rating of one package and of a shipment summary, loading a zip bundle over
 * ground data, the ground warm-up check, a missing properties file, version emulation and the DAS
 * tier table. Most tests build their bean through NewBean, which first moves the process's current
 * directory into sample/ so the relative c:/crsDotNet paths resolve there. Tests that need altered
 * data copy the tables into a temp folder and then point either the current directory or the
 * properties at that copy.
 */
using System;
using System.IO;
using com.priravik.rate;
using com.priravik.rate.service;
using Xunit;

// The engine keeps static state (feature flags, DAS tiers, singletons), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Crs.Tests
{
    /// <summary>
    /// RateBean built from the sample properties, as TestClass builds it; the start runs from
    /// sample/, where the properties' relative c:/crsDotNet paths lead.
    /// </summary>
    public class RateBeanTests
    {
        private static RateBean NewBean()
        {
            // The directory must change before the constructor runs, since both the properties
            // path and the data paths inside it are relative; this also undoes any directory an
            // earlier test left behind.
            Directory.SetCurrentDirectory(Sample.Dir);
            return new RateBean("c:/crsDotNet/properties/rating.properties.net");
        }

        /// <summary>
        /// Builds a request with no packages, so each test adds its own packages or summary; its
        /// ship date is today in yyyyMMdd form, so results depend on the sample tables covering the
        /// current date.
        /// </summary>
        private static RateRequest TestClassRequest()
        {
            var r = new RateRequest();
            r.setService("FXG");
            r.setOrigin(new Location("44130", "US"));
            r.setDestination(new Location("90210", "US"));
            r.setShipperAccountNumber("000000000");
            r.setShipDate(DateTime.Now.ToString("yyyyMMdd"));
            return r;
        }

        [Fact]
        public void RatesTestClassRequestFromSampleTables()
        {
            RateBean bean = NewBean();
            RateRequest request = TestClassRequest();
            var pkg = new UserPackage(new Weight(1.0, "LBS"), new Dimension("IN", 1, 1, 1));
            pkg.setPackageCount(1);
            request.setUserPackages(new UserPackage[] { pkg });

            Assert.StartsWith("crsv1310,", bean.getVersion());
            // The zone 8 for 44130 to 90210 is the one the 1 lb base charge below is read under.
            Assert.Equal("8", bean.getZone(request));
            Rate rate = bean.getRate(request).getActualRate();
            // base_rate-US-US-2010: zone 8, 1 lb = 9.86; list fuel 7.25% adds 0.71; the US rows of
            // clrnc_entr_fee are passed over for a request without a customs currency
            Assert.Equal(9.86, rate.getPackageRates()[0].getBaseCharge(), 2);
            Assert.Empty(rate.getShipmentSurcharges());
            Assert.Equal(10.57, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void ShipmentSummaryIsSplitWithRemaindersOnFirstPackage()
        {
            RateRequest request = TestClassRequest();
            var summary = new UserPackage(new Weight(7.0, "LBS"), new Dimension("IN", 1, 1, 1));
            // Sets a summary of 7 lb over 3 packages: 7 / 3 is 2 lb each with 1 lb left over,
            // which lands on the first package, giving billing weights 3, 2, 2.
            summary.setPackageCount(3);
            request.setShipmentSummary(summary);

            PackageRate[] rates = NewBean().getRate(request).getActualRate().getPackageRates();

            Assert.Equal(3, rates.Length);
            Assert.Equal(new[] { 3.0, 2.0, 2.0 }, Array.ConvertAll(rates, p => p.getBillingWeight().getAmount()));
            // zone 8: 3 lb 11.47, 2 lb 10.54
            Assert.Equal(11.47 + 10.54 + 10.54, rates[0].getBaseCharge() + rates[1].getBaseCharge() + rates[2].getBaseCharge(), 2);
        }

        [Fact]
        public void LoadDataPutsAnImportedGroundBundleInForce()
        {
            // a copy of the sample start: the data directory is the relative c:/crsDotNet/... path
            string root = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt", "c:/crsDotNet/data/ground");
            // Copy placed the ground tables under root/c:/crsDotNet/data/ground, so with root as
            // current directory the relative property path below reaches them.
            string ground = Path.Combine(root, "c:", "crsDotNet", "data", "ground");
            string bundle = Path.Combine(ground, "bundle.zip");
            // The bundle holds a version entry and one zip_to_zone row, origin 441 with
            // destinations 900 to 961 in zone 5, which covers this request's 44130 to 90210.
            using (var zip = System.IO.Compression.ZipFile.Open(bundle, System.IO.Compression.ZipArchiveMode.Create))
            {
                using (var w = new StreamWriter(zip.CreateEntry("version.txt").Open()))
                    w.Write("crsv1310");
                using (var w = new StreamWriter(zip.CreateEntry("shared/zip_to_zone.txt").Open()))
                    w.Write("orig_zip~dest_zip_low~dest_zip_high~zone\n441~900~961~5\n");
            }
            var props = new java.util.Properties();
            props.put("ground.data.directory", "c:/crsDotNet/data/ground");
            Directory.SetCurrentDirectory(root);
            var bean = new RateBean(props);
            RateRequest request = TestClassRequest();

            Assert.Equal("8", bean.getZone(request));
            // Once loadData runs, the bundle's row is in force on the same bean, so the zone moves
            // from 8 to 5 without building a new bean.
            bean.loadData(new[] { bundle }, "");
            Assert.Equal("5", bean.getZone(request));
        }

        [Fact]
        public void GroundDependencyCheckRatesItsWeightOnlyPackage()
        {
            // 44333 to 44333, 1 LBS without a dimension: the check gives nothing, or the RatingException of a failure
            Assert.Null(Record.Exception(() => NewBean().checkDependenciesForGround()));

            // a copy of the sample text tables without base_rate-US-US-2010
            string data = Sample.Copy(Sample.Data, "*.txt");
            // Deleting the base rate table makes the warm-up rating fail; Sample.Properties gives
            // absolute paths into the copy, so the current directory plays no part.
            File.Delete(Path.Combine(data, "ground", "shared", "base_rate-US-US-2010.txt"));
            var e = Assert.Throws<RatingException>(() => new RateBean(Sample.Properties(data)).checkDependenciesForGround());
            Assert.Equal(924, e.getErrorCode());
        }

        [Fact]
        public void MissingPropertiesFileIsError212()
        {
            var e = Assert.Throws<RatingException>(() => new RateBean("/nonexistent/rating.properties"));
            Assert.Equal(212, e.getErrorCode());
        }

        [Fact]
        public void EmulatingAnOlderVersionTurnsFeaturesOff()
        {
            var older = new java.util.Properties();
            older.put("emulated.version", "crsv1200");
            // The finally block puts back the state with no emulation, so later tests do not see
            // crsv1200 settings even if an assert fails.
            try
            {
                // Empty properties mean no emulation: SMARTPOST is on, while an unknown feature
                // name reads as off.
                VersionController.init(new java.util.Properties());
                Assert.True(VersionController.isEnabled(VersionController.SMARTPOST));
                Assert.False(VersionController.isEnabled("no.such.feature"));
                VersionController.init(older);
                Assert.False(VersionController.isEnabled(VersionController.SMARTPOST));
            }
            finally
            {
                VersionController.init(new java.util.Properties());
            }
        }

        [Fact]
        public void DasTierTableReadsSampleTiersAndIntraHawaiiNeedsBothEnds()
        {
            // The bean is discarded; building it sets the directory and loads the engine's static
            // state, which the static getDasTierTable call below reads.
            NewBean();
            DasTierTable tiers = RateBean.getDasTierTable(true, "test");

            // With origin 44130, destination 99501 is tier 3 and 96701 is 0; 96701 gives tier 5
            // only when the origin is also 96701.
            Assert.Equal(3, tiers.lookupDasTier("44130", "99501", "FXG"));
            Assert.Equal(0, tiers.lookupDasTier("44130", "96701", "FXG"));
            Assert.Equal(5, tiers.lookupDasTier("96701", "96701", "01"));
        }
    }
}
