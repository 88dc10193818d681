/*
 * Reads SmartPost zip-to-zone rows from the smartpost_zip_zone table through SqlQuery, either all
 * rows or only those matching a postal type, origin and destination. Both queries share the SELECT
 * column list and the read mapper, which turns one result row into a ZipToZone. Import, save and
 * export are not offered in this layer and throw at runtime.
 */
using com.priravik.rate.ground.dao;
using com.priravik.rate.smartpost.dao;
using com.priravik.rate.smartpost.Entities;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;

namespace com.priravik.rate.smartpost.dao.sql
{
    [JavaInterfaces("1;com/priravik/rate/smartpost/dao/ZipToZoneDataAccessInterface;")]
    public class ZipToZoneDataAccess : ZipToZoneDataAccessInterface
    {
        private DataAccessHelper dah;

        public ZipToZoneDataAccess(DataAccessHelper dah)
        {
            this.dah = null;
            this.dah = dah;
        }

        /// <summary>
        /// The column order here fixes the positions that read uses: position 3 is the maximum
        /// destination and position 4 the minimum.
        /// </summary>
        private const string SELECT = "select postal_type_cd, origin_postal_cd, max_destination_postal_cd, min_destination_postal_cd, zone_nbr, surcharge_cd from smartpost_zip_zone";

        /// <summary>
        /// All rows of smartpost_zip_zone.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual ZipToZoneCollection load()
        {
            ZipToZoneCollection col = new ZipToZoneCollection();
            col.setZipToZoneList(SqlQuery.select(dah, SELECT, new object[0], new SqlQuery.RowReader(read)));
            return col;
        }

        /// <summary>
        /// The first row of the postal type and origin whose inclusive destination range holds the
        /// destination, or null.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual ZipToZone findZone(string postalType, int originZip, int destinationZip)
        {
            // The four arguments fill the placeholders in order, with the destination bound twice
            // for the inclusive bounds. For example, a row with minimum 10000 and maximum 19999
            // matches destination 15000, and also 10000 and 19999 themselves.
            java.util.ArrayList list = SqlQuery.select(dah, SELECT + " where postal_type_cd = ? and origin_postal_cd = ? and min_destination_postal_cd <= ? and max_destination_postal_cd >= ?", new object[]{postalType, originZip, destinationZip, destinationZip}, new SqlQuery.RowReader(read));
            // With no ORDER BY, the database decides which of several overlapping rows comes
            // first.
            return list.size() > 0 ? (ZipToZone) list.get(0) : null;
        }

        /// <summary>
        /// Called through a RowReader for each row; max_destination_postal_cd goes to the high
        /// bound and min_destination_postal_cd to the low bound.
        /// </summary>
        private static object read(java.sql.ResultSet rs)
        {
            ZipToZone ztz = new ZipToZone();
            ztz.setType(rs.getString(1));
            ztz.setOriginZip(rs.getInt(2));
            ztz.setDestinationZipHigh(rs.getInt(3));
            ztz.setDestinationZipLow(rs.getInt(4));
            ztz.setZoneNum(rs.getInt(5));
            ztz.setSurchargeCode(rs.getInt(6));
            return ztz;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual ZipToZoneCollection importText()
        {
            // Each of the three write or text operations throws RuntimeException, so callers of
            // the interface get a failure here rather than a silent no-op.
            throw new RuntimeException("importText operations not supported in sql data access layer");
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void save(ZipToZoneCollection col)
        {
            throw new RuntimeException("save operations not supported in sql data access layer");
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void exportText(ZipToZoneCollection col)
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
