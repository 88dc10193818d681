using System;
using System.IO;
using com.priravik.rate;
using com.priravik.rate.express;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

namespace Crs.Tests
{
    /// <summary>
    /// The old express engine (express/ExpressEngine) as RateBean routes to it, on the sample meter
    /// 750055 (sample/c:/crsDotNet/data/express): zip 125 is mileage zone 3, the repo row of
    /// service 1 names scale 08753 for zone 3, so table 0108753 prices it.
    /// </summary>
    public class ExpressRatingTests
    {
        private static readonly string sampleData = FindSampleData();

        private static string FindSampleData()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "sample")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "sample", "c:", "crsDotNet", "data");
        }

        [Fact]
        public void DomesticPackageIsRatedThroughRateBean()
        {
            var props = new java.util.Properties();
            props.put("express.data.directory", Path.Combine(sampleData, "express"));
            props.put("ground.data.directory", Path.Combine(sampleData, "ground"));
            var bean = new com.priravik.rate.service.RateBean(props);

            var r = new RateRequest();
            r.setService("11");
            r.setShipperAccountNumber("123456789");
            r.setMeterNumber("0750055");
            r.setShipDate("20250115");
            r.setCurrencyCode("USD");
            r.setOrigin(new Location("", "OH", "44130", "US"));
            r.setDestination(new Location("", "NY", "12545", "US"));
            // 10x10x10 in over the divisor 194 is 5.2 lbs, billed as 6 lbs of dim weight
            var pkg = new UserPackage(new Weight(5.0, "LBS"), new Dimension("IN", 10, 10, 10));
            pkg.setPackageCount(1);
            r.setUserPackages(new UserPackage[] { pkg });

            Rate rate = bean.getRate(r).getActualRate();

            Assert.Equal("PAYOR ACCOUNT", rate.getRateType());
            Assert.Equal("3", rate.getRateZone());
            Assert.Equal("08753", rate.getRateScale());
            PackageRate p = rate.getPackageRates()[0];
            Assert.Equal(6.0, p.getBillingWeight().getAmount());
            // the 5 lb break of 0108753 is 33.00; zone 3 takes 1.00 off, the earned discount 10%
            Assert.Equal(33.0, p.getBaseCharge());
            Assert.Equal(28.70, p.getNetFreight(), 2);
            // fixed fuel of 12.50% on the discounted freight
            Assert.Contains(p.getSurcharges(), s => s.getCode() == "24" && Math.Abs(s.getAmount() - 3.59) < 0.001);
            Assert.Equal(32.29, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void PuertoRicoPackageIsRatedOnTheZoneOfItsLane()
        {
            // A copy of the sample tables whose repo row of service 1 names scale 08753 for every
            // zone, so the Puerto Rico lane zones (17 to 20) find the sample rate table.
            string dir = Path.Combine(Path.GetTempPath(), "crs-express-pr-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(Path.Combine(sampleData, "express"), "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(dir, Path.GetRelativePath(Path.Combine(sampleData, "express"), file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string rsmatrix = Path.Combine(dir, "750055", "rsmatrix.tbl");
            string[] lines = File.ReadAllLines(rsmatrix);
            for (int i = 0; i < lines.Length; i++)
                if (lines[i].StartsWith("01~R~"))
                    lines[i] = "01~R~20~" + string.Join("~", System.Linq.Enumerable.Repeat("08753", 20));
            File.WriteAllLines(rsmatrix, lines);
            var engine = new ExpressEngine(new DataAccessHelper(dir, new Cache("express-pr-tests")), null);

            var r = new RateRequest();
            r.setService("11");
            r.setShipperAccountNumber("123456789");
            r.setMeterNumber("750055");
            r.setShipDate("20250115");
            r.setRateType("");
            r.setOrigin(new Location("", "OH", "44130", "US"));
            // 00901 is a metro zip of the station table: southbound metro is zone 17
            r.setDestination(new Location("", "PR", "00901", "US"));
            var pkg = new UserPackage(new Weight(5.0, "LBS"), new Dimension("IN", 10, 10, 10));
            pkg.setPackageCount(1);
            r.setUserPackages(new UserPackage[] { pkg });

            Rate rate = engine.getRate(r).getActualRate();

            Assert.Equal("1", rate.getRateZone());
            PackageRate p = rate.getPackageRates()[0];
            Assert.Equal(6.0, p.getBillingWeight().getAmount());
            Assert.Equal(6.0, p.getDimWeight().getAmount());
            // no zone 17 discounts in 0108753
            Assert.Equal(33.0, p.getBaseCharge());
            Assert.Equal(33.0, p.getNetFreight(), 2);
            Assert.Contains(p.getSurcharges(), s => s.getCode() == "24" && Math.Abs(s.getAmount() - 4.13) < 0.001);
        }

        [Fact]
        public void RoundingFollowsTheRoundTableRuleOfTheCurrencyType()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-express-round-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "round.tbl"), new[] { "0~2~N~2", "CHF~-2~2~U~2", "WKGH~-1~2~H~2" });
            ExpressRounding.initialize(new DataAccessHelper(dir, new Cache("express-round-tests")));
            try
            {
                // no rule: half up to two decimals
                Assert.Equal(1235L, ExpressRounding.round(12345L, 3, "XXX"));
                Assert.Equal(1234L, ExpressRounding.round(12344L, 3, "null"));
                // U rounds up to cents; the currency type matches without case
                Assert.Equal(1235L, ExpressRounding.round(12341L, 3, "chf"));
                // H lifts the tenths to the next half: 12.34 -> 12.50, 12.64 -> 13.00
                Assert.Equal(1250L, ExpressRounding.round(1234L, 2, "WKGH"));
                Assert.Equal(1300L, ExpressRounding.round(1264L, 2, "WKGH"));
            }
            finally
            {
                // the sample data directory has no round table either
                ExpressRounding.initialize(null);
            }
        }
    }
}
