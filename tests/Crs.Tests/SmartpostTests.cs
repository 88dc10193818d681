using System;
using System.IO;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
using BaseRate = com.priravik.rate.smartpost.Entities.BaseRate;
using BaseRateCollection = com.priravik.rate.smartpost.Entities.BaseRateCollection;
using BaseRateDataComponent = com.priravik.rate.smartpost.dao.BaseRateDataComponent;
using FileBaseRateDataAccess = com.priravik.rate.smartpost.dao.file.BaseRateDataAccess;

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

        private static BaseRate Rate(int zone, long weight, int amount, string start, string end)
        {
            var br = new BaseRate();
            br.setRateTable(5);
            br.setOriginCountry("US");
            br.setDestinationCountry("US");
            br.setZoneNum(zone);
            br.setUnitOfMeasure('B');
            br.setWeight(weight);
            br.setBaseRate(amount);
            br.setStartDate(start);
            br.setEndDate(end);
            return br;
        }

        /// <summary>
        /// Rate table 5 US-US exported as text: zone 8, 100 B at 1000 in 2009 and 1234 in 2010.
        /// </summary>
        private static string WriteRateTable()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-smartpost-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "shared"));
            var col = new BaseRateCollection();
            col.add(Rate(8, 100, 1000, "20090101", "20091231"));
            col.add(Rate(8, 100, 1234, "20100101", "20101231"));
            new FileBaseRateDataAccess(NewHelper(dir)).exportTextByRateTableAndOriginCountryAndDestinationCountry(col, 5, "US", "US");
            return dir;
        }

        [Fact]
        public void ExportedTextTableIsFoundFromTextAndThenFromItsBinaryCopy()
        {
            string dir = WriteRateTable();
            string baseName = Path.Combine(dir, "shared", "smartpost_base_rate-5-US-US");
            Assert.StartsWith("rate_tbl_cd~origin_country_cd~", File.ReadAllLines(baseName + ".txt")[0]);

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

        private static void Write(string dir, string table, params string[] lines)
        {
            string path = Path.Combine(dir, table + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Shipper 123456789 rates from its hubs 5185 (open only in 2020) and 5303 (zip 44130);
        /// 44130 to 902xx is zone 8. SmartpostRate takes its data through the singleton
        /// DataComponents, so this is the one test that builds them.
        /// </summary>
        [Fact]
        public void RateFromHubTakesTheZoneFromTheHubZipOrFailsWithError202()
        {
            string dir = Path.Combine(Path.GetTempPath(), "crs-smartpost-tests-" + Guid.NewGuid().ToString("N"));
            Write(dir, "123456789/smartpost_customer_profile-US", "account_nbr~ship_country_cd~origin_postal_cd~rate_from_flg~sub_lb_flg~rate_tbl_cd~extra_svc_tbl_cd~last_update_tmstp", "123456789~US~0~H~Y~5~1~");
            Write(dir, "123456789/smartpost_hub_config_tbl", "customername~hubids", "ACME~5185,5303");
            Write(dir, "shared/smartpost_master_hub", "hub_nm~hub_postal_cd~hub_nbr~start_dt~end_dt", "Columbus~43217~5185~20200101~20201231", "Cleveland~44130~5303~20000101~20991231");
            Write(dir, "shared/smartpost_zip_zone", "postal_type_cd~origin_postal_cd~max_destination_postal_cd~min_destination_postal_cd~zone_nbr~surcharge_cd", "600~44130~90299~90001~8~0");
            var helper = NewHelper(dir);
            var util = new com.priravik.rate.express.Util(helper, "123456789", "1", com.priravik.rate.logging.Logger.getLogger("SmartpostTests"));
            var request = new com.priravik.rate.service.@internal.RateRequest();
            request.service = "SPPS";
            request.shipperAccountNumber = "123456789";
            request.shipDate = "20100615";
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
    }
}
