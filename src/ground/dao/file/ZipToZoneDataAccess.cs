/*
 * Reads and writes the shared ground zip-to-zone table, where each row holds an origin zip, a low
 * and a high destination zip, and a zone. load builds the path from the helper's data directory
 * and returns the collection cached under that path, or reads it with fileload and then caches it.
 * fileload reads a tilde-separated text file with a header line, but prefers a ".bin" copy when
 * that copy is newer, and after a text read it writes such a copy. saveBinary and loadBinary share
 * one layout: a type header, a row count, then one long and four ints per row.
 */
namespace com.priravik.rate.ground.dao.file
{
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	using ZipToZoneCollection = com.priravik.rate.ground.Entities.ZipToZoneCollection;
	using ZipToZone = com.priravik.rate.ground.Entities.ZipToZone;
	using RatingException = com.priravik.rate.RatingException;
	using Text = com.priravik.rate.util.Text;
	
	
	public class ZipToZoneDataAccess : FileDataAccessBase, ZipToZoneDataAccessInterface
	{
		public ZipToZoneDataAccess(DataAccessHelper helper) : base(helper)
		{
		}
		
		public virtual ZipToZoneCollection load()
		{
			//check to see if it's already loaded
			System.String filename = helper.getDataDirectory() + "/" + "shared/zip_to_zone";
			// The cache key is the path without ".txt", so helpers that share a cache and a data
			// directory share one collection; nothing here refreshes it once stored.
			ZipToZoneCollection zipToZoneCollection = (ZipToZoneCollection) helper.getCache().get(filename);
			//if its not loaded then load it
			if (zipToZoneCollection == null)
			{
				zipToZoneCollection = fileload(filename);
				helper.getCache().put(filename, zipToZoneCollection);
			}
			return zipToZoneCollection;
		}
		
		public virtual ZipToZoneCollection fileload(System.String filename)
		{
			// Defaults to binary mode, which can both read and write the ".txt.bin" copy.
			return fileload(filename, true);
		}
		
		public virtual ZipToZoneCollection fileload(System.String filename, bool binary)
		{
			ZipToZone zipToZone = null;
			ZipToZoneCollection zipToZoneCollection = new ZipToZoneCollection();
			
			// Lets callers pass the path with or without ".txt"; the check ignores case, so a name
			// ending in ".TXT" is kept as it is.
			if (!(filename.ToLower().EndsWith(".txt")))
				filename = filename + ".txt";
			
			if (binary)
			{
				//check to see if there is a binary version of the file
				//if there is, check that it is newer than the text file
				//if it is newer, call LoadList_bin, otherwise continue
				//with the text file load
				java.io.File fileBin = new java.io.File(filename + ".bin");
				
				if (fileBin.exists())
				{
					java.io.File textFile = new java.io.File(filename);
					
					// java.io.File.lastModified returns 0 for a missing file, so a binary copy
					// with no text file beside it is still loaded. When the text file is as new as
					// the copy or newer, the text is read instead, which picks up edits to it.
					if (textFile.lastModified() < fileBin.lastModified())
						return loadBinary(filename);
				}
			}
			java.io.BufferedReader reader = null;
			try
			{
				//open the file
				reader = new java.io.BufferedReader(new java.io.FileReader(filename));
				
				System.String[] data = null;
				System.String inputLine = reader.readLine();
				
				// The first line is the header; it is passed, with each row and a column name, to
				// getValueFromFile to fetch the four values.
				data = Text.split(inputLine, '~');
				
				// Loops while the reader reports more input; each further line becomes one
				// ZipToZone, added in file order.
				while (reader.ready())
				{
					inputLine = reader.readLine();
					
					//create a ZTZ object
					zipToZone = new ZipToZone();
					System.String[] vals = Text.split(inputLine, '~');
					
					//fill it
					
					zipToZone.setOriginZip(Text.parseInt(getValueFromFile(data, vals, "orig_zip")));
					zipToZone.setDestZipLow(Text.parseInt(getValueFromFile(data, vals, "dest_zip_low")));
					zipToZone.setDestZipHigh(Text.parseInt(getValueFromFile(data, vals, "dest_zip_high")));
					zipToZone.setZone(Text.parseInt(getValueFromFile(data, vals, "zone")));
					
					//put it on the vector
					
					zipToZoneCollection.add(zipToZone);
				}
			}
			catch (java.io.FileNotFoundException)
			{
				// A missing text file gives an empty collection. Because this returns from the
				// catch, no binary copy is written, and load still caches the empty result.
				return zipToZoneCollection;
			}
			catch (java.io.IOException ioe)
			{
				// Any other read failure becomes RatingException 208 with the cause attached; the
				// finally block closes the reader either way.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
                try
                {
                    if (reader != null)
                        reader.close();
                }
                catch (java.io.IOException)
                {
                }
			}
			if (binary)
			{
				try
				{
					saveBinary(zipToZoneCollection, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			
			
			return zipToZoneCollection;
		}
		
		public virtual void  save(ZipToZoneCollection p_twoZoneCollection, System.String p_filename)
		{
			// The two-argument save writes only the binary copy, not the text file.
			save(p_twoZoneCollection, p_filename, true);
		}
		
		public virtual void  save(ZipToZoneCollection p_twoZoneCollection, System.String p_filename, java.util.zip.ZipOutputStream p_zipOut)
		{
			// saveBinary does not close a ZipOutputStream, so the caller can add more entries and
			// must close the stream itself.
			saveBinary(p_twoZoneCollection, p_zipOut);
		}
		
		/// <summary>
		/// In binary mode the data is written to the same ".txt.bin" name that loadBinary reads.
		/// </summary>
		public virtual void  save(ZipToZoneCollection p_twoZoneCollection, System.String p_filename, bool binary)
		{
			if (binary)
			{
				try
				{
					//write the binary copy
					saveBinary(p_twoZoneCollection, p_filename);
				}
				catch (java.io.IOException ioe)
				{
					throw new RatingException(208, "Unable to access Ground data", ioe);
				}
				return ;
			}
			java.io.PrintStream prmsStream = null;
			try
			{
				//open the file
				if (!(p_filename.ToLower().EndsWith(".txt")))
					p_filename = p_filename + ".txt";
				// The text form mirrors what fileload reads: one header line naming the four
				// columns, then each row's four integers joined by '~'. Example: origin 100, range
				// 200 to 299 and zone 5 give "100~200~299~5". FileOutputStream replaces any
				// existing file.
				prmsStream = new java.io.PrintStream(new java.io.FileOutputStream(p_filename));
				
				//come up with a SINGLE header and export it
				prmsStream.println("orig_zip~dest_zip_low~dest_zip_high~zone");
				
				//for each object in the vector
				System.String outLine = "";
				java.util.Iterator iter = p_twoZoneCollection.iterator();
				while (iter.hasNext())
				{
					ZipToZone thisElement = (ZipToZone) iter.next();
					//create a String of the values sep'd by a tilde '~'
					
					outLine = outLine + System.Convert.ToString(thisElement.getOriginZip());
					outLine = outLine + "~" + System.Convert.ToString(thisElement.getDestZipLow());
					outLine = outLine + "~" + System.Convert.ToString(thisElement.getDestZipHigh());
					outLine = outLine + "~" + System.Convert.ToString(thisElement.getZone());
					//print out the string
                    prmsStream.println(outLine);
					outLine = "";
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				if (prmsStream != null)
					prmsStream.close();
			}
		}
		
		private long encodeBooleans(ZipToZone o)
		{
			long packedBooleans = 0;
			
			return packedBooleans;
		}
		
		private void  decodeBooleans(long packedBooleans, ZipToZone o)
		{
		}
		
		public virtual void  saveBinary(ZipToZoneCollection p_twoZoneCollection, System.String p_filename)
		{
			try
			{
				if (!(p_filename.ToLower().EndsWith(".txt")))
					p_filename = p_filename + ".txt";
				p_filename = p_filename + ".bin";
				
				// The stream is handed to the stream overload, which closes it after writing.
				java.io.OutputStream bos = new java.io.BufferedOutputStream(new java.io.FileOutputStream(p_filename));
				
				saveBinary(p_twoZoneCollection, bos);
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}

		public virtual void  saveBinary(ZipToZoneCollection p_twoZoneCollection, java.io.OutputStream os)
		{
			java.io.DataOutputStream dos = null;
			try
			{
				// The UTF header written next lists five type codes that loadBinary decodes with
				// its switch: 2 for the long written first in each row, then 1 for each of the
				// four ints. The row count follows as a long, so the reader knows how many records
				// to expect.
				dos = new java.io.DataOutputStream(os);
				
				// suppose we need to save
				
				dos.writeUTF("02,01,01,01,01");
				
				dos.writeLong((long) p_twoZoneCollection.size());
				
				java.util.Iterator iter = p_twoZoneCollection.iterator();
				while (iter.hasNext())
				{
					ZipToZone o = (ZipToZone) iter.next();
					dos.writeLong(encodeBooleans(o));
					dos.writeInt(o.getOriginZip());
					dos.writeInt(o.getDestZipLow());
					dos.writeInt(o.getDestZipHigh());
					dos.writeInt(o.getZone());
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
                if (dos != null)
                {
                    // A ZipOutputStream is left open, since closing the data stream would close it
                    // too; for any other stream, the close also flushes the buffered file output.
                    if (!(os.GetType().FullName.Equals("java.util.zip.ZipOutputStream")))
                    {
                        try
                        {
                            dos.close();
                        }
                        catch (java.io.IOException)
                        {
                        }
                    }
                }
			}
		}
		
		public virtual ZipToZoneCollection loadBinary(System.String filename)
		{
			ZipToZoneCollection twoZoneCollection = new ZipToZoneCollection();
			java.io.DataInputStream dis = null;
			try
			{
				if (!(filename.ToLower().EndsWith(".txt")))
					filename = filename + ".txt";
				filename = filename + ".bin";
				dis = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				
				// The type codes are read back from the header. Five codes match the five values
				// read per row, so the skip loop below runs only when more columns are listed; for
				// example, a sixth code 4 makes each row skip one UTF string after the zone.
				System.String[] types = Text.split(dis.readUTF(), ',');
				int no_of_cols = types.Length;
				
				int[] typesInt = new int[no_of_cols];
				for (int i = 0; i < no_of_cols; i++)
				{
					typesInt[i] = Text.parseInt(types[i]);
				}
				
				long count = dis.readLong();
				for (long i = 0; i < count; i++)
				{
					ZipToZone o = new ZipToZone();
					
					decodeBooleans(dis.readLong(), o);
					
					o.setOriginZip(dis.readInt());
					o.setDestZipLow(dis.readInt());
					o.setDestZipHigh(dis.readInt());
					o.setZone(dis.readInt());
					//All the fields will be filled in the above manner so this is an extra
					for (int column = 5; column < no_of_cols; column++)
					{
						// Each extra column is read and discarded according to its code: 0 short,
						// 1 int, 2 long, 3 double, 4 UTF string; any other code reads nothing.
						switch (typesInt[column])
						{
							
							case 0:  dis.readShort();
								break;
							
							case 1:  dis.readInt();
								break;
							
							case 2:  dis.readLong();
								break;
							
							case 3:  dis.readDouble();
								break;
							
							case 4:  dis.readUTF();
								break;
							
							default:
								break;
						}
					}
					twoZoneCollection.add(o);
				}
			}
			catch (java.io.IOException ioe)
			{
				// A truncated file, with fewer rows than the count, ends in an EOF IOException and
				// becomes RatingException 208, so no partial collection is returned.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
                if (dis != null)
                {
                    try
                    {
                        dis.close();
                    }
                    catch (java.io.IOException)
                    {
                    }
                }
			}
			
			return twoZoneCollection;
		}

        public virtual ZipToZoneCollection lookUpDomZone(int originZip, int dest_zip)
        {
            // Goes through load, so the table is read once per cache and the collection does the
            // range search.
            ZipToZoneCollection zone_list = load();
            return zone_list.lookUpDomZone(originZip, dest_zip);
        }
	}
}
