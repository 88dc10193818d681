/*
 * Imports meter files into a fresh copy of the sample data and checks that RateBean rates with the
 * new tables once they are put in force. MeterFile writes a header padded to 40 characters, a '|',
 * then the tables built by Table; Rows supplies a sample table's lines without its default line.
 * Most rating tests rate once before the import to fix the old value. They then either run
 * importMeter followed by implementRates with the tables the header found, or pass the file to
 * loadData, and rate again. The remaining tests check header parsing, the refusal of an unknown
 * component, and the express command-line importer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using com.priravik.rate;
using com.priravik.rate.service;
using Xunit;

namespace Crs.Tests
{
    /// <summary>
    /// Meter files imported into a copy of the sample data and put in force through RateBean. A
    /// meter file is a header, then "|name|row;row;...;|" per table.
    /// </summary>
    public class ImportTests
    {
        private static RateBean Bean(string data)
        {
            // The bean is built on the copied data directory passed in, so its rates come from
            // that copy.
            return new RateBean(Sample.Properties(data));
        }

        private static string Table(string name, string[] rows)
        {
            // For example, Table("FUEL", {"a", "b"}) gives "FUEL|a;b;|": every row, the last one
            // included, ends in ';'.
            return name + "|" + string.Join("", rows.Select(r => r + ";")) + "|";
        }

        private static string[] Rows(string file)
        {
            // Drops the lines starting with default, which is the first line of the hand-written
            // tables elsewhere in these tests.
            return File.ReadAllLines(file).Where(l => !l.StartsWith("default")).ToArray();
        }

        private static string MeterFile(string dir, string header, string tables)
        {
            string file = Path.Combine(dir, "meter.dll");
            // PadRight only pads, so a header longer than 40 characters is written whole.
            File.WriteAllText(file, header.PadRight(40) + "|" + tables);
            return file;
        }

        [Fact]
        public void ImplementRatesPutsAnImportedExpressMeterInForceForTheNextRate()
        {
            string data = Sample.Copy(Sample.Data, "*");
            string meter = Path.Combine(data, "express", "750055");
            // the meter's domestic tables from the sample; rgx280 holds only its header, rsmatrix
            // names only the scale 08753 the sample has (services 01 and 02), and the 5 lb break
            // of rate scale 0108753 goes from 33.00 to 44.00
            string tables = string.Concat(new[] { "fuel", "mileage", "station", "zoneseg", "cust", "surcg", "0208753" }
                .Select(t => Table(t.ToUpper(), Rows(Path.Combine(meter, t + ".tbl")))))
                + Table("RSMATRIX", Rows(Path.Combine(meter, "rsmatrix.tbl")).Where(r => !r.StartsWith("05~")).Select(r => Regex.Replace(r, "0875[1-8]", "08753")).ToArray())
                + Table("0108753", Rows(Path.Combine(meter, "0108753.tbl")).Select(r => r.Replace("5~3300~", "5~4400~")).ToArray())
                + Table("RGX280", new[] { "123456789~20240101~20291231" });
            // seven-digit meter 0750055, component 010, date, 9 pieces, software version, reset
            string file = MeterFile(data, "075005501020250101009CAFE0001Y", tables);
            RateBean bean = Bean(data);
            var request = new RateRequest();
            request.setService("11");
            request.setShipperAccountNumber("123456789");
            request.setMeterNumber("0750055");
            request.setShipDate("20250115");
            request.setOrigin(new Location("", "OH", "44130", "US"));
            request.setDestination(new Location("", "NY", "12545", "US"));
            var pkg = new UserPackage(new Weight(5.0, "LBS"), new Dimension("IN", 10, 10, 10));
            pkg.setPackageCount(1);
            request.setUserPackages(new UserPackage[] { pkg });
            // Before the import, the 5 lb base is the sample's 33.00.
            Assert.Equal(33.0, bean.getRate(request).getActualRate().getPackageRates()[0].getBaseCharge());

            // importMeter returns the parsed header, and its getFilesFound gives implementRates
            // the tables to install.
            DllHeader header = new ImportMeter('D', Path.Combine(data, "express")).importMeter("0750055", "123456789", "20250115", 'D', file);
            // implemented as current domestic tables (1)
            Assert.Equal(1, bean.implementRates("0750055", "123456789", "20250115", 'D', header.getFilesFound()));

            Assert.Equal(44.0, bean.getRate(request).getActualRate().getPackageRates()[0].getBaseCharge());
            // The staged 0108753.new does not remain in the meter directory after implementation.
            Assert.False(File.Exists(Path.Combine(meter, "0108753.new")));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AMetersDownloadedGroundFileIsInForceForTheNextRate(bool importThenImplement)
        {
            string data = Sample.Copy(Sample.Data, "*");
            string ground = Path.Combine(data, "ground");
            // base_rate-US-US-2010 with zone 8, 1 lb at 12.34 instead of 9.86
            string[] rows = File.ReadAllLines(Path.Combine(ground, "shared", "base_rate-US-US-2010.txt"));
            // The header is built from the same pieces as in the nine-digit header test below,
            // with component 071.
            string file = MeterFile(data, "000000000071" + "20250101" + "001" + "GRND0001" + "Y",
                Table("base_rate-US-US-2010", rows.Select(r => r.Replace("~8~1~9.86~", "~8~1~12.34~")).ToArray()));
            RateBean bean = Bean(data);
            var request = new RateRequest();
            request.setService("FXG");
            request.setOrigin(new Location("44130", "US"));
            request.setDestination(new Location("90210", "US"));
            request.setShipperAccountNumber("000000000");
            request.setShipDate(DateTime.Now.ToString("yyyyMMdd"));
            var pkg = new UserPackage(new Weight(1.0, "LBS"), new Dimension("IN", 1, 1, 1));
            pkg.setPackageCount(1);
            request.setUserPackages(new UserPackage[] { pkg });
            Assert.Equal(9.86, bean.getRate(request).getActualRate().getPackageRates()[0].getBaseCharge(), 2);

            // Both routes must give the same result: importing and then implementing, or passing
            // the file and the account to loadData.
            if (importThenImplement)
            {
                DllHeader header = new ImportMeter('G', ground).importMeter("000000000", "000000000", "20250101", 'G', file);
                bean.implementRates("000000000", "000000000", "20250101", 'G', header.getFilesFound());
            }
            else
                bean.loadData(new[] { file }, "000000000");

            Assert.Equal(12.34, bean.getRate(request).getActualRate().getPackageRates()[0].getBaseCharge(), 2);
        }

        [Fact]
        public void NineDigitHeaderReadsEachFieldAfterTheOneBefore()
        {
            string data = Sample.Copy(Sample.Data, "*");
            string file = MeterFile(data, "322235003" + "071" + "20250101" + "300" + "GRND0001" + "Y", Table("ground_tax", new[] { "x" }));

            var importer = new ImportMeter('G', Path.Combine(data, "ground"));
            DllHeader header = importer.importMeter("322235003", "322235003", "20250101", 'G', file);

            Assert.Equal("322235003", header.getMeterNumber());
            Assert.Equal("071", header.getFileType());
            Assert.Equal("20250101", header.getDllDate());
            Assert.Equal("300", header.getTotalPieces());
            Assert.Equal("GRND0001", header.getSoftwareVersion());
            Assert.Equal("Y", header.getResetAll());
            // The imported table is written to shared/ as ground_tax.txt.new rather than over a
            // live .txt.
            Assert.True(File.Exists(Path.Combine(data, "ground", "shared", "ground_tax.txt.new")));

            // the same importer, a second file: only its own table is found
            file = MeterFile(data, "322235003" + "071" + "20250101" + "300" + "GRND0001" + "Y", Table("zip_to_zone", new[] { "x" }));
            // The found list belongs to each call: the second import does not carry ground_tax
            // over from the first.
            Assert.Equal(new[] { "zip_to_zone" }, importer.importMeter("322235003", "322235003", "20250101", 'G', file).getFilesFound());
        }

        [Fact]
        public void UnknownComponentIsRefusedWithoutWritingATable()
        {
            string data = Sample.Copy(Sample.Data, "*");
            string shared = Path.Combine(data, "ground", "shared");
            string[] before = Directory.GetFiles(shared);
            string live = File.ReadAllText(Path.Combine(shared, "base_rate-US-US-2010.txt"));
            // The file names component 099, and its table is a lower-case base_rate name.
            string file = MeterFile(data, "000000000099" + "20250101" + "001" + "GRND0001" + "Y", Table("base_rate-us-us-2010", new[] { "x" }));

            var e = Assert.Throws<RatingException>(() => new ImportMeter('G', Path.Combine(data, "ground")).importMeter("000000000", "000000000", "20250101", 'G', file));

            Assert.Contains("Data component '099' not recognized.", e.getMessage());
            // Assert.Equal compares the two listings element by element, so any new file left in
            // shared/ would fail it.
            Assert.Equal(before, Directory.GetFiles(shared));
            Assert.Equal(live, File.ReadAllText(Path.Combine(shared, "base_rate-US-US-2010.txt")));
        }

        [Fact]
        public void ExpressImportMeterWritesAListComponentsTablesAsFuture()
        {
            // a 131 component goes to <meter>_list as .fut, headed by the header's version; @@ rows are dropped
            string dir = Path.Combine(Path.GetTempPath(), "crs-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "rates.131");
            File.WriteAllText(file, "RATES CAFE0002 X|FUEL|US~D~1250;@@note;CA~D~1400;|\n");

            // The arguments are the meter file, the output directory and the meter number.
            com.priravik.rate.express.ImportMeter.main(new[] { file, dir, "750055" });

            // The default line carries CAFE0002 from the header, and the fuel rows keep their
            // order with the @@note row removed.
            Assert.Equal(new[] { "default~CAFE0002~", "US~D~1250", "CA~D~1400" }, File.ReadAllLines(Path.Combine(dir, "750055_list", "fuel.fut")));
        }
    }
}
