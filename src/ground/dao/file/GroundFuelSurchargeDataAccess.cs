/*
 * Loads, saves and filters per-account ground fuel surcharge rows. They are kept in a
 * "~"-separated text file with a header line, and in a binary copy named after it with ".bin"
 * added. load builds the account's path and returns the helper cache's entry for it, or calls
 * fileload and caches the result. fileload reads the binary copy when it is newer than the text;
 * otherwise it parses the text by column name and rewrites the binary copy. Read and write
 * failures surface as RatingException code 208.
 */
using System;

namespace com.priravik.rate.ground.dao.file
{
    public class GroundFuelSurchargeDataAccess : FileDataAccessBase, GroundFuelSurchargeDataAccessInterface
    {
        public GroundFuelSurchargeDataAccess(DataAccessHelper helper) : base(helper)
        {
        }

        public virtual com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection load(System.String accountNumber)
        {
            // The path is also the cache key: with data directory "/data" and account "123" it is
            // "/data/123/ground_fuel_surcharge", to which fileload adds ".txt".
            System.String filename = new java.lang.StringBuffer().append(this.helper.getDataDirectory())
                .append("/").append(accountNumber).append("/ground_fuel_surcharge").ToString();
            com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection rateLines =
                (com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection) this.helper.getCache().get(filename);
            // Whatever fileload returns is cached, including the empty collection it gives for a
            // missing text file, so the file is not read again while the cache keeps the entry.
            if (rateLines == null)
            {
                rateLines = this.fileload(filename);
                this.helper.getCache().put(filename, rateLines);
            }
            return rateLines;
        }

        public virtual com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection fileload(
            System.String filename)
        {
            // Defaults to using and refreshing the binary copy.
            return this.fileload(filename, true);
        }

        public virtual com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection fileload(
            System.String filename, System.Boolean binary)
        {
            com.priravik.rate.ground.Entities.GroundFuelSurcharge rateLine = null;
            com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection rateLines =
                new com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection();
            // The suffix check ignores case, so "rates.TXT" stays as is while "rates" becomes
            // "rates.txt"; the binary name is always this name plus ".bin".
            if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
                filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
            java.io.File theTxtFile;
            if (binary)
            {
                java.io.File theBinFile = new java.io.File(new java.lang.StringBuffer().append(filename).append(".bin")
                    .ToString());
                if (theBinFile.exists())
                {
                    theTxtFile = new java.io.File(filename);
                    // The binary copy wins only when it exists and the text file is strictly
                    // older; equal times mean a text parse. java.io.File.lastModified returns 0
                    // for a missing file, so a binary copy with no text file beside it is still
                    // read.
                    if (theTxtFile.lastModified() < theBinFile.lastModified())
                        return this.loadBinary(filename);
                }
            }
            java.io.BufferedReader reader = null;
            System.String[] header = null;
            System.String input = null;
            System.String[] words = null;
            try
            {
                reader = new java.io.BufferedReader(new java.io.FileReader(filename));
                header = null;
                // The first line names the columns; each later line is split the same way and its
                // values are fetched by column name against that header.
                input = reader.readLine();
                header = com.priravik.rate.util.Text.split(input, '~');
                while (reader.ready())
                {
                    input = reader.readLine();
                    words = com.priravik.rate.util.Text.split(input, '~');
                    rateLine = new com.priravik.rate.ground.Entities.GroundFuelSurcharge();
                    rateLine.setAccountNumber(this.getValueFromFile(header, words, "account_nbr"));
                    // Only fuel_pct and cap_amt are turned into ints; the account, codes and both
                    // dates stay strings.
                    rateLine.setFuelPercent(
                        com.priravik.rate.util.Text.parseInt(this.getValueFromFile(header, words, "fuel_pct")));
                    rateLine.setOperatingCompany(
                        this.getValueFromFile(header, words, "operating_company_cd"));
                    rateLine.setActionCode(this.getValueFromFile(header, words, "action_cd"));
                    rateLine.setCapAmount(
                        com.priravik.rate.util.Text.parseInt(this.getValueFromFile(header, words, "cap_amt")));
                    rateLine.setStartDate(this.getValueFromFile(header, words, "start_dt"));
                    rateLine.setEndDate(this.getValueFromFile(header, words, "end_dt"));
                    rateLines.add(rateLine);
                }
            }
            catch (java.io.FileNotFoundException)
            {
                // A missing text file yields an empty collection rather than an error, and no
                // binary copy is written for it.
                return rateLines;
            }
            catch (java.io.IOException ioe)
            {
                // Any other read failure is rethrown as RatingException 208 with the cause
                // attached.
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                // A failure while closing is swallowed so it cannot replace the result or an
                // exception already in flight.
                try
                {
                    if (reader != null)
                        reader.close();
                }
                catch (java.io.IOException)
                {
                }
            }
            // Writing the binary copy after a text parse gives it a later time than the text, so
            // the next fileload takes the binary path.
            if (binary)
            {
                try
                {
                    // saveBinary turns its IOException into RatingException, which is caught here
                    // so a failed write still lets the parsed rows come back.
                    this.saveBinary(rateLines, filename);
                }
                catch (RatingException)
                {
                    // The binary copy is optional; the records from the text file are still returned.
                }
            }
            return rateLines;
        }

        public virtual void save(com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection c, System.String filename)
        {
            // Defaults to the binary form.
            this.save(c, filename, true);
        }

        /// <summary>
        /// The filename is not used; the records go to the zip stream, which saveBinary leaves open
        /// so further entries can be written to it.
        /// </summary>
        public virtual void save(com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection c, System.String filename,
                                 java.util.zip.ZipOutputStream @out)
        {
            this.saveBinary(c, @out);
        }

        /// <summary>
        /// With binary set, the stream goes to the ".txt.bin" name that loadBinary reads.
        /// Without it, the text form is written with its header line first.
        /// </summary>
        public virtual void save(com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection c, System.String filename,
                                 System.Boolean binary)
        {
            if (binary)
            {
                try
                {
                    this.saveBinary(c, filename);
                }
                catch (java.io.IOException ioe)
                {
                    throw new RatingException(208, "Unable to access Ground data", ioe);
                }
                return;
            }
            java.io.PrintStream printOut = null;
            System.String line = null;
            try
            {
                // Same ".txt" rule as fileload, so a name saved here is the one fileload reads.
                if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename),
                        ".txt"))
                    filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
                printOut = new java.io.PrintStream(new java.io.FileOutputStream(filename));
                // The header uses the column names fileload looks up, so a file written here
                // parses back into the same fields.
                printOut.println(
                    "account_nbr~fuel_pct~operating_company_cd~action_cd~cap_amt~start_dt~end_dt");
                java.util.Iterator i = c.iterator();
                while (i.hasNext())
                {
                    line = "";
                    com.priravik.rate.ground.Entities.GroundFuelSurcharge r =
                        (com.priravik.rate.ground.Entities.GroundFuelSurcharge) i.next();
                    // Each line lists the fields in header order joined by "~"; string fields pass
                    // through safeString and the two ints are appended as decimal text.
                    line = new java.lang.StringBuffer().append(line).append(this.safeString(r.getAccountNumber()))
                        .ToString();
                    line = new java.lang.StringBuffer().append(line).append("~").append(r.getFuelPercent()).ToString();
                    line = new java.lang.StringBuffer().append(line).append("~")
                        .append(this.safeString(r.getOperatingCompany())).ToString();
                    line = new java.lang.StringBuffer().append(line).append("~")
                        .append(this.safeString(r.getActionCode())).ToString();
                    line = new java.lang.StringBuffer().append(line).append("~").append(r.getCapAmount()).ToString();
                    line = new java.lang.StringBuffer().append(line).append("~")
                        .append(this.safeString(r.getStartDate())).ToString();
                    line = new java.lang.StringBuffer().append(line).append("~")
                        .append(this.safeString(r.getEndDate())).ToString();
                    printOut.println(line);
                }
            }
            catch (java.io.IOException ioe)
            {
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                // Closing in finally releases the file even when building a line throws.
                if (printOut != null)
                    printOut.close();
            }
        }

        /// <summary>
        /// Always yields 0, as no flag is packed into it. The long is still written per record so
        /// the layout keeps the slot that loadBinary reads and hands to decodeBooleans.
        /// </summary>
        private System.Int64 encodeBooleans(com.priravik.rate.ground.Entities.GroundFuelSurcharge o)
        {
            System.Int64 returnLong = 0L;
            return returnLong;
        }

        /// <summary>
        /// Sets nothing on the row; the long it receives was read only to move the stream past it.
        /// </summary>
        private void decodeBooleans(System.Int64 packedBooleans,
                                    com.priravik.rate.ground.Entities.GroundFuelSurcharge o)
        {
        }

        public virtual void saveBinary(com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection c,
                                       System.String filename)
        {
            try
            {
                // Turns "name" or "name.txt" into "name.txt.bin", the name fileload and loadBinary
                // look for.
                if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename),
                        ".txt"))
                    filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
                filename = new java.lang.StringBuffer().append(filename).append(".bin").ToString();
                // The stream opened here is closed by the stream overload, because it is not a
                // ZipOutputStream.
                java.io.BufferedOutputStream os = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
                this.saveBinary(c, os);
            }
            catch (java.io.IOException ioe)
            {
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
        }

        public virtual void saveBinary(com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection c,
                                       java.io.OutputStream os)
        {
            java.io.DataOutputStream dataOut = null;
            try
            {
                dataOut = new java.io.DataOutputStream(os);
                // The codes follow the write order below: the leading flag long, then each string
                // and int in turn. loadBinary reads the list back and uses any entries past the
                // eighth to skip extra fields.
                dataOut.writeUTF("02,04,01,04,04,01,04,04");
                // The record count comes before the records so loadBinary knows how many to read.
                dataOut.writeLong(c.size());
                java.util.Iterator i = c.iterator();
                while (i.hasNext())
                {
                    com.priravik.rate.ground.Entities.GroundFuelSurcharge o =
                        (com.priravik.rate.ground.Entities.GroundFuelSurcharge) i.next();
                    dataOut.writeLong(this.encodeBooleans(o));
                    dataOut.writeUTF(this.safeString(o.getAccountNumber()));
                    dataOut.writeInt(o.getFuelPercent());
                    dataOut.writeUTF(this.safeString(o.getOperatingCompany()));
                    dataOut.writeUTF(this.safeString(o.getActionCode()));
                    dataOut.writeInt(o.getCapAmount());
                    dataOut.writeUTF(this.safeString(o.getStartDate()));
                    dataOut.writeUTF(this.safeString(o.getEndDate()));
                }
            }
            catch (java.io.IOException ioe)
            {
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                // The close is skipped only when the stream's runtime class is exactly
                // java.util.zip.ZipOutputStream, leaving it open for more entries. Any other
                // stream, including the buffered file stream, is flushed and closed here.
                if (dataOut != null && !com.ms.vjsharp.lang.StringImpl.equals(
                        com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName(),
                        "java.util.zip.ZipOutputStream"))
                {
                    try
                    {
                        dataOut.close();
                    }
                    catch (java.io.IOException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads the layout saveBinary writes: the type-code list, the record count, then each
        /// record's fields in the same order.
        /// </summary>
        public virtual com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection loadBinary(System.String filename)
        {
            com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection rateLines =
                new com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection();
            java.io.DataInputStream dataIn = null;
            try
            {
                if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename),
                        ".txt"))
                    filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
                filename = new java.lang.StringBuffer().append(filename).append(".bin").ToString();
                dataIn = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
                // The code list is parsed although the first eight fields are read by fixed calls;
                // only codes past the eighth change what is read.
                System.String[] byteSizes = com.priravik.rate.util.Text.split(dataIn.readUTF(), ',');
                System.Int32 fieldCount = byteSizes.Length;
                System.Int32[] fieldByteSize = new System.Int32[fieldCount];
                for (System.Int32 sizeIndex = 0; sizeIndex < fieldCount; sizeIndex++)
                    fieldByteSize[sizeIndex] = com.priravik.rate.util.Text.parseInt(byteSizes[sizeIndex]);
                // Read as a long to match writeLong. A file with fewer records than this count
                // ends in an EOFException, which becomes RatingException 208 below.
                System.Int64 count = dataIn.readLong();
                for (System.Int64 i = 0L; i < count; i++)
                {
                    com.priravik.rate.ground.Entities.GroundFuelSurcharge rateLine =
                        new com.priravik.rate.ground.Entities.GroundFuelSurcharge();
                    this.decodeBooleans(dataIn.readLong(), rateLine);
                    rateLine.setAccountNumber(dataIn.readUTF());
                    rateLine.setFuelPercent(dataIn.readInt());
                    rateLine.setOperatingCompany(dataIn.readUTF());
                    rateLine.setActionCode(dataIn.readUTF());
                    rateLine.setCapAmount(dataIn.readInt());
                    rateLine.setStartDate(dataIn.readUTF());
                    rateLine.setEndDate(dataIn.readUTF());
                    // Skips fields beyond the known ones by their type code (0 short, 1 int, 2
                    // long, 3 double, 4 UTF). With the eight entries written today, fieldCount is
                    // 8, so nothing is skipped.
                    for (System.Int32 fieldIndex = 8; fieldIndex < fieldCount; fieldIndex++)
                        switch (fieldByteSize[fieldIndex])
                        {
                            case 0:
                                dataIn.readShort();
                                break;
                            case 1:
                                dataIn.readInt();
                                break;
                            case 2:
                                dataIn.readLong();
                                break;
                            case 3:
                                dataIn.readDouble();
                                break;
                            case 4:
                                dataIn.readUTF();
                                break;
                        }
                    rateLines.add(rateLine);
                }
            }
            catch (java.io.IOException ioe)
            {
                // This includes FileNotFoundException, so unlike the text path, a missing binary
                // file is an error and not an empty result.
                throw new RatingException(208, "Unable to access Ground data", ioe);
            }
            finally
            {
                if (dataIn != null)
                {
                    try
                    {
                        dataIn.close();
                    }
                    catch (java.io.IOException)
                    {
                    }
                }
            }
            return rateLines;
        }

        /// <summary>
        /// Loads through the cache, then keeps the rows whose account and operating company equal
        /// the arguments exactly and whose start and end dates bracket ship_date, both ends
        /// inclusive.
        /// </summary>
        public virtual com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection lookUpGroundFuelSurcharge(
            System.String accountNumber, System.String operatingCompany, System.String ship_date)
        {
            com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection allFuelSurcharges = this.load(accountNumber);
            com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection theSurcharges =
                new com.priravik.rate.ground.Entities.GroundFuelSurchargeCollection();
            for (System.Int32 i = 0; i < allFuelSurcharges.size(); i++)
            {
                com.priravik.rate.ground.Entities.GroundFuelSurcharge fuelSurcharge = allFuelSurcharges.get(i);
                // Dates are compared as ordinal strings, so the check holds only when ship_date
                // and the stored dates share one fixed-width format in which text order is date
                // order.
                if (com.ms.vjsharp.lang.StringImpl.equals(accountNumber, fuelSurcharge.getAccountNumber()) &&
                    com.ms.vjsharp.lang.StringImpl.equals(operatingCompany, fuelSurcharge.getOperatingCompany()) &&
                    com.ms.vjsharp.lang.StringImpl.compareTo(ship_date, fuelSurcharge.getStartDate()) >= 0 &&
                    com.ms.vjsharp.lang.StringImpl.compareTo(ship_date, fuelSurcharge.getEndDate()) <= 0)
                    theSurcharges.add(fuelSurcharge);
            }
            // An empty collection means no row matched; null is never returned here.
            return theSurcharges;
        }
    }
}
