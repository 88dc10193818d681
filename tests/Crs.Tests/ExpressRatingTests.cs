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
        private static com.priravik.rate.service.RateBean Bean()
        {
            return new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data));
        }

        /// <summary>
        /// Rates one 5 lb package of 10x10x10 in, service 11, account 123456789 on meter 0750055
        /// through a RateBean on the sample installation.
        /// </summary>
        private static Rate RateOnSample(Location origin, Location destination, string currency)
        {
            return Bean().getRate(Request(origin, destination, currency, 1)).getActualRate();
        }

        private static RateRequest Request(Location origin, Location destination, string currency, int packages)
        {
            var r = new RateRequest();
            r.setService("11");
            r.setShipperAccountNumber("123456789");
            r.setMeterNumber("0750055");
            r.setShipDate("20250115");
            r.setCurrencyCode(currency);
            r.setOrigin(origin);
            r.setDestination(destination);
            var pkgs = new UserPackage[packages];
            for (int i = 0; i < packages; i++)
            {
                pkgs[i] = new UserPackage(new Weight(5.0, "LBS"), new Dimension("IN", 10, 10, 10));
                pkgs[i].setPackageCount(1);
            }
            r.setUserPackages(pkgs);
            return r;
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
        public void DomesticLanesRateOnTheScalesTheirRsmatrixRowsName()
        {
            // service 30 is internal 5, scheme Y: mileage 125 falls in the first entry (150, zone 2,
            // scale 08753); 0508753 gives 33.00 and no zone discount, the earned 8% is 2.64,
            // fuel 12.5% of 30.36 is 3.80
            RateRequest r = Request(new Location("", "OH", "44130", "US"), new Location("", "NY", "12545", "US"), "USD", 1);
            r.setService("30");
            Rate rate = Bean().getRate(r).getActualRate();
            Assert.Equal("2", rate.getRateZone());
            Assert.Equal(30.36, rate.getPackageRates()[0].getNetFreight(), 2);
            Assert.Equal(34.16, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void ListRateTypeAddsTheRateOfTheListMeter()
        {
            RateRequest r = Request(new Location("", "OH", "44130", "US"), new Location("", "NY", "12545", "US"), "USD", 1);
            r.setRateType("01");
            Rate[] rates = Bean().getRate(r).getRateList();

            // rate type 01 takes the zone from the ground table (441 to 100-149 is zone 5) for
            // both passes; the list pass reads rsmatrix and 0108755 from 9999999, whose rows are
            // the meter's: 39.00 less 1.50 and 10% is 33.60, plus fuel 4.20
            Assert.Equal(2, rates.Length);
            Assert.Equal("PAYOR ACCOUNT", rates[0].getRateType());
            Assert.Equal("PAYOR LIST", rates[1].getRateType());
            Assert.Equal("08755", rates[1].getRateScale());
            Assert.Equal(37.80, rates[1].getTotalNetCharge(), 2);
        }

        [Fact]
        public void ThreePackagesRateAsOneBundleCheaperThanTheirPackages()
        {
            RateResponse rr = Bean().getRate(Request(new Location("", "OH", "44130", "US"), new Location("", "NY", "12545", "US"), "USD", 3));
            Rate bundle = rr.getActualRate();

            // each package alone is 32.29 (see DomesticPackageIsRatedThroughRateBean)
            Assert.Equal(96.87, rr.getRateList()[1].getTotalNetCharge(), 2);
            // the bundle of 3 x 6 lbs: 45.00 for 10 lbs plus 8 x 2.50 is 65.00; 18 lbs is outside
            // the discount breaks of zone 3, so its default 5.00 applies, then 10% earned (6.50):
            // 53.50, and fuel 12.5% of each package's share (17.84, 17.83, 17.83) is 3 x 2.23
            Assert.Equal("PAYOR ACCOUNT SHIPMENT", bundle.getRateType());
            Assert.Equal(65.0, System.Linq.Enumerable.Sum(bundle.getPackageRates(), p => p.getBaseCharge()), 2);
            Assert.Equal(53.50, bundle.getTotalNetFreight(), 2);
            Assert.Equal(60.19, bundle.getTotalNetCharge(), 2);

            // a rebate of 3.00 on zone 3's 01 row is shared by the packages, 1.00 each: 53.50
            // less 3.00, and fuel 12.5% of 16.84, 16.83, 16.83
            string data = Sample.Copy(Sample.Data, "*");
            string scale = Path.Combine(data, "express", "750055", "0108753.tbl");
            File.WriteAllText(scale, File.ReadAllText(scale).Replace("01~1~500~0~", "01~1~500~300~"));
            bundle = new com.priravik.rate.service.RateBean(Sample.Properties(data)).getRate(Request(new Location("", "OH", "44130", "US"), new Location("", "NY", "12545", "US"), "USD", 3)).getActualRate();
            Assert.Equal(50.50, bundle.getTotalNetFreight(), 2);
            Assert.Equal(56.81, bundle.getTotalNetCharge(), 2);
        }

        [Fact]
        public void NatbPackageFromCanadaIsRatedOnTheDomesticTables()
        {
            RateRequest r = Request(new Location("", "ON", "M5V2T6", "CA"), new Location("", "NY", "12545", "US"), "USD", 1);
            r.getUserPackages()[0].setSpecialServices(new[] { "NATB" });
            Rate rate = Bean().getRate(r).getActualRate();

            // the cust flags allow NATB: the domestic lane of DomesticPackageIsRatedThroughRateBean
            Assert.Equal("3", rate.getRateZone());
            Assert.Equal("08753", rate.getRateScale());
            Assert.Contains(rate.getPackageRates()[0].getSurcharges(), s => s.getCode() == "5000");
            Assert.Equal(28.70, rate.getTotalNetFreight(), 2);
            Assert.Equal(32.29, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void ServiceIsDimmableWhereTheRaterHasADimDivisor()
        {
            var bean = Bean();
            // service 1 has the zone segment divisor 194 for a package under one cubic foot
            Assert.True(bean.getIsServiceDimmable(Request(new Location("", "OH", "44130", "US"), new Location("", "NY", "12545", "US"), "USD", 1)));
            // US outbound international: the zone segment's I row gives 166 above one cubic foot
            RateRequest intl = Request(new Location("", "OH", "44130", "US"), new Location("", "", "75008", "FR"), "USD", 1);
            intl.getUserPackages()[0] = new UserPackage(new Weight(3.0, "LBS"), new Dimension("IN", 24, 20, 16));
            Assert.True(bean.getIsServiceDimmable(intl));
            // ground: the list profile bills dim weight at 194; account 123456789 rates oversize by
            // class weights (flag O)
            RateRequest ground = Request(new Location("", "OH", "44130", "US"), new Location("", "CA", "90210", "US"), "USD", 1);
            ground.setService("FXG");
            ground.setShipperAccountNumber("000000000");
            Assert.True(bean.getIsServiceDimmable(ground));
            ground.setShipperAccountNumber("123456789");
            Assert.False(bean.getIsServiceDimmable(ground));
        }

        [Fact]
        public void WarmUpChecksRateOnTheSampleMeterOfTheBlankAccount()
        {
            // blank account and no meter: meter folder 0, whose CUST account is blank
            var bean = Bean();
            bean.checkDependenciesForExpressDomestic();
            bean.checkDependenciesForExpressIntl();

            // without the mileage table the domestic check fails, without the FR scale the international one
            string data = Sample.Copy(Sample.Data, "*");
            File.Delete(Path.Combine(data, "express", "0", "mileage.tbl"));
            File.Delete(Path.Combine(data, "express", "0", "i00010101.tbl"));
            bean = new com.priravik.rate.service.RateBean(Sample.Properties(data));
            Assert.Equal(1032, Assert.Throws<RatingException>(() => bean.checkDependenciesForExpressDomestic()).getErrorCode());
            Assert.Equal(202, Assert.Throws<RatingException>(() => bean.checkDependenciesForExpressIntl()).getErrorCode());
        }

        [Fact]
        public void DimWeightPrintsTheDimWeightAndDivisorOfItsPackage()
        {
            // the launcher's arguments, from c:/crsDotNet: 20x12x10 in is 2400 cubic inches, over
            // one cubic foot, so the zone segment's greater divisor 194 of service 1 (input 11):
            // 12.37 lbs, rounded up to 13.0, in tenths
            Directory.SetCurrentDirectory(Path.Combine(Sample.Dir, "c:", "crsDotNet"));
            string printed = Sample.Printed(() => DimWeight.main(new[] { "US", "44130", "US", "12545", "5", "LBS", "20", "12", "10", "11", "123456789", "750055" }));

            Assert.Equal("   input service: 11\ninternal service: 1\n      dim weight: 130\n     dim divisor: 194\n dim weight used: false\n", printed);
        }

        [Fact]
        public void CurrencyConverterUtilPrintsItsAmountsInEuro()
        {
            // 33500 FFR at 6.559570 a euro, 5820 IRL at 0.787564, 16000 and 20000 AUS at 13.7603,
            // each rounded half up
            Assert.Equal("5107\n7390\n1163\n1453\n", Sample.Printed(() => CurrencyConverterUtil.main(new string[0])));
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
        public void PuertoRicoPackagesWithoutACountAreRatedPieceByPiece()
        {
            RateRequest r = Request(new Location("", "OH", "44130", "US"), new Location("", "PR", "00901", "US"), "USD", 2);
            r.getUserPackages()[0].setPackageCount(0);
            r.getUserPackages()[1].setPackageCount(0);
            RateResponse rr = Bean().getRate(r);

            // each piece is 37.13 (see PuertoRicoPackageIsRatedOnTheZoneOfItsLane); the lump of
            // 12 lbs, 45.00 for 10 lbs plus 2 x 2.50 and fuel 12.5%, is cheaper
            Assert.Equal(2, rr.getRateList().Length);
            Assert.Equal("PAYOR ACCOUNT PACKAGE", rr.getRateList()[1].getRateType());
            Assert.Equal(74.26, rr.getRateList()[1].getTotalNetCharge(), 2);
            Assert.Equal("PAYOR ACCOUNT SHIPMENT", rr.getActualRate().getRateType());
            Assert.Equal(56.25, rr.getActualRate().getTotalNetCharge(), 2);
        }

        [Fact]
        public void PackageWithoutDimensionsIsRatedOnItsWeight()
        {
            foreach (Location destination in new[] { new Location("", "NY", "12545", "US"), new Location("", "PR", "00901", "US") })
            {
                RateRequest r = Request(new Location("", "OH", "44130", "US"), destination, "USD", 1);
                r.getUserPackages()[0] = new UserPackage(new Weight(5.0, "LBS"), null);
                PackageRate p = Bean().getRate(r).getActualRate().getPackageRates()[0];

                Assert.Equal(5.0, p.getBillingWeight().getAmount());
                Assert.Equal(33.0, p.getBaseCharge());
            }
            // international and intra-Canada: the same base as a package too small for dim weight
            foreach (Location[] lane in new[] { new[] { new Location("", "OH", "44130", "US"), new Location("", "", "75008", "FR") }, new[] { new Location("", "ON", "M5V2T6", "CA"), new Location("", "ON", "K2P1L4", "CA") } })
            {
                RateRequest r = Request(lane[0], lane[1], lane[1].getCountryCode() == "CA" ? "CAD" : "USD", 1);
                r.getUserPackages()[0] = new UserPackage(new Weight(5.0, "LBS"), new Dimension("IN", 1, 1, 1));
                double small = Bean().getRate(r).getActualRate().getPackageRates()[0].getBaseCharge();
                r.getUserPackages()[0] = new UserPackage(new Weight(5.0, "LBS"), null);

                Assert.Equal(small, Bean().getRate(r).getActualRate().getPackageRates()[0].getBaseCharge());
            }
        }

        [Fact]
        public void SpecialCountryScaleReplacesTheScaleOfTheLocationIndex()
        {
            // locindex names I0004 for FR location PAR; a country scale whose second character is
            // S replaces it
            string data = Sample.Copy(Sample.Data, "*");
            string meter = Path.Combine(data, "express", "750055");
            string index = Path.Combine(meter, "indextbl.tbl");
            File.WriteAllText(index, File.ReadAllText(index).Replace("FR~I0001~I0001~I0001~I0001~", "FR~IS001~IS001~IS001~IS001~"));
            File.Copy(Path.Combine(meter, "i00010101.tbl"), Path.Combine(meter, "is0010101.tbl"));
            RateRequest r = Request(new Location("", "OH", "44130", "US"), new Location("PAR", "", "75008", "FR"), "USD", 1);
            Rate rate = new com.priravik.rate.service.RateBean(Sample.Properties(data)).getRate(r).getActualRate();

            // the prices of InternationalPackageIsRatedOnTheScaleOfTheCountryIndex
            Assert.Equal("IS001", rate.getRateScale());
            Assert.Equal(71.42, rate.getTotalNetCharge(), 2);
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
        public void InboundInternationalPackageIsRatedOnTheUsIndexRow()
        {
            // indextbl names I0001 for US; the FR row of type I in the fuel table is 15%
            Rate rate = RateOnSample(new Location("", "", "75008", "FR"), new Location("", "OH", "44130", "US"), "USD");

            Assert.Equal("I0001", rate.getRateScale());
            Assert.Equal(69.0, rate.getPackageRates()[0].getBaseCharge());
            Assert.Equal(62.10, rate.getPackageRates()[0].getNetFreight(), 2);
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
