/*
 * Loads ground customer profiles for an account and ship country, caching each collection under
 * its file path, and writes profiles back as a tilde-separated text table or a compact binary
 * file. Reading prefers the binary copy when it is newer than the text file; otherwise it parses
 * the text and then rewrites the binary copy so the next read can use it. The binary format holds
 * a header of per-field type codes and a record count, then one record per profile in a fixed
 * field order. loadBinary must read fields in exactly the order saveBinary writes them, and it
 * uses the header's field count to fill defaults for fields an older file lacks.
 */
using System;
using java.io;
using com.priravik.rate.util;
using com.priravik.rate.ground.dao;
using com.priravik.rate.ground.Entities;

namespace com.priravik.rate.ground.dao.@file
{
/**
 * The GroundCustomerProfileDataAccess class loads and saves ground
 * customer profiles from text or binary data files.
 */
public partial class GroundCustomerProfileDataAccess : FileDataAccessBase, GroundCustomerProfileDataAccessInterface {

    /**
     * @param helper
     */
    public GroundCustomerProfileDataAccess(DataAccessHelper helper) : base(helper) {
    }

    /**
     *
     * @param accountNumber
     * @param shipCountryCode
     * @return GroundCustomerProfileCollection
     * @throws com.priravik.rate.RatingException
     */
    public virtual GroundCustomerProfileCollection load(string accountNumber, string shipCountryCode) {
        // Example: data directory "/data", account "123" and country "US" give the key
        // "/data/123/ground_customer_profile-US", which fileload turns into that name plus ".txt"
        // and, for the binary copy, plus ".txt.bin".
        string fullObjectName = helper.getDataDirectory() + "/" + accountNumber + "/ground_customer_profile" + "-" + shipCountryCode;
        GroundCustomerProfileCollection c = (GroundCustomerProfileCollection) helper.getCache().get(fullObjectName);
        // fileload never returns null, so whatever it returns, including an empty collection for a
        // missing text file, is put in the cache under the same key.
        if (c == null) {
            c = fileload(fullObjectName);
            helper.getCache().put(fullObjectName, c);
        }
        return c;
    }

    /// <summary>
    /// Defaults to binary mode, so the binary copy is both preferred on read and refreshed after a
    /// text read.
    /// </summary>
    public virtual GroundCustomerProfileCollection fileload(string filename) {
        return fileload(filename, true);
    }

    /// <summary>
    /// Reads the text table, whose header line names the columns, and keeps a binary copy beside
    /// it ("name.txt.bin"). The binary copy is read instead when it is newer than the text file.
    /// A missing text file gives an empty collection.
    /// </summary>
    public virtual GroundCustomerProfileCollection fileload(string filename, bool binary) {
        GroundCustomerProfileCollection c = new GroundCustomerProfileCollection();
        // The suffix test ignores case: "a.TXT" is kept as is, while "a" becomes "a.txt"; the
        // other methods here apply the same rule before adding ".bin".
        if (!filename.ToLower().EndsWith(".txt", StringComparison.Ordinal)) filename = filename + ".txt";
        if (binary) {
            File binaryFile = new File(filename + ".bin");
            // The binary copy wins only when its timestamp is strictly later than the text file's;
            // equal times fall through to the text parse. Java's lastModified gives 0 for a file
            // that does not exist, so a binary copy standing alone is still read.
            if (binaryFile.exists() && new File(filename).lastModified() < binaryFile.lastModified()) return loadBinary(filename);
        }
        BufferedReader fr = null;
        try {
            fr = new BufferedReader(new FileReader(filename));
            // The first line is the header; its names are passed with every row to
            // getValueFromFile, so each value is requested by column name rather than by position.
            string[] columnNames = Text.split(fr.readLine(), '~');
            // Reading continues while the reader reports available input; each further line
            // becomes one profile.
            while (fr.ready()) {
                string[] fields = Text.split(fr.readLine(), '~');
                GroundCustomerProfile profile = new GroundCustomerProfile();
                profile.setAccountNumber(getValueFromFile(columnNames, fields, "account_number"));
                profile.setCustomerType(getValueFromFile(columnNames, fields, "customer_type"));
                profile.setShipCountryCode(getValueFromFile(columnNames, fields, "ship_country_code"));
                profile.setBillCountryCode(getValueFromFile(columnNames, fields, "bill_country_code"));
                profile.setNationalCountryCode(getValueFromFile(columnNames, fields, "national_country_code"));
                profile.setRatingTableCode(getValueFromFile(columnNames, fields, "rating_table_code"));
                profile.setExtraServiceCode(getValueFromFile(columnNames, fields, "extra_service_code"));
                profile.setFhdExtraServiceCode(getValueFromFile(columnNames, fields, "fhd_extra_service_code"));
                // The four numeric columns go through Text.parseInt; every other column is stored
                // as the string found.
                profile.setDomesticDimDivisor(Text.parseInt(getValueFromFile(columnNames, fields, "dom_dim_divsr")));
                profile.setInternationalDimDivisor(Text.parseInt(getValueFromFile(columnNames, fields, "intl_dim_divsr")));
                profile.setOsDimFlag(getValueFromFile(columnNames, fields, "os_dim_flg"));
                profile.setDomesticDimThreshold(Text.parseInt(getValueFromFile(columnNames, fields, "dom_dim_thrsh")));
                profile.setInternationalDimThreshold(Text.parseInt(getValueFromFile(columnNames, fields, "intl_dim_thrsh")));
                c.add(profile);
            }
        } catch (FileNotFoundException fnfe) {
            // A missing text file is not an error here: the empty collection is returned at once
            // and no binary copy is written.
            return c;
        } catch (IOException e) {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", e);
        } finally {
            try {
                if (fr != null) fr.close();
            } catch (IOException ignore) {
            }
        }
        // Reached only after a complete text read, so the binary copy holds exactly the records
        // just parsed.
        if (binary) {
            try {
                saveBinary(c, filename);
            } catch (com.priravik.rate.RatingException) {
                // The binary copy is optional; the records from the text file are still returned.
            }
        }
        return c;
    }

    /// <summary>
    /// Defaults to binary output; a text table is written only when binary is false.
    /// </summary>
    public virtual void save(GroundCustomerProfileCollection c, string filename) {
        save(c, filename, true);
    }

    /// <summary>
    /// Writes the binary form into an open zip stream; saveBinary leaves such a stream open so the
    /// caller can add further entries.
    /// </summary>
    public virtual void save(GroundCustomerProfileCollection c, string filename, java.util.zip.ZipOutputStream zipOut) {
        saveBinary(c, zipOut);
    }

    public virtual void save(GroundCustomerProfileCollection c, string filename, bool binary) {
        if (binary) {
            try {
                // Binary mode writes only the .bin file and returns without touching the text
                // table.
                saveBinary(c, filename);
            } catch (IOException e) {
                throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", e);
            }
            return;
        }

        PrintStream printStream = null;
        try {
            if (!filename.ToLower().EndsWith(".txt", StringComparison.Ordinal)) filename = filename + ".txt";
            printStream = new PrintStream(new FileOutputStream(filename));
            // The header names match the keys fileload looks up, and the values below follow the
            // same order, so a file written here reads back through fileload.
            printStream.println("account_number~customer_type~ship_country_code~bill_country_code~national_country_code~rating_table_code~extra_service_code~fhd_extra_service_code~dom_dim_divsr~intl_dim_divsr~os_dim_flg~dom_dim_thrsh~intl_dim_thrsh");
            java.util.Iterator iter = c.iterator();
            while (iter.hasNext()) {
                GroundCustomerProfile profile = (GroundCustomerProfile) iter.next();
                string line = "";
                line += safeString(profile.getAccountNumber());
                line += "~" + safeString(profile.getCustomerType());
                line += "~" + safeString(profile.getShipCountryCode());
                line += "~" + safeString(profile.getBillCountryCode());
                line += "~" + safeString(profile.getNationalCountryCode());
                line += "~" + safeString(profile.getRatingTableCode());
                line += "~" + safeString(profile.getExtraServiceCode());
                line += "~" + safeString(profile.getFhdExtraServiceCode());
                // Integer fields are appended as decimal text, the counterpart of the
                // Text.parseInt calls in fileload.
                line += "~" + profile.getDomesticDimDivisor();
                line += "~" + profile.getInternationalDimDivisor();
                line += "~" + safeString(profile.getOsDimFlag());
                line += "~" + profile.getDomesticDimThreshold();
                line += "~" + profile.getInternationalDimThreshold();
                printStream.println(line);
            }
        } catch (IOException e) {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", e);
        } finally {
            if (printStream != null) printStream.close();
        }
    }

    private long encodeBooleans(GroundCustomerProfile o) {
        return 0L;
    }

    private void decodeBooleans(long packedBooleans, GroundCustomerProfile o) {
    }

    public virtual void saveBinary(GroundCustomerProfileCollection c, string filename) {
        try {
            // Example: "a" and "a.txt" both become "a.txt.bin", the same name fileload and
            // loadBinary look for.
            if (!filename.ToLower().EndsWith(".txt", StringComparison.Ordinal)) filename = filename + ".txt";
            filename = filename + ".bin";
            BufferedOutputStream fileOut = new BufferedOutputStream(new FileOutputStream(filename));
            // The inner overload closes the buffered stream, and with it the file, because it is
            // not a zip stream.
            saveBinary(c, fileOut);
        } catch (IOException e) {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", e);
        }
    }

    public virtual void saveBinary(GroundCustomerProfileCollection c, OutputStream os) {
        DataOutputStream output = null;
        try {
            output = new DataOutputStream(os);
            // Type codes per field: 0 short, 1 int, 2 long, 3 double, 4 string. The 14 codes here
            // describe the packed long, eight strings, two ints, one string and two ints written
            // for each record.
            output.writeUTF("02,04,04,04,04,04,04,04,04,01,01,04,01,01");
            // The count is written as a long so loadBinary knows how many records follow.
            output.writeLong(c.size());
            java.util.Iterator iter = c.iterator();
            while (iter.hasNext()) {
                GroundCustomerProfile profile = (GroundCustomerProfile) iter.next();
                // Each record starts with the packed long, then the fields in the same order as
                // the header codes; loadBinary reads them back in this order.
                output.writeLong(encodeBooleans(profile));
                output.writeUTF(safeString(profile.getAccountNumber()));
                output.writeUTF(safeString(profile.getCustomerType()));
                output.writeUTF(safeString(profile.getShipCountryCode()));
                output.writeUTF(safeString(profile.getBillCountryCode()));
                output.writeUTF(safeString(profile.getNationalCountryCode()));
                output.writeUTF(safeString(profile.getRatingTableCode()));
                output.writeUTF(safeString(profile.getExtraServiceCode()));
                output.writeUTF(safeString(profile.getFhdExtraServiceCode()));
                output.writeInt(profile.getDomesticDimDivisor());
                output.writeInt(profile.getInternationalDimDivisor());
                output.writeUTF(safeString(profile.getOsDimFlag()));
                output.writeInt(profile.getDomesticDimThreshold());
                output.writeInt(profile.getInternationalDimThreshold());
            }
        } catch (IOException e) {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", e);
        } finally {
            // a zip stream stays open for the next entry
            if (output != null && !"java.util.zip.ZipOutputStream".Equals(os.GetType().FullName)) {
                try {
                    output.close();
                } catch (IOException ignore) {
                }
            }
        }
    }

    /// <summary>
    /// Reads a file written by saveBinary, accepting headers with fewer fields, whose missing
    /// values get defaults, or with more fields, which are skipped by their type codes.
    /// </summary>
    public virtual GroundCustomerProfileCollection loadBinary(string filename) {
        GroundCustomerProfileCollection c = new GroundCustomerProfileCollection();
        DataInputStream input = null;
        try {
            if (!filename.ToLower().EndsWith(".txt", StringComparison.Ordinal)) filename = filename + ".txt";
            filename = filename + ".bin";
            input = new DataInputStream(new BufferedInputStream(new FileInputStream(filename)));

            // The header lists the type of every field in a record
            string[] fieldTypeNames = Text.split(input.readUTF(), ',');
            // The number of type codes, not the record contents, decides which optional fields are
            // present.
            int fieldCount = fieldTypeNames.Length;
            int[] fieldTypes = new int[fieldCount];
            for (int i = 0; i < fieldCount; i++) {
                fieldTypes[i] = Text.parseInt(fieldTypeNames[i]);
            }

            long size = input.readLong();
            java.lang.System.@out.println("got to line 272 of loadBinary size = " + size);
            // Exactly size records are read; a file that ends early raises an IOException,
            // reported as a RatingException with code 208.
            for (long row = 0L; row < size; row++) {
                GroundCustomerProfile profile = new GroundCustomerProfile();
                decodeBooleans(input.readLong(), profile);
                profile.setAccountNumber(input.readUTF());
                profile.setCustomerType(input.readUTF());
                profile.setShipCountryCode(input.readUTF());
                profile.setBillCountryCode(input.readUTF());
                profile.setNationalCountryCode(input.readUTF());
                profile.setRatingTableCode(input.readUTF());
                profile.setExtraServiceCode(input.readUTF());
                profile.setFhdExtraServiceCode(input.readUTF());
                // Index 9 is the first int field, since index 0 is the packed long and 1 to 8 are
                // strings. Example: a header with nine codes yields divisors 194 and 166, flag "O"
                // and thresholds 0.
                if (fieldCount > 9) profile.setDomesticDimDivisor(input.readInt()); else profile.setDomesticDimDivisor(194);
                if (fieldCount > 10) profile.setInternationalDimDivisor(input.readInt()); else profile.setInternationalDimDivisor(166);
                if (fieldCount > 11) profile.setOsDimFlag(input.readUTF()); else profile.setOsDimFlag("O");
                if (fieldCount > 12) profile.setDomesticDimThreshold(input.readInt()); else profile.setDomesticDimThreshold(0);
                if (fieldCount > 13) profile.setInternationalDimThreshold(input.readInt()); else profile.setInternationalDimThreshold(0);

                // Skip the fields this version does not know
                for (int i = 14; i < fieldCount; i++) {
                    // Each extra field is consumed by its type code so the next record starts at
                    // the right byte; a code outside 0 to 4 consumes nothing.
                    switch (fieldTypes[i]) {
                        case 0:
                            input.readShort();
                            break;
                        case 1:
                            input.readInt();
                            break;
                        case 2:
                            input.readLong();
                            break;
                        case 3:
                            input.readDouble();
                            break;
                        case 4:
                            input.readUTF();
                            break;
                    }
                }
                c.add(profile);
            }
        } catch (IOException e) {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", e);
        } finally {
            if (input != null) {
                try {
                    input.close();
                } catch (IOException ignore) {
                }
            }
        }
        return c;
    }

    /// <summary>
    /// Delegates to load, so lookups share its cache.
    /// </summary>
    public virtual GroundCustomerProfileCollection lookUpGroundCustomerProfile(string accountNumber, string shipCountryCode) {
        return load(accountNumber, shipCountryCode);
    }
}
}
