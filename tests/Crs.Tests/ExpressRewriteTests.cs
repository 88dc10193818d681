using System;
using System.IO;
using com.priravik.rate;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using ExpressEngine = com.priravik.rate.express.rewrite.ExpressEngine;
using I = com.priravik.rate.service.@internal;

namespace Crs.Tests
{
    /// <summary>
    /// The rewritten express engine (express/rewrite) on the sample express tables of meter 750055
    /// (sample/c:/crsDotNet/data/express): the mileage row of zip 200 is zone 3, and the repo
    /// rsmatrix row of service 1 names rate scale 08753 for zone 3, so table 0108753 rates it.
    /// </summary>
    public class ExpressRewriteTests
    {
        private static I.RateResponse Rate(Location destination, double lbs = 1.0, com.priravik.rate.service.DataAccessHelper dah = null)
        {
            // The bean sets the express data directory that the domestic rater's DAS tiers read.
            new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data));

            var r = new RateRequest();
            r.setService("11");
            r.setCurrencyCode("USD");
            r.setShipperAccountNumber("123456789");
            r.setMeterNumber("750055");
            r.setShipDate("20250115");
            r.setRateType("");
            r.setBaseServiceCd("");
            r.setOrigin(new Location("", "OH", "44130", "US"));
            r.setDestination(destination);
            var pkg = new UserPackage();
            pkg.setWeight(new Weight(lbs, "LBS"));
            pkg.setPackageCount(1);
            pkg.setSpecialServices(new string[0]);
            r.setUserPackages(new UserPackage[] { pkg });
            dah ??= new com.priravik.rate.service.DataAccessHelper(Path.Combine(Sample.Data, "express"), new Cache("express-rewrite-tests"));
            return new ExpressEngine().getRate(dah, new I.RateRequest(r));
        }

        /// <summary>
        /// 0108753's breaks are whole pounds (1, 2, 5, 10) and the billing weight hundredths: 3 lb
        /// takes the 2 lb break, 27.00 (type P: its amount, no increment). The main engine, on the
        /// same helper and so the same cached table afterwards, gives the same base.
        /// </summary>
        [Fact]
        public void DomesticPackageIsRatedOnTheBreakOfItsWeightAsTheMainEngineDoes()
        {
            var dah = new com.priravik.rate.service.DataAccessHelper(Path.Combine(Sample.Data, "express"), new Cache("express-rewrite-tests"));
            I.Rate rate = Rate(new Location("", "DC", "20500", "US"), 3.0, dah).actualRate;

            Assert.Equal("PAYOR ACCOUNT", rate.rateType);
            Assert.Equal("3", rate.rateZone);
            Assert.Equal("08753", rate.rateScale);
            Assert.Equal(300L, rate.packageRates[0].billingWeight.amount);
            Assert.Equal(2700L, rate.packageRates[0].baseCharge);

            var main = new com.priravik.rate.express.ExpressEngine(dah, null);
            RateRequest r = new RateRequest();
            r.setService("11");
            r.setShipperAccountNumber("123456789");
            r.setMeterNumber("750055");
            r.setShipDate("20250115");
            r.setRateType("");
            r.setBaseServiceCd("");
            r.setCurrencyCode("USD");
            r.setOrigin(new Location("", "OH", "44130", "US"));
            r.setDestination(new Location("", "DC", "20500", "US"));
            var pkg = new UserPackage(new Weight(3.0, "LBS"), new Dimension("IN", 1, 1, 1));
            pkg.setPackageCount(1);
            pkg.setSpecialServices(new string[0]);
            r.setUserPackages(new UserPackage[] { pkg });
            Assert.Equal(27.0, main.getRate(r).getActualRate().getPackageRates()[0].getBaseCharge());
        }

        [Fact]
        public void ZoneWithoutRateTableInTheMeterIsMissingTable()
        {
            // zip 902 is zone 9, for which the repo row of service 1 names no scale
            RatingException e = Assert.Throws<RatingException>(() => Rate(new Location("", "CA", "90210", "US")));
            Assert.Equal(202, e.getErrorCode());
        }

        /// <summary>
        /// US to FR on the international path, which opens the meter's country table (cntrytbl):
        /// indextbl names I0001 for FR, so service 1 reads i00010101, whose breaks are tenths of a
        /// pound: 5 lb is the 50 break, 65.00; the W discount row from 0 lb gives 10% (6.50); fuel
        /// of type I is 15% of 58.50 = 8.775, 8.78.
        /// </summary>
        [Fact]
        public void InternationalPackageIsRatedFromTheCountryIndexScale()
        {
            I.Rate rate = Rate(new Location("", "", "75008", "FR"), 5.0).actualRate;

            Assert.Equal("I00010101", rate.rateScale);
            I.PackageRate p = rate.packageRates[0];
            Assert.Equal(6500L, p.baseCharge);
            Assert.Equal(650L, p.discounts[0].amount);
            Assert.Equal(5850L, p.netFreight);
            Assert.Equal(878L, System.Linq.Enumerable.Single(p.surcharges, s => s.code == "24").amount);
            Assert.Equal(6728L, rate.totalNetCharge);
        }

        /// <summary>
        /// An earned discount row of edintl (1000, 10.00% as eddom's percents) gives 10% of the
        /// 65.00 base and keeps its percent in the scale of the break's volume discount (1000).
        /// </summary>
        [Fact]
        public void InternationalEarnedDiscountKeepsThePercentScaleOfTheTable()
        {
            string data = Sample.Copy(Path.Combine(Sample.Data, "express"), "*.tbl");
            File.WriteAllText(Path.Combine(data, "750055", "edintl.tbl"),
                "default~0000001~\n123456789~20240101~20291231~Y\n11~FR~20291231~20240101~20241231~0~20240101~20291231~1000~0~0\n");
            var dah = new com.priravik.rate.service.DataAccessHelper(data, new Cache("express-rewrite-edintl"));

            I.PackageRate p = Rate(new Location("", "", "75008", "FR"), 5.0, dah).actualRate.packageRates[0];

            I.Discount earned = System.Linq.Enumerable.Single(p.discounts, d => d.type == "EARNED");
            Assert.Equal(650L, earned.amount);
            Assert.Equal(1000L, earned.percent);
            Assert.Equal(p.discounts[0].percent, earned.percent);
        }

        /// <summary>
        /// The list account 999999999 rates with the list customer of meter 9999999, as the main
        /// engine does, not with the meter's own customer (account 123456789).
        /// </summary>
        [Fact]
        public void ListAccountOpensTheListCustomer()
        {
            new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data));
            var r = new RateRequest();
            r.setService("11");
            r.setShipperAccountNumber("999999999");
            r.setMeterNumber("750055");
            r.setShipDate("20250115");
            r.setOrigin(new Location("", "OH", "44130", "US"));
            r.setDestination(new Location("", "DC", "20500", "US"));
            var pkg = new UserPackage(new Weight(3.0, "LBS"), new Dimension("IN", 1, 1, 1));
            pkg.setSpecialServices(new string[0]);
            r.setUserPackages(new UserPackage[] { pkg });
            var request = new I.RateRequest(r);
            var dah = new com.priravik.rate.service.DataAccessHelper(Path.Combine(Sample.Data, "express"), new Cache("express-rewrite-tests"));
            var util = new com.priravik.rate.express.Util(dah, request.shipperAccountNumber, request.meterNumber, null);

            var rater = new com.priravik.rate.express.rewrite.domestic.DomesticRater(util, request);

            Assert.True(rater.isList());
            Assert.Equal("999999999", rater.customer.getAccountNumber());
        }

        /// <summary>
        /// Metric dim weight rounds up to the next half unit and is kept in hundredths: 52 x 40 x
        /// 30 cm is 3807 in³, over a divisor of 366 10.40, so 10.5 (1050).
        /// </summary>
        [Fact]
        public void MetricDimWeightIsRoundedUpToTheHalfUnit()
        {
            var cust = new com.priravik.rate.express.Entities.Customer();
            cust.setIntlDimDivisor1(366);
            var up = new I.UserPackage();
            up.weight.amount = 100;
            up.weight.unitOfMeasure = "KGS";
            up.dimension.length = 52;
            up.dimension.width = 40;
            up.dimension.height = 30;
            up.dimension.unitOfMeasure = "CM";
            var dw = new com.priravik.rate.express.rewrite.DomesticDimWeight(
                new I.Location(new Location("", "OH", "44130", "US")), new I.Location(new Location("", "", "75008", "FR")), cust);

            dw.calcDimWeight(up, 1, false);

            Assert.Equal(1050L, dw.getDimWeight().amount);
        }

        /// <summary>
        /// MX to MX through RateBean goes to the rewritten engine's intra-Mexico rater (the
        /// program's own version has express.offline.intraMx on): the MX range of rspostal names
        /// M001, so service 1 reads m0010101 (MXN; breaks in tenths of a pound, increment per
        /// pound): 6 lb is the 5 lb break 250.00 plus one pound at 20.00 = 270.00. MX is excluded
        /// from fuel. IVA (code 502) is the ivatax percent of the origin's postal range, 8% for
        /// 22000-22999, else the 16% header: 43.20 from 06600, 21.60 from 22000. The request's
        /// currency must be the customer's rating currency (USD).
        /// </summary>
        [Fact]
        public void IntraMexicoIsRatedThroughRateBeanWithTheIvaOfItsOrigin()
        {
            var bean = new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data));
            foreach (var (origin, iva) in new[] { ("06600", 43.20), ("22000", 21.60) })
            {
                var r = new RateRequest();
                r.setService("11");
                r.setShipperAccountNumber("123456789");
                r.setMeterNumber("0750055");
                r.setShipDate("20250115");
                r.setCurrencyCode("USD");
                r.setOrigin(new Location("", "", origin, "MX"));
                r.setDestination(new Location("", "", "64000", "MX"));
                var pkg = new UserPackage(new Weight(6.0, "LBS"), new Dimension("IN", 10, 8, 4));
                pkg.setPackageCount(1);
                pkg.setSpecialServices(new string[0]);
                r.setUserPackages(new UserPackage[] { pkg });

                Rate rate = bean.getRate(r).getActualRate();

                Assert.Equal("M0010101", rate.getRateScale());
                Assert.Equal("MXN", rate.getCurrencyCode());
                PackageRate p = rate.getPackageRates()[0];
                Assert.Equal(270.0, p.getBaseCharge(), 2);
                Assert.Equal(270.0, p.getNetFreight(), 2);
                Assert.Equal("502", Assert.Single(p.getSurcharges()).getCode());
                Assert.Equal(iva, p.getSurcharges()[0].getAmount(), 2);
                Assert.Equal(270.0 + iva, rate.getTotalNetCharge(), 2);

                r.setCurrencyCode("MXN");
                Assert.Equal(506, Assert.Throws<RatingException>(() => bean.getRate(r)).getErrorCode());
            }
        }
    }
}
