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
        private static readonly string sampleData = FindSampleData();

        private static string FindSampleData()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "sample")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "sample", "c:", "crsDotNet", "data");
        }

        private static I.RateResponse Rate(string destZip)
        {
            // The bean sets the express data directory that the domestic rater's DAS tiers read.
            var props = new java.util.Properties();
            props.put("express.data.directory", Path.Combine(sampleData, "express"));
            props.put("ground.data.directory", Path.Combine(sampleData, "ground"));
            new com.priravik.rate.service.RateBean(props);

            var r = new RateRequest();
            r.setService("11");
            r.setShipperAccountNumber("123456789");
            r.setMeterNumber("750055");
            r.setShipDate("20250115");
            r.setRateType("");
            r.setBaseServiceCd("");
            r.setOrigin(new Location("", "OH", "44130", "US"));
            r.setDestination(new Location("", "DC", destZip, "US"));
            var pkg = new UserPackage();
            pkg.setWeight(new Weight(1.0, "LBS"));
            pkg.setPackageCount(1);
            pkg.setSpecialServices(new string[0]);
            r.setUserPackages(new UserPackage[] { pkg });
            var dah = new com.priravik.rate.service.DataAccessHelper(Path.Combine(sampleData, "express"), new Cache("express-rewrite-tests"));
            return new ExpressEngine().getRate(dah, new I.RateRequest(r));
        }

        [Fact]
        public void DomesticPackageIsRatedFromTheRateTableOfItsMileageZone()
        {
            I.Rate rate = Rate("20001").actualRate;

            Assert.Equal("PAYOR ACCOUNT", rate.rateType);
            Assert.Equal("3", rate.rateZone);
            Assert.Equal("08753", rate.rateScale);
            // first weight break of 0108753: 45.00
            Assert.Equal(4500L, rate.packageRates[0].baseCharge);
        }

        [Fact]
        public void ZoneWithoutRateTableInTheMeterIsMissingTable()
        {
            // zip 902 is zone 9, for which the repo row of service 1 names no scale
            RatingException e = Assert.Throws<RatingException>(() => Rate("90210"));
            Assert.Equal(202, e.getErrorCode());
        }
    }
}
