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
    /// service 1 names scale 08753 for zone 3, so table 0108753 prices it; the index tables and
    /// rspostal name the international and intra-Canada scales.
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

        /// <summary>
        /// Rates one 5 lb package of 10x10x10 in, service 11, account 123456789 on meter 0750055
        /// through a RateBean on the sample installation.
        /// </summary>
        private static Rate RateOnSample(Location origin, Location destination, string currency)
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
            r.setCurrencyCode(currency);
            r.setOrigin(origin);
            r.setDestination(destination);
            var pkg = new UserPackage(new Weight(5.0, "LBS"), new Dimension("IN", 10, 10, 10));
            pkg.setPackageCount(1);
            // the international and intra-Canada raters read the special services unguarded
            pkg.setSpecialServices(new string[0]);
            r.setUserPackages(new UserPackage[] { pkg });
            return bean.getRate(r).getActualRate();
        }

        private static double Fuel(PackageRate p)
        {
            return System.Linq.Enumerable.Single(p.getSurcharges(), s => s.getCode() == "24").getAmount();
        }

        [Fact]
        public void DomesticPackageIsRatedThroughRateBean()
        {
            Rate rate = RateOnSample(new Location("", "OH", "44130", "US"), new Location("", "NY", "12545", "US"), "USD");

            Assert.Equal("PAYOR ACCOUNT", rate.getRateType());
            Assert.Equal("3", rate.getRateZone());
            Assert.Equal("08753", rate.getRateScale());
            PackageRate p = rate.getPackageRates()[0];
            // 10x10x10 in over the divisor 194 is 5.2 lbs, billed as 6 lbs of dim weight
            Assert.Equal(6.0, p.getBillingWeight().getAmount());
            // the 5 lb break of 0108753 is 33.00; zone 3 takes 1.00 off, the earned discount 10%
            Assert.Equal(33.0, p.getBaseCharge());
            Assert.Equal(28.70, p.getNetFreight(), 2);
            // fixed fuel of 12.50% on the discounted freight
            Assert.Equal(3.59, Fuel(p), 2);
            Assert.Equal(32.29, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void PuertoRicoPackageIsRatedOnTheZoneOfItsLane()
        {
            // 00901 is a metro zip of the station table: southbound metro is zone 17, which the
            // repo row of service 1 prices with scale 08753
            Rate rate = RateOnSample(new Location("", "OH", "44130", "US"), new Location("", "PR", "00901", "US"), "USD");

            Assert.Equal("1", rate.getRateZone());
            Assert.Equal("08753", rate.getRateScale());
            PackageRate p = rate.getPackageRates()[0];
            Assert.Equal(6.0, p.getBillingWeight().getAmount());
            Assert.Equal(6.0, p.getDimWeight().getAmount());
            // no zone 17 discounts in 0108753
            Assert.Equal(33.0, p.getBaseCharge());
            Assert.Equal(33.0, p.getNetFreight(), 2);
            Assert.Equal(4.13, Fuel(p), 2);
        }

        [Fact]
        public void InternationalPackageIsRatedOnTheScaleOfTheCountryIndex()
        {
            // indextbl names scale I0001 for FR, so service 1 reads i00010101
            Rate rate = RateOnSample(new Location("", "OH", "44130", "US"), new Location("", "", "75008", "FR"), "USD");

            Assert.Equal("I0001", rate.getRateScale());
            Assert.Equal(6.0, rate.getActualBillingWeight().getAmount());
            PackageRate p = rate.getPackageRates()[0];
            // weights in tenths: the 5 lb break is 65.00, plus one pound at 4.00
            Assert.Equal(69.0, p.getBaseCharge());
            // under 10 lbs the discount row gives 10%
            Assert.Equal(62.10, p.getNetFreight(), 2);
            // the US row of type I in the fuel table: 15% of 62.10, rounded half up
            Assert.Equal(9.32, Fuel(p), 2);
            Assert.Equal(71.42, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void IntraCanadaPackageIsRatedOnTheScaleOfItsPostalRange()
        {
            // rspostal names scale C001 for K2P, so service 1 reads c0010101
            Rate rate = RateOnSample(new Location("", "ON", "M5V2T6", "CA"), new Location("", "ON", "K2P1L4", "CA"), "CAD");

            Assert.Equal("C001", rate.getRateScale());
            PackageRate p = rate.getPackageRates()[0];
            // the 5 lb break of c0010101 is 30.00
            Assert.Equal(30.0, p.getBaseCharge());
            // the USEDISC row for 1.1 to 15 lbs gives 15%
            Assert.Equal(25.50, p.getNetFreight(), 2);
            // the CA fuel row (read as type D) of 14%
            Assert.Equal(3.57, Fuel(p), 2);
            Assert.Equal(29.07, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void FuelIsLeftOutForACountryOnTheExcludeList()
        {
            // MX is on the exclude list of the fuel table; MX to MX rates as international on I0001
            Rate rate = RateOnSample(new Location("", "", "06600", "MX"), new Location("", "", "64000", "MX"), "USD");

            Assert.DoesNotContain(rate.getPackageRates()[0].getSurcharges(), s => s.getCode() == "24");
            Assert.Equal(62.10, rate.getTotalNetCharge(), 2);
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
