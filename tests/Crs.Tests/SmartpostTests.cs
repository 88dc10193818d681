using System;
using System.IO;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
using BaseRate = com.priravik.rate.smartpost.Entities.BaseRate;
using BaseRateDataComponent = com.priravik.rate.smartpost.dao.BaseRateDataComponent;

namespace Crs.Tests
{
    /// <summary>
    /// SmartPost flat-file tables (smartpost/dao/file) read through the DataComponents in file mode
    /// (helper type "ascii"), on a data directory made for each test.
    /// </summary>
    public class SmartpostTests
    {
        private static DataAccessHelper NewHelper(string dataDirectory)
        {
            return new DataAccessHelper(dataDirectory, new Cache("smartpost-tests"));
        }

        /// <summary>
        /// Rate table 5 US-US as text: zone 8, 100 B at 1000 in 2009 and 1234 in 2010.
        /// </summary>
        private static string WriteRateTable()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-smartpost-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "shared"));
            File.WriteAllLines(Path.Combine(dir, "shared", "smartpost_base_rate-5-US-US.txt"), new[] {
                "rate_tbl_cd~origin_country_cd~destination_country_cd~zone_nbr~unit_of_measure_cd~wgt~base_rate_amt~start_dt~end_dt~last_update_tmstp",
                "5~US~US~8~B~100~1000~20090101~20091231~", "5~US~US~8~B~100~1234~20100101~20101231~" });
            return dir;
        }

        [Fact]
        public void TextTableIsFoundFromTextAndThenFromItsBinaryCopy()
        {
            string dir = WriteRateTable();
            string baseName = Path.Combine(dir, "shared", "smartpost_base_rate-5-US-US");

            BaseRate fromText = new BaseRateDataComponent(NewHelper(dir)).findBaseRate(5, "US", "US", 8, 'B', 100, "20100615");
            Assert.Equal(1234, fromText.getBaseRate());
            Assert.True(File.Exists(baseName + ".bin"));

            // The text is gone: a fresh component (own cache) can only read the binary copy.
            File.Delete(baseName + ".txt");
            BaseRate fromBinary = new BaseRateDataComponent(NewHelper(dir)).findBaseRate(5, "US", "US", 8, 'B', 100, "20100615");
            Assert.Equal(1234, fromBinary.getBaseRate());
            Assert.Equal('B', fromBinary.getUnitOfMeasure());
            Assert.Equal("20101231", fromBinary.getEndDate());
        }

        [Fact]
        public void BaseRateIsTheRowWhoseDatesHoldTheShipDate()
        {
            var rates = new BaseRateDataComponent(NewHelper(WriteRateTable()));
            Assert.Equal(1000, rates.findBaseRate(5, "US", "US", 8, 'B', 100, "20091231").getBaseRate());
            Assert.Equal(1234, rates.findBaseRate(5, "US", "US", 8, 'B', 100, "20100101").getBaseRate());
            Assert.Null(rates.findBaseRate(5, "US", "US", 8, 'B', 100, "20110101"));
            Assert.Null(rates.findBaseRate(5, "US", "US", 8, 'B', 100, "20081231"));
        }

        /// <summary>
        /// Sample shipper 123456789 rates from its hubs 5185 (open only in 2020) and 5379 (zip
        /// 44130); 44130 to 902xx is zone 8. SmartpostRate takes its data through the singleton
        /// DataComponents, which keep the first helper they see, so every test that reaches them
        /// uses the sample directory.
        /// </summary>
        [Fact]
        public void RateFromHubTakesTheZoneFromTheHubZipOrFailsWithError202()
        {
            string dir = Path.Combine(Sample.Data, "smartpost");
            var helper = NewHelper(dir);
            var util = new com.priravik.rate.express.Util(helper, "123456789", "1", com.priravik.rate.logging.Logger.getLogger("SmartpostTests"));
            var request = new com.priravik.rate.service.@internal.RateRequest();
            request.service = "SPPS";
            request.shipperAccountNumber = "123456789";
            request.shipDate = "20250615";
            request.origin = new com.priravik.rate.service.@internal.Location();
            request.origin.countryCode = "US";
            request.origin.postalCode = "10001";
            request.destination = new com.priravik.rate.service.@internal.Location();
            request.destination.countryCode = "US";
            request.destination.postalCode = "90210-1234";

            var rate = new com.priravik.rate.smartpost.SmartpostRate(request, util, 'S', null);
            Assert.Equal(8, rate.zone);
            Assert.Equal(com.priravik.rate.smartpost.SmartpostRate.SMARTPOST_PARCEL_SELECT, rate.internalServiceCode);

            request.hubId = 5185;
            var e = Assert.Throws<com.priravik.rate.RatingException>(() => new com.priravik.rate.smartpost.SmartpostRate(request, util, 'S', null));
            Assert.Contains(com.priravik.rate.RateDefs.ERROR_202, e.Message);
        }

        /// <summary>
        /// SPPS through the public face: RateBean hands it to the rewritten express engine with the
        /// sample SmartPost data. 44130 to 90210 is zone 8 of smartpost_zip_zone; 1 lb in zone 8 of
        /// rate table 5 is 9.80; the shipper's base discount for product 006 (zones below 9) is
        /// 10%, and the list account's fuel surcharge of 12.5% applies to the discounted freight.
        /// </summary>
        [Fact]
        public void ParcelSelectIsRatedThroughRateBean()
        {
            var bean = new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data));

            var r = new com.priravik.rate.RateRequest();
            r.setService("SPPS");
            r.setShipperAccountNumber("123456789");
            r.setShipDate("20250615");
            r.setCurrencyCode("USD");
            r.setOrigin(new com.priravik.rate.Location("", "OH", "44130", "US"));
            r.setDestination(new com.priravik.rate.Location("", "CA", "90210", "US"));
            var pkg = new com.priravik.rate.UserPackage(new com.priravik.rate.Weight(1.0, "LBS"), new com.priravik.rate.Dimension("IN", 10, 8, 4));
            pkg.setPackageCount(1);
            r.setUserPackages(new com.priravik.rate.UserPackage[] { pkg });

            com.priravik.rate.Rate rate = bean.getRate(r).getActualRate();

            Assert.Equal("PAYOR ACCOUNT", rate.getRateType());
            Assert.Equal("8", rate.getRateZone());
            com.priravik.rate.PackageRate p = rate.getPackageRates()[0];
            Assert.Equal(9.80, p.getBaseCharge(), 2);
            Assert.Equal(8.82, p.getNetFreight(), 2);
            Assert.Contains(p.getSurcharges(), s => s.getCode() == "SFUEL" && Math.Abs(s.getAmount() - 1.10) < 0.001);
            Assert.Equal(9.92, rate.getTotalNetCharge(), 2);
        }

        /// <summary>
        /// Two packages with a special service go through the multiplier's comparison and the
        /// shipment summary: 1 lb is 9.92 as above; 2 lb in zone 8 is 11.40, less 10% = 10.26,
        /// fuel 12.5% = 1.28, 11.54; the shipment is 21.46.
        /// </summary>
        [Fact]
        public void TwoPackagesWithASpecialServiceAreSummedIntoTheShipment()
        {
            var r = new com.priravik.rate.RateRequest();
            r.setService("SPPS");
            r.setShipperAccountNumber("123456789");
            r.setShipDate("20250615");
            r.setCurrencyCode("USD");
            r.setOrigin(new com.priravik.rate.Location("", "OH", "44130", "US"));
            r.setDestination(new com.priravik.rate.Location("", "CA", "90210", "US"));
            var packages = new com.priravik.rate.UserPackage[2];
            for (int i = 0; i < 2; i++)
            {
                packages[i] = new com.priravik.rate.UserPackage(new com.priravik.rate.Weight(i + 1.0, "LBS"), new com.priravik.rate.Dimension("IN", 10, 8, 4));
                packages[i].setPackageCount(1);
                packages[i].setSpecialServices(new[] { "2" });
            }
            r.setUserPackages(packages);

            Assert.Equal(21.46, new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data)).getRate(r).getActualRate().getTotalNetCharge(), 2);
        }

        /// <summary>
        /// The SmartPost warm-up rates SPPS 44333 to 44333 from hub 5379 for the list account with
        /// no ship date: RateBean takes today, which the CUST dates hold. Without the CUST table
        /// (on a copy of the sample, every other table kept for the singletons) it fails.
        /// </summary>
        [Fact]
        public void WarmUpRatesWithTodayForItsBlankShipDate()
        {
            new com.priravik.rate.service.RateBean(Sample.Properties(Sample.Data)).checkDependenciesForSmartPost();

            string data = Sample.Copy(Sample.Data, "*");
            File.Delete(Path.Combine(data, "smartpost", "cust.tbl"));
            var e = Assert.Throws<com.priravik.rate.RatingException>(() => new com.priravik.rate.service.RateBean(Sample.Properties(data)).checkDependenciesForSmartPost());
            Assert.Equal(1027, e.getErrorCode());
        }
    }
}
