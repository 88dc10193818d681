/*
 * Reads and writes the multi-weight-enabled account list as a "~"-separated text file with a
 * header row, plus a binary copy named with ".bin" added. load takes the list from the helper's
 * cache or, on a miss, reads it through fileload and caches it; lookUpMultiWeightEnabled filters
 * that list by account number. fileload prefers the binary copy when it is newer than the text
 * file, otherwise parses the text and rewrites the binary copy. saveBinary and loadBinary share
 * one layout: type header, record count, then a long and a string per record.
 */
namespace com.priravik.rate.ground.dao.@file;

[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/MultiWeightEnabledDataAccessInterface;")]
public class MultiWeightEnabledDataAccess
    : FileDataAccessBase, MultiWeightEnabledDataAccessInterface
{
    public MultiWeightEnabledDataAccess(DataAccessHelper helper)
        : base(helper)
    {
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection load()
    {
        // The cache key is the full path without the .txt extension; fileload appends it, so the
        // file read is <dataDirectory>/shared/vw_multi_weight_distinct.txt.
        string fn = new java.lang.StringBuffer().append(helper.getDataDirectory()).append("/shared/vw_multi_weight_distinct").ToString();
        com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c = (com.priravik.rate.ground.Entities.MultiWeightEnabledCollection)helper.getCache().get(fn);
        // Only a cache miss touches the disk; later calls for the same data directory get whatever
        // the cache holds under this key.
        if (c == null)
        {
            c = fileload(fn);
            helper.getCache().put(fn, c);
        }
        return c;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection fileload(string filename)
    {
        // Defaults to binary mode, so a plain fileload both tries the .bin copy first and
        // refreshes it after a text read.
        return fileload(filename, true);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection fileload(string filename, bool binary)
    {
        com.priravik.rate.ground.Entities.MultiWeightEnabled o = null;
        com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c = new com.priravik.rate.ground.Entities.MultiWeightEnabledCollection();
        // The check is case-insensitive: "list" becomes "list.txt", while "LIST.TXT" is kept as
        // given.
        if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
            filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();

        if (binary)
        {
            java.io.File binFile = new java.io.File(new java.lang.StringBuffer().append(filename).append(".bin").ToString());
            if (binFile.exists())
            {
                java.io.File textFile = new java.io.File(filename);
                // The binary copy is used only when strictly newer than the text file;
                // java.io.File.lastModified gives 0 for a missing file, so a .bin with no text
                // file beside it is still loaded.
                if (textFile.lastModified() < binFile.lastModified())
                    return (loadBinary(filename));
            }
        }
        
        java.io.BufferedReader br = null;
        try
        {
            br = new java.io.BufferedReader((java.io.Reader)new java.io.FileReader(filename));
            string[] fields = (string[])null;
            string line = br.readLine();
            // The first line is the header row; its split fields are passed along with every data
            // row to getValueFromFile.
            fields = com.priravik.rate.util.Text.split(line, '~');

            // The update clause runs after each body, so each object is added to the collection
            // first and then gets its account number from the row just read, looked up under the
            // "account_number" header. Reading stops once ready() returns false.
            for(string[] current = null; br.ready(); o.setAccountNumber(getValueFromFile(fields, current, "account_number")))
            {
               line = br.readLine();
               current = com.priravik.rate.util.Text.split(line, '~');
               o = new com.priravik.rate.ground.Entities.MultiWeightEnabled();
               c.add(o);
            }

        }
        catch(java.io.FileNotFoundException fne)
        {
            // A missing text file is not an error: the empty collection is returned and no binary
            // copy is written.
            return (c);
        }
        catch(java.io.IOException ioe)
        {
            // Other read failures become RatingException code 208 with the IOException as its
            // cause.
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
        }
        finally
        {
            try
            {
                if(br != null)
                    br.close();
            }
            catch(java.io.IOException ioe1) { }
        }
        if(binary)
        {
            try
            {
                // Refreshes the .bin copy from the records just parsed, so the next binary-mode
                // read can skip the text parse while the text file stays older.
                saveBinary(c, filename);
            }
            catch(com.priravik.rate.RatingException)
            {
                // The binary copy is optional; the records from the text file are still returned.
            }
        }
        return (c);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual void save(com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c, string filename)
    {
        // Defaults to writing only the binary copy, not the text file.
        save(c, filename, true);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual void save(com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c, string filename, java.util.zip.ZipOutputStream @out)
    {
        // filename is not used; the records go straight into the zip stream, which saveBinary
        // leaves open so the caller can add further entries and close it.
        saveBinary(c, (java.io.OutputStream)@out);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual void save(com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c, string filename, bool binary)
    {
        // The binary branch writes to the ".txt.bin" name that loadBinary reads.
        if(binary)
           {
            try
            {
                saveBinary(c, filename);
            }
            catch(java.io.IOException ioe)
            {
                throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
            }
            return;
        }
        // The text branch writes an "account_number" header and one line per record, the same
        // shape fileload parses.
        java.io.PrintStream ps = null;
        try
        {
            if(!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
                filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();

            ps = new java.io.PrintStream((java.io.OutputStream)new java.io.FileOutputStream(filename));
            ps.println("account_number");
            for(java.util.Iterator it = c.iterator(); it.hasNext();)
            {
                com.priravik.rate.ground.Entities.MultiWeightEnabled o = (com.priravik.rate.ground.Entities.MultiWeightEnabled)it.next();
                string line = new java.lang.StringBuffer().append("").append(safeString(o.getAccountNumber())).ToString();
                ps.println(line);
            }

        }
        catch(java.io.IOException ioe)
        {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
        }
        finally
        {
            if(ps != null)
                ps.close();
        }
        return;
    }

    private long encodeBooleans(com.priravik.rate.ground.Entities.MultiWeightEnabled o)
    {
        long packedBooleans = 0L;
        return (packedBooleans);
    }

    private void decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.MultiWeightEnabled o)
    {
   }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual void saveBinary(com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c, string filename)
    {
        try
        {
            if(!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
                filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();

            // Always targets the binary name: "list" and "list.txt" both become "list.txt.bin",
            // the name fileload checks and loadBinary reads.
            filename = new java.lang.StringBuffer().append(filename).append(".bin").ToString();

            java.io.BufferedOutputStream bos = new java.io.BufferedOutputStream((java.io.OutputStream)new java.io.FileOutputStream(filename));

            // The buffered file stream is closed by the stream overload, since it is not a
            // ZipOutputStream.
            saveBinary(c, (java.io.OutputStream)bos);
        }
        catch(java.io.IOException ioe)
        {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
        }
        return;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual void saveBinary(com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c, java.io.OutputStream os)
    {
        java.io.DataOutputStream dos = null;
        try
        {
            dos = new java.io.DataOutputStream(os);
            // Type header: loadBinary splits it on commas, and with these two entries its loop
            // over extra fields from index 2 reads nothing more.
            dos.writeUTF("02,04");

            // The count goes out as a long before the records, and loadBinary reads that many
            // records back.
            dos.writeLong(c.size());
            for(java.util.Iterator it = c.iterator(); it.hasNext();)
            {
                com.priravik.rate.ground.Entities.MultiWeightEnabled o = (com.priravik.rate.ground.Entities.MultiWeightEnabled)it.next();

                // Each record is one long then one UTF string, in the order loadBinary reads them.
                dos.writeLong(encodeBooleans(o));
                // write all strings and numbers out
                dos.writeUTF(safeString(o.getAccountNumber()));
            }

        }
        catch(java.io.IOException ioe)
        {
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
        }
        finally
        {
            // Closing dos also closes the wrapped stream, so a ZipOutputStream is left open for
            // the caller; the check compares the exact class name, so a subclass of it would still
            // be closed.
            if(dos != null && !com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName(), "java.util.zip.ZipOutputStream"))
            {
                try
                {
                    dos.close();
                }
                catch(java.io.IOException e) { }
            }
        }
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection loadBinary(string filename)
    {
        com.priravik.rate.ground.Entities.MultiWeightEnabledCollection c = new com.priravik.rate.ground.Entities.MultiWeightEnabledCollection();
        java.io.DataInputStream dis = null;
        try
        {
            if(!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
                filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
            filename = new java.lang.StringBuffer().append(filename).append(".bin").ToString();
            dis = new java.io.DataInputStream((java.io.InputStream)new java.io.BufferedInputStream((java.io.InputStream)new java.io.FileInputStream(filename)));

            // Each header entry is a type code; the first two match the long and string read per
            // record, and any further entries name extra fields that are read and discarded.
            string typeHeader = dis.readUTF();
            string[] types = com.priravik.rate.util.Text.split(typeHeader, ',');
            int numFields = types.Length;
            int[] objectTypes = new int[numFields];
            for(int i = 0; i < numFields; i++)
                objectTypes[i] = com.priravik.rate.util.Text.parseInt(types[i]);

            long recordCount = dis.readLong();
            for(long record = 0L; record < recordCount; record++)
            {
                com.priravik.rate.ground.Entities.MultiWeightEnabled o = new com.priravik.rate.ground.Entities.MultiWeightEnabled();
                decodeBooleans(dis.readLong(), o);
                // read all strings and numbers in
                o.setAccountNumber(dis.readUTF());
                /// <summary>
                /// Codes 0 to 4 skip a short, int, long, double or UTF string; any other code reads
                /// nothing for that field.
                /// </summary>
                for(int j = 2; j < numFields; j++)
                {
                    switch(objectTypes[j])
                    {
                    default: 
                        break;

                    case 0:
                        dis.readShort();
                        break;

                    case 1:
                        dis.readInt();
                        break;

                    case 2:
                        dis.readLong();
                        break;

                    case 3:
                        dis.readDouble();
                        break;

                    case 4:
                        dis.readUTF();
                        break;
                    }
                }

                c.add(o);
            }

        }
        catch(java.io.IOException ioe)
        {
            // A missing .bin file also lands here, as a FileNotFoundException is an IOException,
            // and becomes code 208.
            throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
        }
        finally
        {
            if(dis != null)
            {
                try
                {
                    dis.close();
                }
                catch(java.io.IOException e) { }
            }
        }
        return (c);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
    public virtual com.priravik.rate.ground.Entities.MultiWeightEnabledCollection lookUpMultiWeightEnabled(string accountNumber)
    {
        // Scans the whole cached list on each call, keeping every entry whose account number
        // equals the argument exactly; no match gives an empty collection.
        com.priravik.rate.ground.Entities.MultiWeightEnabledCollection multiWeightEnabledCol = load();

        com.priravik.rate.ground.Entities.MultiWeightEnabledCollection foundMultiWeightEnabledCol = new com.priravik.rate.ground.Entities.MultiWeightEnabledCollection();
        for(int i = 0; i < multiWeightEnabledCol.size(); i++)
        {
            com.priravik.rate.ground.Entities.MultiWeightEnabled multiWeightEnabled = multiWeightEnabledCol.get(i);
            if(com.ms.vjsharp.lang.StringImpl.equals(multiWeightEnabled.getAccountNumber(), accountNumber))
            {
                foundMultiWeightEnabledCol.add(multiWeightEnabled);
            }
        }
        return (foundMultiWeightEnabledCol);
    }
}
