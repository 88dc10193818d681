/*
 * Reads and writes the ground tax table, one GroundTax per record, in two formats: a '~'-separated
 * text file with a header row, and a binary copy beside it with ".bin" added to the name. load
 * caches the whole collection in the helper's cache under the table's path. fileload reads the
 * binary copy when it is newer than the text file, and otherwise parses the text and writes a
 * fresh binary copy. The binary records carry no field names, only a leading list of type codes,
 * so saveBinary and loadBinary must keep the same field order.
 */
using System;
using java.io;
using java.lang;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.util;
using com.priravik.rate;
using DataOutputStream = java.io.DataOutputStream;
using FileNotFoundException = java.io.FileNotFoundException;
using IOException = java.io.IOException;
using PrintStream = java.io.PrintStream;
using java.util;
namespace com.priravik.rate.ground.dao.file
{
    public class GroundTaxDataAccess : FileDataAccessBase, GroundTaxDataAccessInterface
    {
        public GroundTaxDataAccess(DataAccessHelper helper)
            : base(helper)
        {
        }

        /// <summary>
        /// The cache key is the full path, such as "&lt;dataDirectory&gt;/shared/ground_tax", and
        /// fileload turns it into ".../ground_tax.txt". A missing file yields an empty, non-null
        /// collection, and that is cached too.
        /// </summary>
        public virtual GroundTaxCollection load()
        {
            System.String key = helper.getDataDirectory() + "/shared/ground_tax";
            GroundTaxCollection collection = (GroundTaxCollection) helper.getCache().get(key);
            if (collection == null)
            {
                collection = fileload(key);
                helper.getCache().put(key, collection);
            }
            return collection;
        }

        public virtual GroundTaxCollection fileload(System.String filename)
        {
            return fileload(filename, true);
        }

        public virtual GroundTaxCollection fileload(System.String filename, bool binary)
        {
            GroundTax entry = null;
            GroundTaxCollection collection = new GroundTaxCollection();
            // Names are made to end in ".txt" (checked case-insensitively), so "ground_tax" and
            // "ground_tax.txt" reach the same file, and the binary copy is "ground_tax.txt.bin".
            if (!filename.ToLower().EndsWith(".txt")) filename += ".txt";

            if (binary)
            {
                File binaryFile = new File(filename + ".bin");
                if (binaryFile.exists())
                {
                    File textFile = new File(filename);
                    // The binary copy is used only when strictly newer. File.lastModified returns
                    // 0 for a missing file, so a binary copy with no text file beside it is read
                    // on its own.
                    if (textFile.lastModified() < binaryFile.lastModified())
                        return loadBinary(filename);
                }
            }

            BufferedReader tfstream = null;
            try
            {
                tfstream = new BufferedReader(new FileReader(filename));
                System.String[] headers = null;
                System.String readline = tfstream.readLine();
                // The first line names the columns; each field below is fetched by its header name
                // through getValueFromFile.
                headers = com.priravik.rate.util.Text.split(readline, '~');

                while (tfstream.ready())
                {
                    readline = tfstream.readLine();
                    System.String[] words = com.priravik.rate.util.Text.split(readline, '~');
                    entry = new GroundTax();
                    entry.setOriginCountryCode(getValueFromFile(headers, words, "orig_cntry_cd"));
                    entry.setOriginStateOrProvince(getValueFromFile(headers, words, "orig_st_or_prov_cd"));
                    entry.setDestinationCountryCode(getValueFromFile(headers, words, "dest_cntry_cd"));
                    entry.setDestinationStateOrProvince(getValueFromFile(headers, words, "dest_st_or_prov_cd"));
                    entry.setChargeMinimumAmount(com.priravik.rate.util.Text.parseDouble(getValueFromFile(headers, words, "chrg_min_amt")));
                    entry.setChargeMaximumAmount(com.priravik.rate.util.Text.parseDouble(getValueFromFile(headers, words, "chrg_max_amt")));
                    entry.setTaxTypeCode(getValueFromFile(headers, words, "tax_type_cd"));
                    entry.setTaxSubTypeCode(com.priravik.rate.util.Text.parseInt(getValueFromFile(headers, words, "tax_sub_type_cd")));
                    entry.setTaxPercentage(com.priravik.rate.util.Text.parseDouble(getValueFromFile(headers, words, "tax_pct")));
                    entry.setStartDate(getValueFromFile(headers, words, "start_dt"));
                    entry.setEndDate(getValueFromFile(headers, words, "end_dt"));
                    collection.add(entry);
                }
            }
            catch (FileNotFoundException fnfe)
            {
                // A missing text file is not an error: the empty collection is returned and no
                // binary copy is written, because this return comes before the save step.
                return collection;
            }
            catch (IOException ioe)
            {
                // Other read failures become RatingException code 208, and the finally block still
                // closes the reader.
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                try
                {
                    if (tfstream != null)
                        tfstream.close();
                }
                catch (IOException e)
                {
                }
            }

            // Runs only after a full text parse, so the next binary fileload finds a copy newer
            // than the text file.
            if (binary)
            {
                try
                {
                    saveBinary(collection, filename);
                }
                catch (RatingException)
                {
                    // The binary copy is optional; the records from the text file are still returned.
                }
            }
            return collection;
        }

        public virtual void save(GroundTaxCollection c, System.String filename)
        {
            save(c, filename, true);
        }

        public virtual void save(GroundTaxCollection c, System.String filename, java.util.zip.ZipOutputStream @out)
        {
            // filename plays no part here. The records go straight into the caller's zip stream,
            // which saveBinary leaves open so more entries can follow.
            saveBinary(c, @out);
        }

        public virtual void save(GroundTaxCollection c, System.String filename, bool binary)
        {
            // In binary mode the data goes to the ".txt.bin" name that loadBinary reads.
            if (binary)
            {
                try
                {
                    saveBinary(c, filename);
                }
                catch (IOException ioe)
                {
                    throw new RatingException(208, "Unable to access Ground data", ioe);
                }
                return;
            }

            PrintStream PS = null;
            try {
                if (!filename.ToLower().EndsWith(".txt")) filename += ".txt";
                // The text form overwrites the ".txt" file, so any binary copy left from before is
                // now older and fileload will parse the text instead.
                PS = new PrintStream(new FileOutputStream(filename));
                // - print headers
                PS.println("orig_cntry_cd~orig_st_or_prov_cd~dest_cntry_cd~dest_st_or_prov_cd~chrg_min_amt~chrg_max_amt~tax_type_cd~tax_sub_type_cd~tax_pct~start_dt~end_dt");
                System.String line = "";
                // The loop's update clause prints the line the body just built, so each record is
                // written after its fields are joined with '~'.
                for (Iterator I = c.iterator(); I.hasNext(); PS.println(line) )
                {
                    line = "";
                    GroundTax gt = (GroundTax) I.next();
                    line = line + safeString(gt.getOriginCountryCode());
                    line = line + "~" + safeString(gt.getOriginStateOrProvince());
                    line = line + "~" + safeString(gt.getDestinationCountryCode());
                    line = line + "~" + safeString(gt.getDestinationStateOrProvince());
                    line = line + "~" + com.priravik.rate.util.Text.valueOf(gt.getChargeMinimumAmount());
                    line = line + "~" + com.priravik.rate.util.Text.valueOf(gt.getChargeMaximumAmount());
                    line = line + "~" + safeString(gt.getTaxTypeCode());
                    line = line + "~" + com.priravik.rate.util.Text.valueOf(gt.getTaxSubTypeCode());
                    line = line + "~" + com.priravik.rate.util.Text.valueOf(gt.getTaxPercentage());
                    line = line + "~" + safeString(gt.getStartDate());
                    line = line + "~" + safeString(gt.getEndDate());
                }
            }
            catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            }
            finally {
                if(PS != null) PS.close();
            }
            return;
        }

        /// <summary>
        /// Packs no fields and returns 0. The long is still written per record because loadBinary
        /// reads one long before each record's other fields.
        /// </summary>
        private long encodeBooleans(GroundTax o)
        {
            long packedBooleans;
            packedBooleans = 0;
            // Pack 0 booleans into a single long field.
            return packedBooleans;
        }

        private void decodeBooleans(long packedBooleans, GroundTax o)
        {
            // Unpack 0 booleans from a single long field.
        }

        public virtual void saveBinary(GroundTaxCollection c, System.String filename)
        {
            try
            {
                // Builds the same ".txt.bin" name that fileload and loadBinary use: "ground_tax"
                // becomes "ground_tax.txt.bin".
                if (!filename.ToLower().EndsWith(".txt")) filename += ".txt";
                filename += ".bin";
                BufferedOutputStream bos = new BufferedOutputStream(new FileOutputStream(filename));
                // The stream overload's finally block closes the DataOutputStream wrapped around
                // this buffered stream, which flushes it and closes the file.
                saveBinary(c, bos);
            }
            catch (IOException ioe)
            {
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
        }

        public virtual void saveBinary(GroundTaxCollection c, java.io.OutputStream os)
        {
            DataOutputStream dos = null;
            try
            {
                dos = new DataOutputStream(os);
                // One comma-separated type code per field written below, in write order.
                // loadBinary reads them back to learn how many fields each record has and how to
                // skip any beyond the ones it knows.
                dos.writeUTF("02,04,04,04,04,03,03,04,01,03,04,04");
                dos.writeLong(c.size());
                for (Iterator i = c.iterator(); i.hasNext();)
                {
                    GroundTax o = (GroundTax) i.next();
                    dos.writeLong(encodeBooleans(o));
                    dos.writeUTF(safeString(o.getOriginCountryCode()));
                    dos.writeUTF(safeString(o.getOriginStateOrProvince()));
                    dos.writeUTF(safeString(o.getDestinationCountryCode()));
                    dos.writeUTF(safeString(o.getDestinationStateOrProvince()));
                    dos.writeDouble(o.getChargeMinimumAmount());
                    dos.writeDouble(o.getChargeMaximumAmount());
                    dos.writeUTF(safeString(o.getTaxTypeCode()));
                    dos.writeInt(o.getTaxSubTypeCode());
                    dos.writeDouble(o.getTaxPercentage());
                    dos.writeUTF(safeString(o.getStartDate()));
                    dos.writeUTF(safeString(o.getEndDate()));
                }
            }
            catch (IOException ioe)
            {
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                // Zip streams are left open so the caller can finish the entry and add more; the
                // type is matched by its full name. For other streams, closing dos flushes the
                // buffer and closes the file.
                if (dos != null && !os.GetType().FullName.Equals("java.util.zip.ZipOutputStream"))
                {
                    try { dos.close(); }
                    catch (IOException ioe) { }
                }
            }
        }

        public virtual GroundTaxCollection loadBinary(System.String filename)
        {
            GroundTaxCollection result = new GroundTaxCollection();
            DataInputStream dis = null;
            try
            {
                if (!filename.ToLower().EndsWith(".txt")) filename += ".txt";
                filename += ".bin";
                dis = new DataInputStream(new BufferedInputStream(new FileInputStream(filename)));
                System.String[] fieldDefs = com.priravik.rate.util.Text.split(dis.readUTF(), ',');
                int fieldCount = fieldDefs.Length;
                int[] fieldTypes = new int[fieldCount];
                for (int i = 0; i < fieldCount; i++)
                    fieldTypes[i] = com.priravik.rate.util.Text.parseInt(fieldDefs[i]);
                long count = dis.readLong();
                // Fields are read in exactly the order saveBinary writes them, so any change to
                // one method needs the same change in the other.
                for (long i = 0; i < count; i++)
                {
                    GroundTax o = new GroundTax();
                    decodeBooleans(dis.readLong(), o);
                    o.setOriginCountryCode(dis.readUTF());
                    o.setOriginStateOrProvince(dis.readUTF());
                    o.setDestinationCountryCode(dis.readUTF());
                    o.setDestinationStateOrProvince(dis.readUTF());
                    o.setChargeMinimumAmount(dis.readDouble());
                    o.setChargeMaximumAmount(dis.readDouble());
                    o.setTaxTypeCode(dis.readUTF());
                    o.setTaxSubTypeCode(dis.readInt());
                    o.setTaxPercentage(dis.readDouble());
                    o.setStartDate(dis.readUTF());
                    o.setEndDate(dis.readUTF());
                    // - read/parse WSDL added fields that might be present in flat file but not recognized here:
                    for (int j = 12; j < fieldCount; j++)
                    {
                        // The first twelve codes describe the fields read above. Each further code
                        // names one extra value per record, read and discarded by type: 0 short, 1
                        // int, 2 long, 3 double, 4 UTF string, and other codes read nothing.
                        // Example: a header of thirteen codes ending in "04" makes each record
                        // skip one trailing string.
                        switch (fieldTypes[j])
                        {
                            case 0: dis.readShort(); break;
                            case 1: dis.readInt(); break;
                            case 2: dis.readLong(); break;
                            case 3: dis.readDouble(); break;
                            case 4: dis.readUTF(); break;
                        }
                    }
                    result.add(o);
                }
            }
            catch (IOException ioe)
            {
                // Any read failure, including a missing .bin file or a record cut short, becomes
                // RatingException 208.
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                if (dis != null)
                {
                    try { dis.close(); }
                    catch (IOException e) { }
                }
            }
            return result;
        }

    }
}
