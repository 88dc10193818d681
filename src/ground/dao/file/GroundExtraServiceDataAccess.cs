/*
 * Reads and writes ground extra-service surcharge records for one origin country, destination
 * country, operating company and extra-service code, backed by the helper's cache, a
 * tilde-delimited text file and a binary copy of that file. load turns the codes into a cache key
 * that is also the file path, and calls fileload on a cache miss. fileload prefers the binary copy
 * when it is newer than the text file; otherwise it parses the text and then writes a fresh binary
 * copy through saveBinary. save writes either format, or writes binary data into an open zip
 * stream. Read and write failures surface as RatingException with code 208, except that a missing
 * text file yields an empty collection.
 */
using System;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;
namespace com.priravik.rate.ground.dao.@file
{
    //
    // Source File Name:   GroundExtraServiceDataAccess.java
    //
    public class GroundExtraServiceDataAccess : FileDataAccessBase, GroundExtraServiceDataAccessInterface
    {
        public GroundExtraServiceDataAccess(DataAccessHelper helper) : base(helper)
        {
        }

        //
        public  GroundExtraServiceCollection load(String originCountryCode, String destinationCountryCode, String operatingCompany, String extraServiceCode)
        {
            // The key doubles as the file path: for data directory "/data" and codes US, CA, X, Y
            // it is "/data/shared/ground_extra_service-US-CA-X-Y", which fileload then reads as
            // that name plus ".txt" or ".txt.bin".
            String key = helper.getDataDirectory() + "/shared/ground_extra_service" + "-" + originCountryCode + "-" + destinationCountryCode + "-" + operatingCompany + "-" + extraServiceCode;
            GroundExtraServiceCollection result = (GroundExtraServiceCollection) helper.getCache().get(key);
            // On a miss, the loaded collection is put into the cache under the same key, even when
            // it is an empty one from a missing file.
            if (result == null)
            {
                result = fileload(key);
                helper.getCache().put(key, result);
            }
            return result;
        }

        //
        public  GroundExtraServiceCollection fileload(String filename)
        {
            // By default the binary copy is preferred when it is fresh, and it is rewritten after
            // a text parse.
            return fileload(filename, true);
        }

        //
        public  GroundExtraServiceCollection fileload(String filename, bool binary)
        {
            GroundExtraService record = null;
            GroundExtraServiceCollection collection = new GroundExtraServiceCollection();
            // If the extension is missing, add .txt
            if (!(filename.ToLower()).EndsWith(".txt"))
                filename = filename + ".txt";

            // First, check if we have a binary file that is newer than the text file, 
            // if so, load the faster binary version of the file
            if (binary)
            {
                // The binary name is the text name plus ".bin", the same name that saveBinary and
                // loadBinary build. The text file must be strictly older; when the times are equal
                // the text is parsed again. java.io.File.lastModified gives 0 for a missing file,
                // so a .bin with no text file beside it is still used.
                java.io.File binary_file = new java.io.File(filename + ".bin");
                if (binary_file.exists())
                {
                    java.io.File original_file = new java.io.File(filename);
                    if (original_file.lastModified() < binary_file.lastModified())
                        return loadBinary(filename);
                }
            }
            // Open the text file and load the records into the collection
            java.io.BufferedReader _in = null;
            String[] header = null;
            try
            {
                _in = new java.io.BufferedReader(new java.io.FileReader(filename));
                header = null;
                String line = _in.readLine();
                // The first line is the header. Each later row's fields are read by passing this
                // header, the row and a column name to getValueFromFile.
                header = com.priravik.rate.util.Text.split(line, '~');
                // Rows are read for as long as the reader reports that more input is ready.
                while (_in.ready())
                {
                    line = _in.readLine();
                    String[] columns = com.priravik.rate.util.Text.split(line, '~');
                    record = new GroundExtraService();
                    record.setExtraServiceCode(getValueFromFile(header, columns, "extra_service_cd"));
                    record.setOperatingCompany(getValueFromFile(header, columns, "operating_company_cd"));
                    record.setOriginCountryCode(getValueFromFile(header, columns, "origin_country_cd"));
                    record.setDestinationCountryCode(getValueFromFile(header, columns, "destination_country_cd"));
                    record.setType(getValueFromFile(header, columns, "surcharge_cd"));
                    // Only surcharge_amt is converted, through Text.parseDouble; the code and type
                    // strings are stored as they were read.
                    record.setAmount(com.priravik.rate.util.Text.parseDouble(getValueFromFile(header, columns, "surcharge_amt")));
                    collection.add(record);
                }
            }
            catch (java.io.FileNotFoundException)
            {
                // A missing text file is not an error: the empty collection is returned, and no
                // binary copy is written on this path.
                return collection;
            }
            catch (java.io.IOException ex)
            {
                // Any other read failure is wrapped with code 208, and the caller gets no records.
                throw new RatingException(208, "Unable to access Ground data", ex);
            }
            finally
            {
                // Errors while closing are ignored, so they cannot replace the result or an
                // exception that is already on its way out.
                try
                {
                    if (_in != null)
                        _in.close();
                }
                catch (java.io.IOException)
                {
                }
            }


            if (binary)
            {
                try
                {
                    // Writes name.txt.bin from the records just parsed, so that the next load can
                    // take the binary path.
                    saveBinary(collection, filename);
                }
                catch (RatingException)
                {
                    // The binary copy is optional; the records from the text file are still returned.
                }
            }
            return collection;
        }

        //
        public  void save(GroundExtraServiceCollection c, String filename)
        {
            // Defaults to binary output, so only the .bin file is written and any text file is
            // left as it is.
            save(c, filename, true);
        }

        // method for Zip file output stream
        public  void save(GroundExtraServiceCollection c, String filename, java.util.zip.ZipOutputStream @out)
        {
            // filename is not used. The records go into the current entry of the zip stream, which
            // saveBinary leaves open for further entries.
            saveBinary(c, @out);
        }

        //
        public  void save(GroundExtraServiceCollection c, String filename, bool binary)
        {
            // The binary branch returns early, so no text file is produced alongside the .bin
            // file.
            if (binary)
            {
                try
                {
                    saveBinary(c, filename);
                }
                catch (java.io.IOException ex)
                {
                    throw new RatingException(208, "Unable to access Ground data", ex);
                }
                return ;
            }
            // First, create a writer and output the header
            java.io.PrintStream _out = null;
            try
            {
                // If the extension is missing, add .txt
                if (!(filename.ToLower()).EndsWith(".txt"))
                    filename = filename + ".txt";
                _out = new java.io.PrintStream(new java.io.FileOutputStream(filename));
                // The column names and their order match the names fileload looks up, so a file
                // written here reads back. Each row follows the same order, with safeString
                // applied to every text field; e.g. codes A, B, US, CA, S with amount 2.5 give
                // "A~B~US~CA~S~2.5".
                _out.println("extra_service_cd~operating_company_cd~origin_country_cd~destination_country_cd~surcharge_cd~surcharge_amt");
                // Then go through all records, printing the columns
                java.util.Iterator iter = c.iterator();
                while (iter.hasNext())
                {
                    GroundExtraService record = (GroundExtraService) iter.next();
                    String value = "";
                    value = value + safeString(record.getExtraServiceCode());
                    value = value + "~" + safeString(record.getOperatingCompany());
                    value = value + "~" + safeString(record.getOriginCountryCode());
                    value = value + "~" + safeString(record.getDestinationCountryCode());
                    value = value + "~" + safeString(record.getType());
                    value = value + "~" + java.lang.Double.toString(record.getAmount());
                    _out.println(value);
                }
            }
            catch (java.io.IOException ex)
            {
                throw new RatingException(208, "Unable to access Ground data", ex);
            }
            finally
            {
                // Closing the PrintStream flushes the buffered rows to the file.
                if (_out != null)
                    _out.close();
            }
        }

        //
        private long encodeBooleans(GroundExtraService o)
        {
            // Always 0 for this record type. The long is still written, so each binary record
            // keeps the slot that loadBinary reads and passes to decodeBooleans.
            long packed = 0;
            return packed;
        }

        //
        private void decodeBooleans(long packedBooleans, GroundExtraService o)
        {
        }

        //
        public  void saveBinary(GroundExtraServiceCollection c, String filename)
        {
            // Builds the same name that fileload and loadBinary use: both "x" and "x.txt" become
            // "x.txt.bin".
            if (!(filename.ToLower()).EndsWith(".txt"))
                filename = filename + ".txt";
            filename = filename + ".bin";
            try
            {
                java.io.BufferedOutputStream os = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
                // The overload below closes this stream when it finishes, because it is not a zip
                // stream.
                saveBinary(c, os);
            }
            catch (java.io.IOException ex)
            {
                throw new RatingException(208, "Unable to access Ground data", ex);
            }
        }

        // 
        public  void saveBinary(GroundExtraServiceCollection c, java.io.OutputStream os)
        {
            java.io.DataOutputStream dos = null;
            try
            {
                dos = new java.io.DataOutputStream(os);
                // The header holds one type code per field, in write order, using loadBinary's
                // codes: 2 for the long flag word, 4 for each of the five strings, 3 for the
                // amount. loadBinary uses the number of codes to find fields after the seventh, so
                // a new field needs its code appended here.
                dos.writeUTF("02,04,04,04,04,04,03");
                // The record count is written ahead of the records, so loadBinary knows how many
                // records to read.
                dos.writeLong(c.size());
                java.util.Iterator iter = c.iterator();
                while (iter.hasNext())
                {
                    GroundExtraService record = (GroundExtraService) iter.next();
                    dos.writeLong(encodeBooleans(record));
                    dos.writeUTF(safeString(record.getExtraServiceCode()));
                    dos.writeUTF(safeString(record.getOperatingCompany()));
                    dos.writeUTF(safeString(record.getOriginCountryCode()));
                    dos.writeUTF(safeString(record.getDestinationCountryCode()));
                    dos.writeUTF(safeString(record.getType()));
                    dos.writeDouble(record.getAmount());
                }
            }
            catch (java.io.IOException ex)
            {
                throw new RatingException(208, "Unable to access Ground data", ex);
            }
            finally
            {
                // A zip stream is left open so that further entries can be written into it
                if (dos != null && os.GetType().FullName != "java.util.zip.ZipOutputStream")
                {
                    try
                    {
                        // Closing dos also closes the stream it wraps, including the file stream
                        // opened by saveBinary(c, filename).
                        dos.close();
                    }
                    catch (java.io.IOException)
                    {
                    }
                }
            }
        }

        //
        public  GroundExtraServiceCollection loadBinary(String filename)
        {
            GroundExtraService record = null;
            GroundExtraServiceCollection collection = new GroundExtraServiceCollection();
            java.io.DataInputStream _in = null;
            try
            {
                if (!(filename.ToLower()).EndsWith(".txt"))
                    filename = filename + ".txt";
                filename = filename + ".bin";
                _in = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
                // The header is split on commas into type codes, and their count is the number of
                // fields in each record. The first seven codes are not checked; the fixed reads
                // below assume the layout that saveBinary writes.
                String[] header = com.priravik.rate.util.Text.split(_in.readUTF(), ',');
                int columns = header.Length;
                int[] ctype = new int[columns];
                for (int i = 0; i < columns; i++)
                    ctype[i] = com.priravik.rate.util.Text.parseInt(header[i]);
                // Read as a long to match writeLong. A short or damaged file ends in an
                // IOException, which is wrapped as code 208.
                long records = _in.readLong();
                for (long i = 0L; i < records; i++)
                {
                    record = new GroundExtraService();
                    // The flag word is consumed even though decodeBooleans sets nothing, which
                    // keeps the stream aligned for the string reads.
                    decodeBooleans(_in.readLong(), record);
                    record.setExtraServiceCode(_in.readUTF());
                    record.setOperatingCompany(_in.readUTF());
                    record.setOriginCountryCode(_in.readUTF());
                    record.setDestinationCountryCode(_in.readUTF());
                    record.setType(_in.readUTF());
                    record.setAmount(_in.readDouble());
                    // The seven known fields fill positions 0 to 6, so extras start at 7. Unknown
                    // codes are skipped without reading anything.
                    for (int j = 7; j < columns; j++)
                    {
                        // For a header "02,04,04,04,04,04,03,01" there are eight columns, so after
                        // the fixed fields one int is read and thrown away.
                        switch (ctype[j])
                        {
                            case 0:
                                _in.readShort();
                                break;
                            case 1:
                                _in.readInt();
                                break;
                            case 2:
                                _in.readLong();
                                break;
                            case 3:
                                _in.readDouble();
                                break;
                            case 4:
                                _in.readUTF();
                                break;
                        }
                    }
                    collection.add(record);
                }
            }
            catch (java.io.IOException ex)
            {
                // A missing .bin file also lands here, since FileNotFoundException is an
                // IOException. fileload, by contrast, returns an empty collection for a missing
                // text file.
                throw new RatingException(208, "Unable to access Ground data", ex);
            }
            finally
            {
                if (_in != null)
                {
                    try
                    {
                        _in.close();
                    }
                    catch (java.io.IOException)
                    {
                    }
                }
            }

            return collection;
        }

        //
        public  GroundExtraServiceCollection lookUpGroundExtraService(String extraServiceCode, String operatingCompany, String originCountryCode, String destinationCountryCode)
        {
            // The arguments are reordered into load's order (origin, destination, company,
            // service), so results share the cache key of a direct load.
            return load(originCountryCode, destinationCountryCode, operatingCompany, extraServiceCode);
        }
    }

}
