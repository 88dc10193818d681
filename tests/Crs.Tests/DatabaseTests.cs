using System;
using System.IO;
using com.priravik.rate;
using com.priravik.rate.service;
using Xunit;

namespace Crs.Tests
{
    /// <summary>
    /// RateBean in database mode (helper.type sql): the ground and SmartPost tables come from the
    /// PostgreSQL database that .ci/test starts and loads with sample/c:/crsDotNet/data/database.sql,
    /// and names in CRS_DB_URL, CRS_DB_USER and CRS_DB_PASSWORD. Its rows for these requests are
    /// the file sample's, so the amounts are the file mode's.
    /// </summary>
    public class DatabaseTests
    {
        private static string Env(string name)
        {
            string value = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(value))
                Assert.Fail(name + " is not set: run the tests with .ci/test, which starts PostgreSQL and sets it");
            return value;
        }

        private static RateBean NewBean()
        {
            var props = Sample.Properties(Sample.Data);
            props.put("helper.type", "sql");
            props.put("db.url", Env("CRS_DB_URL"));
            props.put("db.user", Env("CRS_DB_USER"));
            props.put("db.password", Env("CRS_DB_PASSWORD"));
            return new RateBean(props);
        }

        private static RateRequest Request(string service, string account, string shipDate, Dimension dimension)
        {
            var r = new RateRequest();
            r.setService(service);
            r.setShipperAccountNumber(account);
            r.setShipDate(shipDate);
            r.setOrigin(new Location("", "OH", "44130", "US"));
            r.setDestination(new Location("", "CA", "90210", "US"));
            var pkg = new UserPackage(new Weight(1.0, "LBS"), dimension);
            pkg.setPackageCount(1);
            r.setUserPackages(new UserPackage[] { pkg });
            return r;
        }

        /// <summary>
        /// TestClass's request: 441 to 902 is zone 8 of zip_to_zone; base_rate 2010 zone 8, 1 lb
        /// is 9.86; ground_list_fuel's 7.25% adds 0.71.
        /// </summary>
        [Fact]
        public void TestClassRequestIsRatedFromTheDatabase()
        {
            RateBean bean = NewBean();
            RateRequest request = Request("FXG", "000000000", DateTime.Now.ToString("yyyyMMdd"), new Dimension("IN", 1, 1, 1));

            Assert.Equal("8", bean.getZone(request));
            Rate rate = bean.getRate(request).getActualRate();
            Assert.Equal(9.86, rate.getPackageRates()[0].getBaseCharge(), 2);
            Assert.Equal(10.57, rate.getTotalNetCharge(), 2);
        }

        /// <summary>
        /// SPPS for 123456789 from hub 5379 (44130): zone 8; 1 lb in zone 8 of rate table 5 is
        /// 9.80; the base discount of 10% gives 8.82, and the list account's 12.5% fuel adds 1.10.
        /// </summary>
        [Fact]
        public void ParcelSelectIsRatedFromTheDatabase()
        {
            Rate rate = NewBean().getRate(Request("SPPS", "123456789", "20250615", new Dimension("IN", 10, 8, 4))).getActualRate();

            Assert.Equal("8", rate.getRateZone());
            PackageRate p = rate.getPackageRates()[0];
            Assert.Equal(9.80, p.getBaseCharge(), 2);
            Assert.Equal(8.82, p.getNetFreight(), 2);
            Assert.Equal(9.92, rate.getTotalNetCharge(), 2);
        }

        /// <summary>
        /// vw_multi_weight_distinct lists only 123456789. Its multi_weight row rates 3 x 1 lb at
        /// 2.55 a pound, 7.65, raised to the tier minimum 20.00, plus ground_list_fuel's 7.25% of
        /// 6.66, 6.67, 6.67 = 3 x 0.48; with no other rows of its own, the account rate is 3 x 10.57.
        /// </summary>
        [Fact]
        public void MultiweightIsRatedFromTheDatabaseRow()
        {
            RateBean bean = NewBean();
            RateRequest request = Request("FXG", "123456789", DateTime.Now.ToString("yyyyMMdd"), new Dimension("IN", 1, 1, 1));
            request.getUserPackages()[0].setPackageCount(3);
            request.setRateType("02");

            Assert.True(bean.getMultiWeightEnabled("123456789"));
            Assert.False(bean.getMultiWeightEnabled("000000000"));
            RateResponse response = bean.getRate(request);
            Assert.Equal(31.71, response.getRateList()[0].getTotalNetCharge(), 2);
            Assert.Equal("MULTIWEIGHT", response.getActualRateIndicator());
            Assert.Equal(21.44, response.getActualRate().getTotalNetCharge(), 2);
        }

        /// <summary> A query on a table the database lacks fails with the ground sql classes' 208.</summary>
        [Fact]
        public void MissingTableGivesError208()
        {
            RateBean bean = NewBean();
            var url = new Uri(Env("CRS_DB_URL").Substring("jdbc:".Length));
            using var c = new Npgsql.NpgsqlConnection("Host=" + url.Host + ";Port=" + url.Port + ";Database=" + url.AbsolutePath.Trim('/')
                + ";Username=" + Env("CRS_DB_USER") + ";Password=" + Env("CRS_DB_PASSWORD"));
            c.Open();
            new Npgsql.NpgsqlCommand("ALTER TABLE zip_to_zone RENAME TO zip_to_zone_gone", c).ExecuteNonQuery();
            try
            {
                var e = Assert.Throws<RatingException>(() => bean.getZone(Request("FXG", "000000000", "20250615", new Dimension("IN", 1, 1, 1))));
                Assert.Equal(208, e.getErrorCode());
                Assert.Contains("zip_to_zone", e.getMessage());
            }
            finally
            {
                new Npgsql.NpgsqlCommand("ALTER TABLE zip_to_zone_gone RENAME TO zip_to_zone", c).ExecuteNonQuery();
            }
        }
    }
}
