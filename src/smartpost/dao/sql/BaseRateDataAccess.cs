/*
 * Reads base rates from the smartpost_base_rate SQL table into BaseRateCollection objects through
 * a DataAccessHelper and SqlQuery. load returns every row, and the filtered load restricts rows by
 * rate table and country pair. findBaseRate runs that filtered query and lets the collection pick
 * the matching rate. Each row goes through read, which maps columns by position. The import,
 * export and save members only throw a RuntimeException, so this class is read-only.
 */
using java.io;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.Entities;
using com.priravik.rate.smartpost.dao;
namespace com.priravik.rate.smartpost.dao.sql
{
    [JavaInterfaces("1;com/priravik/rate/smartpost/dao/BaseRateDataAccessInterface;")]
    public class BaseRateDataAccess : BaseRateDataAccessInterface
    {
        private DataAccessHelper dah;
        /// <summary>
        /// The helper is kept as given and used by each query.
        /// </summary>
        public BaseRateDataAccess(DataAccessHelper dah)
        {
            this.dah = null;
            this.dah = dah;
        }

        /// <summary>
        /// This column order is what read relies on, since it fetches columns by position 1 to 10.
        /// Adding, removing or reordering columns needs the same change in read.
        /// </summary>
        private const string SELECT = "select rate_tbl_cd, origin_country_cd, destination_country_cd, zone_nbr, unit_of_measure_cd, wgt, base_rate_amt, start_dt, end_dt, last_update_tmstp from smartpost_base_rate";

        /// <summary>
        /// Builds a collection from all rows, with no filter on dates or rates.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRateCollection load()
        {
            BaseRateCollection col = new BaseRateCollection();
            col.setBaseRateList(SqlQuery.select(dah, SELECT, new object[0], new SqlQuery.RowReader(read)));
            return col;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRateCollection loadByRateTableAndOriginCountryAndDestinationCountry(int rateTable, string originCountry, string destinationCountry)
        {
            BaseRateCollection col = new BaseRateCollection();
            // The three values fill the ? placeholders in the order rate table, origin,
            // destination, so the array order must follow the where clause.
            col.setBaseRateList(SqlQuery.select(dah, SELECT + " where rate_tbl_cd = ? and origin_country_cd = ? and destination_country_cd = ?", new object[]{rateTable, originCountry, destinationCountry}, new SqlQuery.RowReader(read)));
            return col;
        }

        /// <summary>
        /// Reads the rows of the rate table and country pair and returns the one for the zone,
        /// unit, weight and ship date (start and end date inclusive), or null.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRate findBaseRate(int rateTable, string originCountry, string destCountry, int zoneNum, char uomCode, long weight, string shipDate)
        {
            // Each call runs the filtered query again; no rows are kept between calls.
            return loadByRateTableAndOriginCountryAndDestinationCountry(rateTable, originCountry, destCountry).findBaseRate(rateTable, originCountry, destCountry, zoneNum, uomCode, weight, shipDate);
        }

        /// <summary>
        /// Maps one row to a BaseRate. unit_of_measure_cd keeps only its first character, wgt is
        /// read as text and parsed to a long, and base_rate_amt is read as an int. The start, end
        /// and update values stay as strings.
        /// </summary>
        private static object read(java.sql.ResultSet rs)
        {
            BaseRate br = new BaseRate();
            br.setRateTable(rs.getInt(1));
            br.setOriginCountry(rs.getString(2));
            br.setDestinationCountry(rs.getString(3));
            br.setZoneNum(rs.getInt(4));
            br.setUnitOfMeasure(com.priravik.rate.util.Text.getFirstChar(rs.getString(5)));
            br.setWeight(com.priravik.rate.util.Text.parseLong(rs.getString(6)));
            br.setBaseRate(rs.getInt(7));
            br.setStartDate(rs.getString(8));
            br.setEndDate(rs.getString(9));
            br.setLastUpdate(rs.getString(10));
            return br;
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRateCollection importText()
        {
            // Each import, save and export member throws here, so code using this class must not
            // call them.
            throw new RuntimeException("importText operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual BaseRateCollection importTextByRateTableAndOriginCountryAndDestinationCountry(int rateTable, string originCountry, string destinationCountry)
        {
            throw new RuntimeException("importText operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void save(BaseRateCollection col)
        {
            throw new RuntimeException("save operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportText(BaseRateCollection col)
        {
            throw new RuntimeException("exportText operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void saveByRateTableAndOriginCountryAndDestinationCountry(BaseRateCollection col, int rateTable, string originCountry, string destinationCountry)
        {
            throw new RuntimeException("save operations not supported in sql data access layer");
        }
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportTextByRateTableAndOriginCountryAndDestinationCountry(BaseRateCollection col, int rateTable, string originCountry, string destinationCountry)
        {
            throw new RuntimeException("exportText operations not supported in sql data access layer");
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
