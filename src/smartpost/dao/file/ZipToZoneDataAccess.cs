/*
 * Reads the shared SmartPost zip-to-zone table. The constructor describes the six columns to the
 * base class through parallel arrays of column names, property names, type codes and defaults.
 * load reads a binary copy of five ints per row when it exists and is not older than the text;
 * otherwise it imports the text and writes that copy. findZone returns the first row matching a
 * postal type, an origin zip and a destination zip range.
 */
using System;

namespace com.priravik.rate.smartpost.dao.file
{
    public class ZipToZoneDataAccess : FileDataAccessBase, ZipToZoneDataAccessInterface
    {
        public ZipToZoneDataAccess(com.priravik.rate.ground.dao.DataAccessHelper dah) : base(dah)
        {
            // The count and the four arrays below describe the same six columns in the same order,
            // so a column added or moved must change all of them together.
            defined_field_count = 6;
            this.sql_field_names = new System.String[]
            {
                "postal_type_cd",
                "origin_postal_cd",
                "max_destination_postal_cd",
                "min_destination_postal_cd",
                "zone_nbr",
                "surcharge_cd"
            };
            this.java_field_names = new System.String[]
            {
                "type",
                "originZip",
                "destinationZipHigh",
                "destinationZipLow",
                "zoneNum",
                "surchargeCode"
            };
            // The first column gets type code 4 and default "", the five others code 1 and default
            // "0".
            this.field_types = new System.SByte[] { 4, 1, 1, 1, 1, 1 };
            this.field_defaults = new System.String[] { "", "0", "0", "0", "0", "0" };
            this.entity_class = java.lang.Class.FromType(typeof(com.priravik.rate.smartpost.Entities.ZipToZone));
            // The setter and getter lookups run last, after entity_class and the name arrays are
            // in place.
            this.findSetMethods();
            this.findGetMethods();
        }

        private static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.Logger.getLogger(typeof(ZipToZoneDataAccess).FullName);

        public virtual com.priravik.rate.smartpost.Entities.ZipToZoneCollection load()
        {
            System.String baseName = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/shared/smartpost_zip_zone").ToString();
            com.priravik.rate.smartpost.Entities.ZipToZoneCollection theCollection;
            theCollection = null;
            java.io.File textFile = new java.io.File(new java.lang.StringBuffer().append(baseName).append(".txt").ToString());
            java.io.File binaryFile = new java.io.File(new java.lang.StringBuffer().append(baseName).append(".bin").ToString());
            // The text is imported when the binary copy is missing or strictly older. A missing
            // text file has time 0, so a lone binary copy is still read.
            if (!binaryFile.exists() || binaryFile.lastModified() < textFile.lastModified())
            {
                ZipToZoneDataAccess.logger.info("smartpost_zip_zone text load start");
                theCollection = this.importText();
                ZipToZoneDataAccess.logger.info("smartpost_zip_zone text load end");
                ZipToZoneDataAccess.logger.info("smartpost_zip_zone binary save start");
                try
                {
                    // A failed write of the binary copy is ignored, so the imported rows are still
                    // returned and the next load imports the text again.
                    this.save(theCollection);
                }
                catch (java.io.IOException)
                {
                    // The binary copy is optional; the rows from the text file are still returned.
                }
                ZipToZoneDataAccess.logger.info("smartpost_zip_zone binary save end");
            }
            else
            {
                ZipToZoneDataAccess.logger.info("smartpost_zip_zone binary load start");
                // Errors while reading the binary copy are not caught here and reach the caller.
                java.io.ObjectInputStream objectInput = new java.io.ObjectInputStream(new java.io.FileInputStream(binaryFile));
                System.Int64 count = objectInput.readLong();
                theCollection = new com.priravik.rate.smartpost.Entities.ZipToZoneCollection();
                for (System.Int64 i = 0L; i < count; i++)
                {
                    com.priravik.rate.smartpost.Entities.ZipToZone zipToZone = new com.priravik.rate.smartpost.Entities.ZipToZone();
                    // The read order (origin, low, high, surcharge code, zone) must stay the same
                    // as the write order in save.
                    zipToZone.setOriginZip(objectInput.readInt());
                    zipToZone.setDestinationZipLow(objectInput.readInt());
                    zipToZone.setDestinationZipHigh(objectInput.readInt());
                    zipToZone.setSurchargeCode(objectInput.readInt());
                    zipToZone.setZoneNum(objectInput.readInt());
                    // The postal type is not stored in the binary form, so every row read back
                    // gets "600", whatever type it had in the text.
                    zipToZone.setType("600");
                    theCollection.add(zipToZone);
                }
                objectInput.close();
                ZipToZoneDataAccess.logger.info("smartpost_zip_zone binary load end");
            }
            return theCollection;
        }

        public virtual com.priravik.rate.smartpost.Entities.ZipToZoneCollection importText()
        {
            System.String importFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/shared/smartpost_zip_zone").ToString();
            com.priravik.rate.smartpost.Entities.ZipToZoneCollection theCollection = new com.priravik.rate.smartpost.Entities.ZipToZoneCollection();
            theCollection.setZipToZoneList(this.importText(importFile));
            return theCollection;
        }

        /// <summary>
        /// Rows come from the base class's load with the base name, not from the parameterless load
        /// above. The scan returns the first row whose type equals postalType, whose origin equals
        /// originZip and whose bounds include destinationZip, or null when none does.
        /// </summary>
        public virtual com.priravik.rate.smartpost.Entities.ZipToZone findZone(System.String postalType, System.Int32 originZip, System.Int32 destinationZip)
        {
            com.priravik.rate.smartpost.Entities.ZipToZoneCollection zipToZoneCollection = new com.priravik.rate.smartpost.Entities.ZipToZoneCollection();
            System.String theFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/shared/smartpost_zip_zone").ToString();
            zipToZoneCollection.setZipToZoneList(this.load(theFile));
            // With a row of origin 100, low 200 and high 299, destination 250 matches and 300 does
            // not, as both bounds are inclusive.
            for (System.Int32 i = 0; i < zipToZoneCollection.size(); i++)
            {
                com.priravik.rate.smartpost.Entities.ZipToZone zipToZone = zipToZoneCollection.get(i);
                if (com.ms.vjsharp.lang.StringImpl.equals(postalType, zipToZone.getType()) && originZip == zipToZone.getOriginZip() && destinationZip >= zipToZone.getDestinationZipLow() && destinationZip <= zipToZone.getDestinationZipHigh())
                    return zipToZone;
            }
            return null;
        }

        public virtual void save(com.priravik.rate.smartpost.Entities.ZipToZoneCollection col)
        {
            System.String binaryFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/shared/smartpost_zip_zone.bin").ToString();
            java.io.ObjectOutputStream objectOut = new java.io.ObjectOutputStream(new java.io.FileOutputStream(binaryFile));
            // The count goes first so load knows how many five-int rows follow; the type column is
            // not written.
            objectOut.writeLong(col.size());
            for (System.Int32 i = 0; i < col.size(); i++)
            {
                com.priravik.rate.smartpost.Entities.ZipToZone zipToZone = col.get(i);
                objectOut.writeInt(zipToZone.getOriginZip());
                objectOut.writeInt(zipToZone.getDestinationZipLow());
                objectOut.writeInt(zipToZone.getDestinationZipHigh());
                objectOut.writeInt(zipToZone.getSurchargeCode());
                objectOut.writeInt(zipToZone.getZoneNum());
            }
            objectOut.close();
        }

        /// <summary>
        /// Hands the rows to the base class with the same base name that importText reads.
        /// </summary>
        public virtual void exportText(com.priravik.rate.smartpost.Entities.ZipToZoneCollection col)
        {
            System.String exportFile = new java.lang.StringBuffer().append(this.dah.getDataDirectory()).append("/shared/smartpost_zip_zone").ToString();
            this.exportText(col.getZipToZoneList(), exportFile);
        }
    }
}
