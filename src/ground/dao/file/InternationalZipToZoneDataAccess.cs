/*
 * Loads and saves international zip-to-zone records for one origin and destination country pair.
 * Each record holds two country codes, origin and destination zip ranges, a zone and a surcharge
 * code. load builds a path from the helper's data directory and returns the cached collection for
 * that path if there is one; otherwise it calls fileload and caches the result. fileload parses a
 * tilde-delimited .txt file with a header row, or reads a newer .txt.bin copy instead, and after a
 * text parse it rewrites that copy. saveBinary and loadBinary must agree on the layout: a
 * type-list header, a record count, then per record one long, two strings and six ints.
 */
using System;
using java.io;
using com.priravik.rate.util;
using com.priravik.rate.ground.dao;

using RatingException = com.priravik.rate.RatingException;

namespace com.priravik.rate.ground.dao.file {
    /// <summary> * InternationalZipToZoneDataAccess implements all the codes need for accessing the
    /// * international_zip_to_zone data.
    /// </summary>
    public class InternationalZipToZoneDataAccess : FileDataAccessBase,
            InternationalZipToZoneDataAccessInterface {
        /// <summary>
        /// InternationalZipToZoneDataAccess constructor </summary>
        
        public InternationalZipToZoneDataAccess(DataAccessHelper helper)
                : base(helper) {
        }

        /// <summary>
        /// Method load.
        /// </summary>
        /// <param name="originCountryCode"></param>
        /// <param name="destinationCountryCode"></param>
        /// <returns>InternationalZipToZoneCollection</returns>
        /// <exception cref="RatingException"></exception>
        public virtual com.priravik.rate.ground.Entities.InternationalZipToZoneCollection load(
                String originCountryCode, String destinationCountryCode) {
            // With data directory "/data", origin "US" and destination "CA" this gives
            // "/data/shared/international_zip_to_zone-US-CA", and fileload later appends ".txt".
            // The same string is the cache key, so each country pair is read from disk only while
            // it is absent from the cache.
            String filename = helper.getDataDirectory() + "/shared/international_zip_to_zone" + "-" + originCountryCode + "-" + destinationCountryCode;
            com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c = ((com.priravik.rate.ground.Entities.InternationalZipToZoneCollection)helper.getCache().get(
                    filename));
            // Only a null cache entry triggers a file load. An empty collection from a missing
            // file is cached as well, so the missing file is not looked for again while that entry
            // stays cached.
            if (c == null) {
                c = fileload(filename);
                helper.getCache().put(filename, c);
            }
            return c;
        }

        /// <summary>
        /// Method load
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>InternationalZipToZoneCollection</returns>
        /// <exception cref="RatingException"></exception>
        public virtual com.priravik.rate.ground.Entities.InternationalZipToZoneCollection fileload(String filename) {
            // This overload uses binary mode, so its callers both use and refresh the .txt.bin
            // copy.
            return fileload(filename, true);
        }

        /// <summary>
        /// Method load
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>InternationalZipToZoneCollection</returns>
        /// <exception cref="RatingException"></exception>
        public virtual com.priravik.rate.ground.Entities.InternationalZipToZoneCollection fileload(
                String filename, bool binary) {
            com.priravik.rate.ground.Entities.InternationalZipToZone rec = null;
            com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c = new com.priravik.rate.ground.Entities.InternationalZipToZoneCollection();

            // add the suffix if one isn't already there
            if (!filename.ToLower().EndsWith(".txt"))
                filename = filename + ".txt";

            // The binary copy's name is the full text name plus ".bin", for example
            // "x-US-CA.txt.bin".
            if (binary) {
                // see if there's a binary file
                File theFile = new File(filename + ".bin");
                if (theFile.exists()) {
                    // see if the binary is newer or older than the source
                    File txtFile = new File(filename);
                    // The binary copy is used only when its timestamp is strictly newer than the
                    // text file's, so an equal or older copy falls through to parsing the text. If
                    // the text file is absent, its lastModified is 0, so any existing binary copy
                    // is used.
                    if (txtFile.lastModified() < theFile.lastModified())
                        return loadBinary(filename);
                }
            }

            BufferedReader input = null;
            try {
                input = new BufferedReader(new FileReader(filename));
                String[] keys = null;
                // The first line is the header row of column names. Each field is then fetched by
                // passing getValueFromFile the header keys, the line's tokens and the column name
                // it wants.
                String line = input.readLine();
                keys = Text.split(line, '~');
                // The loop is governed by ready() rather than by a null line, and each further
                // line read becomes one record.
                while (input.ready()) {
                    line = input.readLine();
                    String[] tokens = Text.split(line, '~');
                    rec = new com.priravik.rate.ground.Entities.InternationalZipToZone();
                    rec.setOriginCountryCode(getValueFromFile(keys, tokens, "orig_cntry_cd"));
                    rec.setDestinationCountryCode(getValueFromFile(keys, tokens, "dest_cntry_cd"));
                    // The zip bounds, zone and surcharge code go through Text.parseInt, while the
                    // two country codes are stored as the strings read.
                    rec.setOriginZipLow(Text.parseInt(getValueFromFile(keys, tokens, "orig_zip_low")));
                    rec.setOriginZipHigh(Text.parseInt(getValueFromFile(keys, tokens, "orig_zip_high")));
                    rec.setDestZipLow(Text.parseInt(getValueFromFile(keys, tokens, "dest_zip_low")));
                    rec.setDestZipHigh(Text.parseInt(getValueFromFile(keys, tokens, "dest_zip_high")));
                    rec.setZone(Text.parseInt(getValueFromFile(keys, tokens, "zone")));
                    rec.setSurchargeCode(Text.parseInt(getValueFromFile(keys, tokens, "srchg_cd")));
                    c.add(rec);
                }

            } catch (FileNotFoundException e) {
                // A missing text file is not an error. The empty collection is returned, and
                // returning here also skips writing a binary copy.
                return c;   // no file, means we're done!
            } catch (IOException e) {
                // Any other I/O failure while reading becomes RatingException 208 with the
                // original exception attached.
                throw new RatingException(208, "Unable to access Ground data", e);
            } finally {
                try {
                    if (input != null)
                        input.close();
                } catch (IOException e) {
                }
            }

            // After a successful text parse the binary copy is rewritten, so the next load finds a
            // .bin newer than the text and takes the binary path.
            if (binary) {
                try {
                    saveBinary(c, filename);
                } catch (RatingException) {
                    // The binary copy is optional; the records from the text file are still returned.
                }
            }

            return c;
        }

        /// <summary>
        /// Method save
        /// </summary>
        /// <param name="c"></param>
        /// <param name="filename"></param>
        /// <returns>void</returns>
        /// <exception cref="RatingException"></exception>
        public virtual void save(com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c, String filename) {
            // This overload uses binary mode, so it writes only the .txt.bin file and never the
            // text file.
            save(c, filename, true);
        }
        
        public virtual void save(
                com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c,
                String filename, java.util.zip.ZipOutputStream output) {
            // The filename is not used here. Records go straight into the zip stream, and
            // saveBinary leaves a ZipOutputStream open so the caller can add further entries.
            saveBinary(c, output);
        }

        /// <summary>
        /// Method save
        /// </summary>
        /// <param name="c"></param>
        /// <param name="filename"></param>
        /// <returns>void</returns>
        /// <exception cref="RatingException"></exception>
        public virtual void save(com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c, String filename, bool binary) {
            // In binary mode the method returns right after saveBinary, so the text branch below
            // runs only when binary is false.
            if (binary) {
                try {
                    saveBinary(c, filename);
                } catch (IOException e) {
                    throw new RatingException(208, "Unable to access Ground data", e);
                }
                return;
            }

            // else save to text file...
            PrintStream output = null;
            try {
                // add the suffix if one isn't already there
                if (!filename.ToLower().EndsWith(".txt"))
                    filename = filename + ".txt";

                output = new PrintStream(new FileOutputStream(filename));
                // The header row has the same column names that fileload looks up, so a text file
                // written here can be read back by fileload.
                output.println("orig_cntry_cd~dest_cntry_cd~orig_zip_low~orig_zip_high~dest_zip_low~dest_zip_high~zone~srchg_cd");
                java.util.Iterator i = c.iterator();
                while (i.hasNext()) {
                    com.priravik.rate.ground.Entities.InternationalZipToZone recInternationalZipToZone = (com.priravik.rate.ground.Entities.InternationalZipToZone)i.next();
                    String line = "";
                    // safeString is applied to the two string fields, and the six int fields
                    // follow in header order through Convert.ToString.
                    line = line + safeString(recInternationalZipToZone.getOriginCountryCode());
                    line = line + "~" + safeString(recInternationalZipToZone.getDestinationCountryCode());
                    line = line + "~" + Convert.ToString(recInternationalZipToZone.getOriginZipLow());
                    line = line + "~" + Convert.ToString(recInternationalZipToZone.getOriginZipHigh());
                    line = line + "~" + Convert.ToString(recInternationalZipToZone.getDestZipLow());
                    line = line + "~" + Convert.ToString(recInternationalZipToZone.getDestZipHigh());
                    line = line + "~" + Convert.ToString(recInternationalZipToZone.getZone());
                    line = line + "~" + Convert.ToString(recInternationalZipToZone.getSurchargeCode());

                    output.println(line);
                }
            } catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            } finally {
                if (output != null) {
                    output.close();
                }
            }
        }

        // encode the booleans as a long integer
        private long encodeBooleans(com.priravik.rate.ground.Entities.InternationalZipToZone o) {
            // No flags are packed, so 0 is returned for every record. The long slot is still
            // written so the layout matches what loadBinary reads.
            long packedBooleans = 0;
            return packedBooleans;
        }

        /// <summary>
        /// Leaves the record unchanged. loadBinary still reads the per-record long before calling
        /// this, which keeps the stream aligned.
        /// </summary>
        private void decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.InternationalZipToZone o) {
        }

        /// <summary>
        /// Method saveBinary
        /// </summary>
        /// <param name="c"></param>
        /// <param name="filename"></param>
        /// <returns>void</returns>
        /// <exception cref="RatingException"></exception>
        public virtual void saveBinary(com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c, String filename) {
            // The binary name is built the same way as in loadBinary, so "x" and "x.txt" both
            // become "x.txt.bin" and save and load find the same file.
            try {
                // add the suffix if one isn't already there
                if (!filename.ToLower().EndsWith(".txt"))
                    filename = filename + ".txt";
                filename = filename + ".bin";
                BufferedOutputStream os = new BufferedOutputStream(new FileOutputStream(filename));
                // The file stream is closed by the inner saveBinary's finally block, because it is
                // not a ZipOutputStream.
                saveBinary(c, os);
            } catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            }
        }

        /// <summary>
        /// Method saveBinary
        /// </summary>
        /// <param name="c"></param>
        /// <param name="os"></param>
        /// <returns>void</returns>
        /// <exception cref="RatingException"></exception>
        public virtual void saveBinary(com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c, OutputStream os) {
            InternationalZipToZoneDataAccess that = this;
            DataOutputStream output = null;
            try {
                output = new DataOutputStream(os);
                // The type codes follow loadBinary's switch, where 2 is long, 4 is string and 1 is
                // int. They give, in write order, the per-record long, two strings and six ints,
                // nine entries in all.
                output.writeUTF("02,04,04,01,01,01,01,01,01");
                // The record count is written as a long before the records, and loadBinary reads
                // exactly that many.
                output.writeLong((long) c.size());
                java.util.Iterator i = c.iterator();
                while (i.hasNext()) {
                    com.priravik.rate.ground.Entities.InternationalZipToZone recInternationalZipToZone = (com.priravik.rate.ground.Entities.InternationalZipToZone)i.next();
                    output.writeLong(that.encodeBooleans(recInternationalZipToZone));
                    output.writeUTF(safeString(recInternationalZipToZone.getOriginCountryCode()));
                    output.writeUTF(safeString(recInternationalZipToZone.getDestinationCountryCode()));
                    output.writeInt(recInternationalZipToZone.getOriginZipLow());
                    output.writeInt(recInternationalZipToZone.getOriginZipHigh());
                    output.writeInt(recInternationalZipToZone.getDestZipLow());
                    output.writeInt(recInternationalZipToZone.getDestZipHigh());
                    output.writeInt(recInternationalZipToZone.getZone());
                    output.writeInt(recInternationalZipToZone.getSurchargeCode());
                }
            } catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            } finally {
                // The stream is closed unless os is a ZipOutputStream, matched by its full type
                // name, so a zip caller can keep writing entries. For a file, closing the
                // DataOutputStream also flushes and closes the file stream.
                if (output != null && !os.GetType().FullName.Equals("java.util.zip.ZipOutputStream")) {
                    try {
                        output.close();
                    } catch (IOException e) {
                    }
                }
            }
        }

        /// <summary>
        /// Method loadBinary
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>com.priravik.rate.ground.Entities.InternationalZipToZoneCollection</returns>
        /// <exception cref="RatingException"></exception>
        public virtual com.priravik.rate.ground.Entities.InternationalZipToZoneCollection loadBinary(String filename) {
            InternationalZipToZoneDataAccess that = this;
            com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c = new com.priravik.rate.ground.Entities.InternationalZipToZoneCollection();
            DataInputStream input = null;
            try {
                // add the suffix if one isn't already there
                if (!filename.ToLower().EndsWith(".txt"))
                    filename = filename + ".txt";
                filename = filename + ".bin";

                input = new DataInputStream(new BufferedInputStream(new FileInputStream(filename)));

                // This parses the header written by saveBinary: "02,04,04,01,01,01,01,01,01" gives
                // types {2,4,4,1,1,1,1,1,1} and numFields 9.
                String[] fieldTypes = Text.split(input.readUTF(), ',');
                int numFields = fieldTypes.Length;
                int[] types = new int[numFields];
                for (int n = 0; n < numFields; n++)
                    types[n] = Text.parseInt(fieldTypes[n]);
                long numRecords = input.readLong();
                for (long i = 0; i < numRecords; i++) {
                    com.priravik.rate.ground.Entities.InternationalZipToZone rec = new com.priravik.rate.ground.Entities.InternationalZipToZone();
                    // The per-record long has to be read first, even though decodeBooleans sets
                    // nothing, to stay in step with saveBinary's layout.
                    that.decodeBooleans(input.readLong(), rec);
                    rec.setOriginCountryCode(input.readUTF());
                    rec.setDestinationCountryCode(input.readUTF());
                    rec.setOriginZipLow(input.readInt());
                    rec.setOriginZipHigh(input.readInt());
                    rec.setDestZipLow(input.readInt());
                    rec.setDestZipHigh(input.readInt());
                    rec.setZone(input.readInt());
                    rec.setSurchargeCode(input.readInt());
                    // Fields from index 9 onward are read by type and thrown away, so a file with
                    // extra trailing fields still loads. With the nine-entry header that
                    // saveBinary writes, this loop does nothing.
                    for (int n = 9; n < numFields; n++) {
                        switch (types[n]) {
                            case 0: input.readShort(); break;
                            case 1: input.readInt(); break;
                            case 2: input.readLong(); break;
                            case 3: input.readDouble(); break;
                            case 4: input.readUTF(); break;
                        }
                    }
                    c.add(rec);
                }
            } catch (IOException e) {
                // A read failure, including a truncated file, becomes RatingException 208.
                throw new RatingException(208, "Unable to access Ground data", e);
            } finally {
                if (input != null) {
                    try {
                        input.close();
                    } catch (IOException e) {
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Method lookUpIntlZone
        /// </summary>
        /// <param name="originCountryCode"></param>
        /// <param name="destinationCountryCode"></param>
        /// <param name="orig_zip"></param>
        /// <param name="dest_zip"></param>
        /// <returns>InternationalZipToZoneCollection</returns>
        /// <exception cref="RatingException"></exception>
        public virtual com.priravik.rate.ground.Entities.InternationalZipToZoneCollection lookUpIntlZone(
                String originCountryCode, String destinationCountryCode, int orig_zip, int dest_zip) {
            com.priravik.rate.ground.Entities.InternationalZipToZoneCollection c = load(originCountryCode, destinationCountryCode);
            // The collection for the country pair is loaded or taken from the cache, and matching
            // the two zips against its ranges is left to the collection's own lookUpIntlZone.
            return c.lookUpIntlZone(originCountryCode, destinationCountryCode, orig_zip, dest_zip);
        }
    }
}
