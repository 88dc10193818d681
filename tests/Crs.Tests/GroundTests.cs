using System;
using System.IO;
using com.priravik.rate;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
using RateEngine = com.priravik.rate.ground.RateEngine;

namespace Crs.Tests
{
    /// <summary>
    /// The ground engine in file mode on a copy of the sample ground tables
    /// (sample/c:/crsDotNet/data/ground): zone 441 to 902 is 8, the 1 lb zone 8 base rate is 9.86,
    /// list fuel is 7.25% from 2010 on, and GroundFuel.txt holds the static 6.5%.
    /// </summary>
    public class GroundTests
    {
        private static readonly string groundDir = CopySampleGroundData();

        private static string CopySampleGroundData()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "sample")))
                dir = Path.GetDirectoryName(dir);
            string source = Path.Combine(dir, "sample", "c:", "crsDotNet", "data", "ground");
            string target = Path.Combine(Path.GetTempPath(), "crs-ground-tests-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, "*.txt", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(target, Path.GetRelativePath(source, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            return target;
        }

        private static RateEngine NewEngine()
        {
            var helper = new DataAccessHelper(groundDir, new Cache("ground-tests"));
            return new RateEngine(helper, new java.util.Properties());
        }

        /// <summary>TestClass's request: FXG 44130 US to 90210 US, account 000000000, 1 LBS 1x1x1 IN.</summary>
        private static RateRequest Request(string destZip, double pounds, string shipDate)
        {
            var r = new RateRequest();
            r.setService("FXG");
            var origin = new Location();
            origin.setPostalCode("44130");
            origin.setCountryCode("US");
            r.setOrigin(origin);
            var destination = new Location();
            destination.setPostalCode(destZip);
            destination.setCountryCode("US");
            r.setDestination(destination);
            r.setShipperAccountNumber("000000000");
            r.setShipDate(shipDate);
            var pkg = new UserPackage(new Weight(pounds, "LBS"), new Dimension("IN", 1, 1, 1));
            pkg.setPackageCount(1);
            r.setUserPackages(new UserPackage[] { pkg });
            return r;
        }

        private static string Today()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }

        [Fact]
        public void FallsBackToStaticFuelPercentWhenNoListFuelRowCoversShipDate()
        {
            Rate rate = NewEngine().getRate(Request("90210", 1, "20000101")).getActualRate();

            Assert.Equal(6.5, rate.getFuelPercent(), 2);
            Assert.Equal(10.50, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void MissingZoneAndMissingBaseRateAreRatingErrors()
        {
            RateEngine engine = NewEngine();

            var noZone = Assert.Throws<RatingException>(() => engine.getRate(Request("60601", 1, Today())));
            Assert.Equal(905, noZone.getErrorCode());
            var noBaseRate = Assert.Throws<RatingException>(() => engine.getRate(Request("90210", 10, Today())));
            Assert.Equal(924, noBaseRate.getErrorCode());
        }
    }
}
