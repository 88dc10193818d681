/*
 * Reads and writes base discount tables for ground rating, one file per account, service code and
 * country, each returned as a BaseDiscountCollection. load builds the file path, checks the
 * helper's cache and otherwise calls fileload. fileload uses the binary copy beside the
 * tilde-separated text file when that copy is newer; otherwise it parses the text and writes a
 * fresh binary copy. The text pair save and fileload, and the binary pair saveBinary and
 * loadBinary, must keep the same field order. lookUpBaseDiscount filters the loaded table by zone.
 */
using System;

using java.io;

using com.priravik.rate.ground.Entities;
using com.priravik.rate.util;

using com.priravik.rate;
using com.ms.vjsharp.cor;

namespace com.priravik.rate.ground.dao.@file {

/**
 * This implementation uses BaseDiscountCollection as its native
 * format and file loads into this class.  This would change
 * to a set of BaseDiscount instances if we ever went with a generic
 * binary file read/write.
 */
    
    [JavaInterfaces("1;com/priravik/rate/ground/dao/BaseDiscountDataAccessInterface;")]
    public class BaseDiscountDataAccess : FileDataAccessBase, BaseDiscountDataAccessInterface {
        public BaseDiscountDataAccess(DataAccessHelper helper) : base(helper) {
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual BaseDiscountCollection load(string accountNumber, int serviceCode, string countryCode) {
            // Worked case: data directory "data", account "123", service 5 and country "US" give
            // the cache key "data/123/base_discount-5-US". fileload reads that as
            // "data/123/base_discount-5-US.txt", and its binary copy is
            // "data/123/base_discount-5-US.txt.bin".
            string fileName = (helper.getDataDirectory() + "/" + accountNumber + "/base_discount" + "-" + serviceCode + "-" + countryCode);
            BaseDiscountCollection result = (BaseDiscountCollection)(helper.getCache().get(fileName));
            
            // The result is cached even when it is empty, so a missing file is not looked for
            // again under the same key. All callers get the same cached collection object.
            if (result == null) {
                result = fileload(fileName);
                helper.getCache().put(fileName, result);
            }
            
            return result;
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual BaseDiscountCollection fileload(string filename) {
            // The one-argument form always allows the binary copy to be used and written.
            return fileload(filename, true);
        }
        
/**
 * Open a filename and return a collection of the information it contains.
 *
 * First determine if the file is a flat file or if it has a matching binary
 * file.  Always prefer the binary file.  If the text file has been modified
 * since the binary was created, re-read it and rewrite the binary seeing as
 * the binary has expired.
 */
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual BaseDiscountCollection fileload(string filename, bool binary) {
            BaseDiscount o = null;
            BaseDiscountCollection c = new BaseDiscountCollection();
            // The ".txt" test ignores case, so "X.TXT" stays as it is and "X" becomes "X.txt".
            if (!filename.ToLower().EndsWith(".txt")) {
                filename = filename + ".txt";
            }
            if (binary) {
                File binaryFile = new File(filename+".bin");
                if (binaryFile.exists()) {
                    File textFile = new File(filename);
                    // The binary copy is used only when the text file's time is strictly older.
                    // java.io.File reports 0 for a missing file, so a binary copy with no text
                    // file still loads. Equal times make the text be read again.
                    if (textFile.lastModified() < binaryFile.lastModified()) {
                        return (loadBinary(filename));
                    }
                }
            }
            BufferedReader fr = null;
            
            try {
                fr = new BufferedReader(new FileReader(filename));
                
                string[] columnNames = null;
                string nextLine = fr.readLine();
                // The first line is the header. Its column names are passed with every row to
                // getValueFromFile, so each field is requested by column name rather than by
                // position.
                columnNames = Text.split(nextLine, '~');
                
                // Rows are read for as long as the reader reports data ready.
                while (fr.ready()) {
                    nextLine = fr.readLine();
                    string[] lineContents = Text.split(nextLine, '~');
                    o = new BaseDiscount();
                    
                    o.setAccountNumber(getValueFromFile(columnNames, lineContents, "account_number"));
                    o.setServiceCode(Text.parseInt(getValueFromFile(columnNames, lineContents, "service_code")));
                    o.setCountryCode(getValueFromFile(columnNames, lineContents, "country_code"));
                    o.setZoneNum(Text.parseInt(getValueFromFile(columnNames, lineContents, "zone_num")));
                    o.setDiscountPercent(Text.parseDouble(getValueFromFile(columnNames, lineContents, "discount_percent")));
                    
                    
                    c.add(o);
                }
            }
            // if the file's not there then return an empty collection
            catch (FileNotFoundException fnfe) {
                // A missing text file gives an empty collection and returns before any binary copy
                // is written.
                return (c);
            }
            catch (IOException e) {
                // Any other read failure becomes RatingException 208; the finally block still
                // closes the reader.
                throw new RatingException(208, "Unable to access Ground data", e);
            }
            finally {
                try {
                    if (fr != null)
                        fr.close();
                }
                catch (IOException ioe) {
                }
            }
            if (binary) {
                try {
                    // The binary copy is written only after the text has been parsed and the
                    // reader closed. A failure to write it is swallowed, so the parsed records are
                    // still returned.
                    saveBinary(c, filename);
                }
                catch (RatingException) {
                    // The binary copy is optional; the records from the text file are still returned.
                }
            }
            
            return c;
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual void save(BaseDiscountCollection c, string filename) {
            // Saving without a mode writes the binary form.
            save(c, filename, true);
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual void save(BaseDiscountCollection c, string filename, java.util.zip.ZipOutputStream @out) {
            // Writes the binary layout into a zip stream the caller owns; filename is not used.
            // saveBinary leaves a ZipOutputStream open, so the caller can add more entries and
            // close it.
            saveBinary(c,@out);
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual void save(BaseDiscountCollection c, string filename, bool binary) {
            
            if (binary) {
                try {
                    saveBinary(c, filename);
                }
                catch (IOException e) {
                    throw new RatingException(208, "Unable to access Ground data", e);
                }
            }
            else {
                PrintStream @out = null;
                java.lang.StringBuffer line = new java.lang.StringBuffer();

                try {
                    if (!filename.ToLower().EndsWith(".txt")) {
                        filename = filename + ".txt";
                    }
                    @out = new PrintStream(new FileOutputStream(filename));
                    // These header names match the names fileload looks up, so a file written here
                    // can be read back by fileload.
                    @out.println("account_number~service_code~country_code~zone_num~discount_percent");
                    {
                        java.util.Iterator discountIterator = c.iterator();
                        while (discountIterator.hasNext())
                        {
                            BaseDiscount o = (BaseDiscount)discountIterator.next();
                            line.append(safeString(o.getAccountNumber()));
                            line.append("~");
                            line.append(o.getServiceCode());
                            line.append("~");
                            line.append(safeString(o.getCountryCode()));
                            line.append("~");
                            line.append(o.getZoneNum());
                            line.append("~");
                            line.append(o.getDiscountPercent());
                            @out.println(line.ToString());
                            // A fresh buffer for each record keeps every output line to exactly
                            // one record.
                            line = new java.lang.StringBuffer();
                        }
                    }
                }
                catch (IOException e) {
                    throw new RatingException(208, "Unable to access Ground data", e);
                }
                finally {
                    if (@out != null) {
                        @out.close();
                    }
                }
            }
        }
        
        private long encodeBooleans(BaseDiscount o) {
            long result = 0;
            
            return result;
        }
        
        private void decodeBooleans(long packedBooleans, BaseDiscount o) {
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual void saveBinary(BaseDiscountCollection c, string filename) {
            try {
                if (!filename.ToLower().EndsWith(".txt")) {
                    filename = filename + ".txt";
                }
                // The binary name is the text name plus ".bin", the same rule fileload and
                // loadBinary use to find it.
                filename = filename + ".bin";
                BufferedOutputStream fos = new BufferedOutputStream(new FileOutputStream(filename));
                saveBinary(c, fos);
            }
            catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            }
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual void saveBinary(BaseDiscountCollection c, OutputStream os) {
            DataOutputStream dos = null;
            
            try {
                dos = new DataOutputStream(os);
                
                // Column data types
                dos.writeUTF("02,04,01,04,01,03");
                
                // The row count is written first so loadBinary knows how many rows to read.
                dos.writeLong(c.size());
                {
                    java.util.Iterator discountIterator = c.iterator();
                    while (discountIterator.hasNext())
                    {
                        BaseDiscount o = (BaseDiscount)discountIterator.next();
                        // Each row starts with the long from encodeBooleans, which loadBinary
                        // hands back to decodeBooleans.
                        dos.writeLong(encodeBooleans(o));
                        dos.writeUTF(safeString(o.getAccountNumber()));
                        dos.writeInt(o.getServiceCode());
                        dos.writeUTF(safeString(o.getCountryCode()));
                        dos.writeInt(o.getZoneNum());
                        dos.writeDouble(o.getDiscountPercent());
                    }
                }
            }
            catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            }
            finally {
                try {
                    // Only a stream whose exact type is ZipOutputStream is left open. Any other
                    // stream, including the file stream from the filename overload, is closed, and
                    // closing the DataOutputStream closes the stream beneath it.
                    if (dos != null && !Object.ReferenceEquals(os.GetType(), typeof(java.util.zip.ZipOutputStream))) {
                        dos.close();
                    }
                }
                catch (IOException e) {
                }
            }
        }
        
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual BaseDiscountCollection loadBinary(string filename) {
            BaseDiscountCollection c = new BaseDiscountCollection();
            DataInputStream dis = null;

            try {
                if (!filename.ToLower().EndsWith(".txt")) {
                    filename = filename + ".txt";
                }
                filename = filename + ".bin";
                
                dis = new DataInputStream(new BufferedInputStream(new FileInputStream(filename)));
                
                string[] columnTypesString = Text.split(dis.readUTF(), ',');
                int[] columnTypesInts = new int[columnTypesString.Length];
                for (int i = 0; i < columnTypesString.Length; i++) {
                    columnTypesInts[i] = Text.parseInt(columnTypesString[i]);
                }

                // numRows sets how many rows are read. If the file holds fewer rows than this, the
                // read hits end of file, which becomes RatingException 208.
                long numRows = dis.readLong();
                
                for (long i = 0; (i < numRows); i++) {
                    BaseDiscount o = new BaseDiscount();
                    
                    // The first six values are always read in the fixed order saveBinary writes
                    // them, whatever the header codes say.
                    decodeBooleans(dis.readLong(),o);
                    o.setAccountNumber(dis.readUTF());
                    o.setServiceCode(dis.readInt());
                    o.setCountryCode(dis.readUTF());
                    o.setZoneNum(dis.readInt());
                    o.setDiscountPercent(dis.readDouble());

                    // Columns after the sixth are read and thrown away according to their type
                    // code, so a file with extra columns still loads. For example, a seventh code
                    // of 4 makes each row skip one string. An unknown code reads nothing for that
                    // column.
                    for (int col = 6; col < columnTypesInts.Length; col++) {
                        switch (columnTypesInts[col]) {
                            case 0 :
                                dis.readShort();
                                break;
                            case 1 :
                                dis.readInt();
                                break;
                            case 2 :
                                dis.readLong();
                                break;
                            case 3 :
                                dis.readDouble();
                                break;
                            case 4 :
                                dis.readUTF();
                                break;
                        }
                    }

                    c.add(o);
                }
            }
            catch (IOException e) {
                throw new RatingException(208, "Unable to access Ground data", e);
            }
            finally {
                if (dis != null) {
                    try {
                        dis.close();
                    }
                    catch (IOException e) {
                    }
                }
            }
            
            // On success the collection holds numRows records, in file order.
            return c;
        }


        /**
 * Look up our table of base discounts and pick out the discounts for the
 * given account/service/country/zone.
 *@param accountNumber  The shipper's account number
 *@param serviceCode  The service code
 *@param countryCode  The country to rate the shipment for
 *@param zoneNum  The computed zone number
 *@return The base discounts for the account-service-country-zone.
 *@exception RatingException
 */
        [JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
        public virtual BaseDiscountCollection lookUpBaseDiscount(string accountNumber, int serviceCode, string countryCode, int zoneNum) {
            // Uses the cached table for this account, service and country, and copies only the
            // records whose zone equals zoneNum into a new collection. That collection is empty
            // when no record matches.
            BaseDiscountCollection discounts = load(accountNumber, serviceCode, countryCode);
            BaseDiscountCollection results = new BaseDiscountCollection();

            for(int i=0; i<discounts.size(); i++) {
                BaseDiscount o = discounts.get(i);
                if (o.getZoneNum() == zoneNum) {
                    results.add(o);
                }
            }
            return results;
        }
   	}
}
