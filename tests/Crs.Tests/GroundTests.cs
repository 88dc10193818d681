/*
 * Rates ground shipments end to end and checks totals, surcharges and billed weights against
 * figures worked by hand from the sample tables. There are two entry points. SampleBean builds a
 * RateBean from the sample properties after changing the current directory to sample/. NewEngine
 * and the per-test engines build a RateEngine directly over a copied ground directory. Tests that
 * need a different table copy the sample ground data, append or rewrite rows, and give the engine
 * its own Cache name, so the edit stays out of the shared copy. The last tests drive the table
 * loaders directly: binary save and reload, binary copies that cannot be written, and a binary
 * file with extra fields per record.
 */
using System;
using System.IO;
using com.priravik.rate;
using Xunit;
using Cache = com.priravik.rate.cache.Cache;
using RateBean = com.priravik.rate.service.RateBean;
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
        /// <summary>
        /// This one copy of the sample .txt tables is shared by every test that uses NewEngine;
        /// tests that edit a table make their own copy.
        /// </summary>
        private static readonly string groundDir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt");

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
            // A 1x1x1 inch box is 1 cu in, far below the 194 divisor used in the dim test, so the
            // billed weight follows the given pounds.
            var pkg = new UserPackage(new Weight(pounds, "LBS"), new Dimension("IN", 1, 1, 1));
            pkg.setPackageCount(1);
            r.setUserPackages(new UserPackage[] { pkg });
            return r;
        }

        private static string Today()
        {
            // Gives today's date in the yyyyMMdd ship-date format, for requests that only need a
            // date inside the current tables.
            return DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>RateBean from the sample properties, run from sample/ as the start runs.</summary>
        private static RateBean SampleBean()
        {
            // The properties path is relative to sample/, so the current directory has to be set
            // first. The current directory is process-wide state shared by all tests.
            Directory.SetCurrentDirectory(Sample.Dir);
            return new RateBean("c:/crsDotNet/properties/rating.properties.net");
        }

        /// <summary>A request from account (000000000 is rated as a counter rate on 322235003), shipped 2025-01-15.</summary>
        private static RateRequest Ship(string service, string account, string fromZip, string fromCC, string toZip, string toCC, params UserPackage[] pkgs)
        {
            var r = new RateRequest();
            r.setService(service);
            r.setOrigin(new Location(fromZip, fromCC));
            r.setDestination(new Location(toZip, toCC));
            r.setShipperAccountNumber(account);
            r.setShipDate("20250115");
            r.setUserPackages(pkgs);
            return r;
        }

        private static UserPackage Pkg(double pounds, int l, int w, int h, params string[] specialServices)
        {
            var pkg = new UserPackage(new Weight(pounds, "LBS"), new Dimension("IN", l, w, h));
            pkg.setPackageCount(1);
            // Special services are set only when some are given; otherwise they are left unset.
            if (specialServices.Length > 0)
                pkg.setSpecialServices(specialServices);
            return pkg;
        }

        private static double Amount(Surcharge[] surcharges, string code)
        {
            // Array.Find returns null when no surcharge has the code, so a missing surcharge fails
            // the test with a NullReferenceException rather than an assertion message.
            return Array.Find(surcharges, s => s.getCode() == code).getAmount();
        }

        [Fact]
        public void HomeDeliveryCarriesItsResidentialChargeAndHomeDeliveryFuel()
        {
            // FXH zone 8 rates zone 908: 9.40; opco H adds SFHDUSRS = H table RESIDENT 2.05 (no fuel
            // on it); H list fuel 8.00% of 9.40 = 0.75
            Rate rate = SampleBean().getRate(Ship("FXH", "000000000", "44130", "US", "90210", "US", Pkg(1, 1, 1, 1))).getActualRate();

            Assert.Equal(2.05, Amount(rate.getPackageRates()[0].getSurcharges(), "SFHDUSRS"), 2);
            Assert.Equal(8.0, rate.getFuelPercent(), 2);
            // 12.20 = 9.40 freight + 2.05 residential + 0.75 fuel. Had fuel been taken on 11.45,
            // it would be 0.92, so the total shows there is no fuel on the residential charge.
            Assert.Equal(12.20, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void GroundReturnIsRaisedToTheFivePoundZoneEightRate()
        {
            // FXGR zone 2 rates zone 202: 6.10, below the return minimum 208/5 lb = 12.85; fuel
            // 7.25% of 12.85 = 0.93
            Rate rate = SampleBean().getRate(Ship("FXGR", "000000000", "44130", "US", "44333", "US", Pkg(1, 1, 1, 1))).getActualRate();

            Assert.True(rate.getMinimumChargeApplied());
            Assert.Equal(12.85, rate.getTotalNetFreight(), 2);
            // 12.85 raised freight + 0.93 fuel = 13.78.
            Assert.Equal(13.78, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void InternationalGroundEachWayAddsClearanceFeeAndTax()
        {
            // a second bean the same day keeps the list table code (2010) that CA origins rate on
            SampleBean();
            RateBean bean = SampleBean();
            // The CA-bound request declares 420 USD, which lies in the 250.01-2500 band; the
            // US-bound request declares 200 CAD.
            RateRequest toCanada = Ship("FXI", "000000000", "44130", "US", "M5V3L9", "CA", Pkg(1, 1, 1, 1));
            toCanada.setDeclaredValueCurrencyCode("USD");
            toCanada.setIntlCustomsValue(420);
            RateRequest toUs = Ship("FXI", "000000000", "M5V3L9", "CA", "44130", "US", Pkg(1, 1, 1, 1));
            toUs.setDeclaredValueCurrencyCode("CAD");
            toUs.setIntlCustomsValue(200);

            Assert.Equal("51", bean.getZone(toCanada));
            Rate rate = bean.getRate(toCanada).getActualRate();
            // zone 51: 15.20; fuel 7.25% = 1.10; fee band 250.01-2500 USD = 2.40; HST 13% of 15.20 = 1.98
            Assert.Equal(2.40, Amount(rate.getShipmentSurcharges(), "SCEF"), 2);
            Assert.Equal(1.98, Amount(rate.getShipmentSurcharges(), "SCAHST"), 2);
            // 15.20 + 1.10 + 2.40 + 1.98 = 20.68.
            Assert.Equal(20.68, rate.getTotalNetCharge(), 2);
            rate = bean.getRate(toUs).getActualRate();
            // zone 51: 16.40; fuel 1.19; fee 4.00 + ceil(200.01/100) x 1.50 = 8.50, waived to 50% = 4.25;
            // GST 5% of net plus surcharges 21.84 = 1.09
            Assert.Equal(4.25, Amount(rate.getShipmentSurcharges(), "SCEF"), 2);
            Assert.Equal(1.09, Amount(rate.getShipmentSurcharges(), "SCAGST"), 2);
            // 16.40 + 1.19 + 4.25 = 21.84, then 21.84 + 1.09 GST = 22.93.
            Assert.Equal(22.93, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void DiscountedAccountIsRaisedToItsMinimumByShrinkingDiscounts()
        {
            // 9.86 less base 10% 0.99, matrix 5% 0.49 and earned 3% 0.30 is 8.08, under the minimum
            // 9.25: the 1.17 shortfall takes earned, matrix and 0.38 of base; fuel WAIVER 25% of list
            // 7.25% = 5.43% of 9.25 = 0.50
            Rate rate = SampleBean().getRate(Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(1, 1, 1, 1))).getActualRate();
            PackageRate pkg = rate.getPackageRates()[0];

            Assert.Equal("PAYOR ACCOUNT", rate.getRateType());
            Assert.Equal(9.25, pkg.getNetFreight(), 2);
            // 0.61 is what remains of the 0.99 base discount after 0.38 of it is given back.
            Assert.Equal(0.61, pkg.getTotalFreightDiscount(), 2);
            Assert.Equal(5.43, rate.getFuelPercent(), 2);
            // 9.25 raised freight + 0.50 fuel = 9.75.
            Assert.Equal(9.75, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void MultiweightIsTheActualRateWhenCheaper()
        {
            RateBean bean = SampleBean();
            RateRequest request = Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(1, 1, 1, 1));
            // Three pieces on one line with rate type 02 is the setup under which these tests get
            // a multiweight rate.
            request.getUserPackages()[0].setPackageCount(3);
            request.setRateType("02");

            RateResponse response = bean.getRate(request);

            Assert.True(bean.getMultiWeightEnabled("123456789"));
            Assert.False(bean.getMultiWeightEnabled("322235003"));
            // account rate: 3 x 9.75 = 29.25; multiweight: 3 lb x 2.55 = 7.65, raised to the tier's
            // minimum 20.00, plus fuel 5.43% of 6.66, 6.67, 6.67 = 3 x 0.36
            Assert.Equal(29.25, response.getRateList()[0].getTotalNetCharge(), 2);
            Assert.Equal("MULTIWEIGHT", response.getActualRateIndicator());
            // The multiweight total is 20.00 + 3 x 0.36 = 21.08, which is below the account's
            // 29.25, so multiweight becomes the actual rate.
            Assert.Equal(21.08, response.getActualRate().getTotalNetCharge(), 2);
        }

        [Fact]
        public void DeliveryAreaTierTakesItsGroundExtraServiceAmount()
        {
            // 10001 is ground DAS tier 1: GRDCOM1 2.20; zone 5: 7.02; fuel 7.25% = 0.16 + 0.51
            Rate rate = SampleBean().getRate(Ship("FXG", "000000000", "44130", "US", "10001", "US", Pkg(1, 1, 1, 1))).getActualRate();

            Assert.Equal(2.20, Amount(rate.getPackageRates()[0].getSurcharges(), "SUSDAS"), 2);
            // 9.89 = 7.02 + 2.20 + 0.51 + 0.16, so fuel is taken on the DAS amount as well as on
            // the freight.
            Assert.Equal(9.89, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void DimAndOversizeBilledWeightsAreRated()
        {
            RateBean bean = SampleBean();
            // 20x20x20 = 8000 cu in / 194 gives 42 lb: 32.45 + fuel 7.25% 2.35
            Rate dim = bean.getRate(Ship("FXG", "000000000", "44130", "US", "90210", "US", Pkg(3, 20, 20, 20))).getActualRate();
            // account flag O: length plus girth 88 > 84 is OS1, billed at the account's OV1 25 lb:
            // 22.30 less base 10% 2.23 and earned 3% 0.67 = 19.40 + fuel 5.43% 1.05
            Rate oversize = bean.getRate(Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(10, 40, 12, 12))).getActualRate();

            // 8000 / 194 is 41.24, and it is billed as 42: the dim weight rounds up and replaces
            // the actual 3 lb.
            Assert.Equal(42, dim.getTotalBillingWeight().getAmount());
            Assert.Equal(34.80, dim.getTotalNetCharge(), 2);
            // The length plus girth is 40 + 2 x (12 + 12) = 88.
            Assert.Equal("OS1", oversize.getPackageRates()[0].getWeightMethod());
            Assert.Equal(25, oversize.getTotalBillingWeight().getAmount());
            // 19.40 + 1.05 = 20.45.
            Assert.Equal(20.45, oversize.getTotalNetCharge(), 2);
        }

        [Fact]
        public void DeclaredValueIsChargedPerStartedHundredUpToTheServiceMaximum()
        {
            RateBean bean = SampleBean();
            UserPackage pkg = Pkg(1, 1, 1, 1, "USDECVAL");
            pkg.setDeclaredValue(350);

            // 4 started hundreds x DECVAL 0.75 = 3.00 (over DECVALMIN 2.25); 9.86 + fuel 0.71
            Rate rate = bean.getRate(Ship("FXG", "000000000", "44130", "US", "90210", "US", pkg)).getActualRate();
            Assert.Equal(3.00, Amount(rate.getPackageRates()[0].getSurcharges(), "USDECVAL"), 2);
            // 13.57 = 9.86 + 3.00 + 0.71, and 0.71 is 7.25% of 9.86, so fuel is taken on the
            // freight alone and not on the declared value charge.
            Assert.Equal(13.57, rate.getTotalNetCharge(), 2);
            // The same package object is reused with 60000, and the rate is refused with error 918
            // instead of being charged.
            pkg.setDeclaredValue(60000);
            var e = Assert.Throws<RatingException>(() => bean.getRate(Ship("FXG", "000000000", "44130", "US", "90210", "US", pkg)));
            Assert.Equal(918, e.getErrorCode());
        }

        [Fact]
        public void WeeklyEcodRowsLeaveTheEcodRatesAlone()
        {
            // The G table gets weekly ECOD rows; USECOD_24 and USECOD_48 stay ECOD_24 4.50 and ECOD_48 3.50.
            string dir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt");
            // The new rows are appended to the copied G table, so the existing ECOD_24 and ECOD_48
            // rows stay in place. The engine gets its own Cache over this copy so that the edited
            // table is the one read.
            File.AppendAllLines(Path.Combine(dir, "shared", "ground_extra_service-US-US-G-2010.txt"), new[] { "2010~G~US~US~WK_ECOD_24~9.00", "2010~G~US~US~WK_ECOD_48~8.00" });
            var engine = new RateEngine(new DataAccessHelper(dir, new Cache("ground-wk-ecod")), new java.util.Properties());

            Surcharge[] surcharges = engine.getRate(Ship("FXG", "000000000", "44130", "US", "90210", "US", Pkg(1, 1, 1, 1, "USECOD_24", "USECOD_48"))).getActualRate().getPackageRates()[0].getSurcharges();
            Assert.Equal(4.50, Amount(surcharges, "USECOD_24"), 2);
            Assert.Equal(3.50, Amount(surcharges, "USECOD_48"), 2);
        }

        [Fact]
        public void SavedTableIsReadBackFromItsBinaryCopy()
        {
            // save writes the binary copy fileload reads ("name.txt.bin"); zip_to_zone has 441 430-459 zone 2 first.
            string dir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "zip_to_zone.txt");
            var dao = new com.priravik.rate.ground.dao.file.ZipToZoneDataAccess(new DataAccessHelper(dir, new Cache("ground-zip-save")));
            // This reads the copied text table. The target name zip_to_zone_copy has no text file,
            // so the reload below can only come from what save wrote.
            var rows = dao.fileload(Path.Combine(dir, "shared", "zip_to_zone"), false);
            string copy = Path.Combine(dir, "shared", "zip_to_zone_copy");
            dao.save(rows, copy);

            var back = dao.fileload(copy);
            Assert.Equal(rows.size(), back.size());
            // Row order survives the round trip: the first row, 441 430-459, still comes back as
            // zone 2.
            Assert.Equal(2, back.get(0).getZone());
        }

        [Fact]
        public void TablesAreRatedWhenTheirBinaryCopiesCannotBeWritten()
        {
            // Each "name.txt.bin" is a directory older than its text: the text is read and the copy cannot be written.
            string dir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt");
            foreach (string text in Directory.GetFiles(dir, "*.txt", SearchOption.AllDirectories))
                Directory.SetLastWriteTime(Directory.CreateDirectory(text + ".bin").FullName, new DateTime(2000, 1, 1));
            var engine = new RateEngine(new DataAccessHelper(dir, new Cache("ground-no-bin")), new java.util.Properties());

            // as DimAndOversizeBilledWeightsAreRated: OS1 at 25 lb 22.30 less base 10% and earned 3% = 19.40 + fuel 5.43% 1.05
            Rate rate = engine.getRate(Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(10, 40, 12, 12))).getActualRate();
            // The total is the same 20.45 as in the oversize case, so rating does not depend on
            // writing the binary copies.
            Assert.Equal(20.45, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void BinaryTableWithExtraTrailingFieldsKeepsItsRecordsAligned()
        {
            // A newer writer's minimum_charge binary with two extra fields per record, a string and an int.
            string name = Path.Combine(Path.GetTempPath(), "crs-tests-" + Guid.NewGuid().ToString("N"), "minimum_charge-US-1");
            Directory.CreateDirectory(Path.GetDirectoryName(name));
            var dos = new java.io.DataOutputStream(new java.io.FileOutputStream(name + ".txt.bin"));
            dos.writeUTF("02,04,04,01,04,01,01,03,04,01");
            // This long is the record count. Each record that follows is a long, two strings, an
            // int, a string, two ints, the double minimum rate, and then the two extra fields.
            dos.writeLong(2);
            foreach (double minRate in new[] { 5.25, 7.75 })
            {
                dos.writeLong(0);
                dos.writeUTF("123456789");
                dos.writeUTF("LBS");
                dos.writeInt(8);
                dos.writeUTF("US");
                dos.writeInt(1);
                dos.writeInt(1);
                dos.writeDouble(minRate);
                dos.writeUTF("x");
                dos.writeInt(42);
            }
            dos.close();

            var rows = new com.priravik.rate.ground.dao.file.MinimumChargeDataAccess(new DataAccessHelper(Path.GetDirectoryName(name), new Cache("ground-extra-fields"))).loadBinary(name);
            Assert.Equal(2, rows.size());
            Assert.Equal("123456789", rows.get(1).getAccountNumber());
            // Getting the second record's account and 7.75 shows that the first record's extra "x"
            // and 42 were skipped, not read as the start of record two.
            Assert.Equal(7.75, rows.get(1).getMinRate());
        }

        [Fact]
        public void EachRequestGetsTheClearanceFeeOfItsOwnCustomsBand()
        {
            RateBean bean = SampleBean();
            RateRequest first = Ship("FXI", "000000000", "44130", "US", "M5V3L9", "CA", Pkg(1, 1, 1, 1));
            first.setDeclaredValueCurrencyCode("USD");
            first.setIntlCustomsValue(420);
            RateRequest second = Ship("FXI", "000000000", "44130", "US", "M5V3L9", "CA", Pkg(1, 1, 1, 1));
            second.setDeclaredValueCurrencyCode("USD");
            second.setIntlCustomsValue(200);

            Assert.Equal(2.40, Amount(bean.getRate(first).getActualRate().getShipmentSurcharges(), "SCEF"), 2);
            // Both requests go through the same bean. The second must not reuse the first one's
            // band: its 200 USD falls in a lower band with fee 1.80.
            Assert.Equal(1.80, Amount(bean.getRate(second).getActualRate().getShipmentSurcharges(), "SCEF"), 2);
        }

        [Fact]
        public void PackageWithoutSpecialServicesOverTheHandlingLengthGetsAdditionalHandling()
        {
            // 61 in is over the FXG addl_hndlg_size 60: AHS_DIM 7.50
            Rate rate = NewEngine().getRate(Ship("FXG", "000000000", "44130", "US", "90210", "US", Pkg(1, 61, 1, 1))).getActualRate();

            Assert.Equal(7.50, Amount(rate.getPackageRates()[0].getSurcharges(), "USAHSDIM"), 2);
        }

        [Fact]
        public void MultiweightBumpedPastEveryTierLeavesTheAccountRate()
        {
            // avg_pkg_weight 50 bumps 3 x 1 lb to 150 lb, over the only tier's 99
            string dir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt");
            string mwt = Path.Combine(dir, "123456789", "multi_weight-1-US.txt");
            // Changes the account's tier row from ~1~1~20.00 to ~1~50~20.00, keeping the tier's
            // 20.00 minimum.
            File.WriteAllText(mwt, File.ReadAllText(mwt).Replace("~1~1~20.00", "~1~50~20.00"));
            var engine = new RateEngine(new DataAccessHelper(dir, new Cache("ground-mwt-over")), new java.util.Properties());
            RateRequest request = Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(1, 1, 1, 1));
            request.getUserPackages()[0].setPackageCount(3);
            request.setRateType("02");

            // No tier can take 150 lb, so the account rate stays the actual rate.
            Assert.Equal("PAYOR ACCOUNT", engine.getRate(request).getActualRateIndicator());
        }

        [Fact]
        public void EachPackageGetsOnePickupChargeInEachRate()
        {
            // Drop-off type 2 adds the future-day automated pickup, priced 4.00 here, once to each package.
            string dir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt");
            File.AppendAllLines(Path.Combine(dir, "shared", "ground_extra_service-US-US-G-2010.txt"), new[] { "2010~G~US~US~OCL_PU_FUT_DAY_AUTO_AMT~4.00" });
            var engine = new RateEngine(new DataAccessHelper(dir, new Cache("ground-pickup")), new java.util.Properties());
            // a line of 3 packages, in the multiweight rate
            RateRequest request = Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(1, 1, 1, 1));
            request.getUserPackages()[0].setPackageCount(3);
            request.setRateType("02");
            request.setDropOffType("2");

            // Array.Find gives null if no MULTIWEIGHT rate is produced, and the loop below then
            // fails.
            Rate mwt = Array.Find(engine.getRate(request).getRateList(), r => r.getRateType() == "MULTIWEIGHT");
            foreach (PackageRate pkg in mwt.getPackageRates())
                Assert.Single(pkg.getSurcharges(), s => s.getCode() == "SOCPU");

            // a one-package summary, in the account and the list rate
            request = Ship("FXG", "123456789", "44130", "US", "90210", "US");
            // This time the shipment is rated from a shipment summary instead of user packages,
            // with rate type 01.
            request.setShipmentSummary(Pkg(1, 1, 1, 1));
            request.setRateType("01");
            request.setDropOffType("2");

            foreach (Rate rate in engine.getRate(request).getRateList())
                Assert.Single(rate.getPackageRates()[0].getSurcharges(), s => s.getCode() == "SOCPU");
        }

        [Fact]
        public void KilogramOversizeExceptionIsBilledInPounds()
        {
            // OV1 25 kg is 55 lb (25 x 2.2046 truncated): 10 lb 40x12x12 is OS1 billed at 55 lb, not 25
            string dir = Sample.Copy(Path.Combine(Sample.Data, "ground"), "*.txt");
            File.WriteAllLines(Path.Combine(dir, "123456789", "oversize_exceptions.txt"), new[] { "account_number~oversize_type~oversize_lbs~oversize_kg", "123456789~OV1~0~25" });
            // Adds a zone 8, 55 lb base rate row so that the pound-converted billed weight has a
            // rate to look up.
            File.AppendAllLines(Path.Combine(dir, "shared", "base_rate-US-US-2010.txt"), new[] { "2010~US~US~8~55~40.00~20100101~20991231" });
            var engine = new RateEngine(new DataAccessHelper(dir, new Cache("ground-os-kg")), new java.util.Properties());

            Rate rate = engine.getRate(Ship("FXG", "123456789", "44130", "US", "90210", "US", Pkg(10, 40, 12, 12))).getActualRate();
            Assert.Equal("OS1", rate.getPackageRates()[0].getWeightMethod());
            // 25 x 2.2046 = 55.115, truncated to 55.
            Assert.Equal(55, rate.getTotalBillingWeight().getAmount());
        }

        [Fact]
        public void FallsBackToStaticFuelPercentWhenNoListFuelRowCoversShipDate()
        {
            // The 2000-01-01 ship date is before the 2010 list fuel, so no list row covers it.
            Rate rate = NewEngine().getRate(Request("90210", 1, "20000101")).getActualRate();

            Assert.Equal(6.5, rate.getFuelPercent(), 2);
            // 9.86 + 6.5% fuel (0.64) = 10.50.
            Assert.Equal(10.50, rate.getTotalNetCharge(), 2);
        }

        [Fact]
        public void MissingZoneAndMissingBaseRateAreRatingErrors()
        {
            RateEngine engine = NewEngine();

            var noZone = Assert.Throws<RatingException>(() => engine.getRate(Request("60601", 1, Today())));
            // 60601 has no zone from 441 in the sample table.
            Assert.Equal(905, noZone.getErrorCode());
            var noBaseRate = Assert.Throws<RatingException>(() => engine.getRate(Request("90210", 10, Today())));
            // Zone 8 to 90210 has a 1 lb base rate but no 10 lb one.
            Assert.Equal(924, noBaseRate.getErrorCode());
        }
    }
}
