/*
 * Loads and saves the shared country, state and ZIP range table. The data lives in a text file
 * with a tilde-delimited header row and a binary copy beside it. load caches the collection under
 * the table path. fileload prefers the .txt.bin copy when it is newer than the text; otherwise it
 * parses the text and rewrites the binary copy. saveBinary and loadBinary share one layout (a type
 * header, a record count, then a long and six UTF strings per record in fixed order), so the two
 * must change together.
 */
using System;
using java.util;
using java.io;
using com.priravik.rate;
using com.priravik.rate.util;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.ground.dao.file{
	

	public class CountryStateZipDataAccess:FileDataAccessBase, CountryStateZipDataAccessInterface
	{
		public CountryStateZipDataAccess(DataAccessHelper helper):base(helper)
		{
		}
		
		public  virtual CountryStateZipCollection load()
		{
			// The key has no extension; fileload appends .txt, and the binary copy is that path
			// plus .bin.
			System.String ckey = helper.getDataDirectory() + '/' + "shared" + '/' + "country_state_zip";
			CountryStateZipCollection o = (CountryStateZipCollection) helper.getCache().get(ckey);
			// On a miss the result is loaded and cached, including an empty collection from a
			// missing file, so later calls reuse it.
			if(o == null)
			{
				o = fileload(ckey);
				helper.getCache().put(ckey, o);
			}
			return o;
		}
		
		public  virtual CountryStateZipCollection fileload(System.String filename)
		{
			return fileload(filename, true);
		}
		
		public  virtual CountryStateZipCollection fileload(System.String filename, bool binary)
		{
			CountryStateZip countryStateZip = null;
			CountryStateZipCollection countryStateZips = new CountryStateZipCollection();
			
			if(!(com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt")))
				filename = filename + ".txt";
			
			if(binary)
			{
				File datfile = new File(filename + ".bin");
				if(datfile.exists())
				{
					File txtfile = new File(filename);
					// File.lastModified yields 0 for a missing file, so an existing binary copy is
					// used when the text file is gone.
					if(txtfile.lastModified() < datfile.lastModified())
					{
						return loadBinary(filename);
					}
				}
			}
			
			BufferedReader reader = null;
			System.String[] colnames = null;
			try
			{
				reader = new BufferedReader(new FileReader(filename));
				colnames = null;
				System.String line = reader.readLine();
				// Column names from the first line are passed with each row, so every field is
				// requested by its header name rather than by position.
				colnames = Text.split(line, '~');
				while(reader.ready())
				{
					line = reader.readLine();
					System.String[] vals = Text.split(line, '~');
					countryStateZip = new CountryStateZip();
					countryStateZip.setCountryCode(getValueFromFile(colnames, vals, "cntry_cd"));
					countryStateZip.setEffectiveCountryCode(getValueFromFile(colnames, vals, "eff_cntry_cd"));
					countryStateZip.setFromZip(getValueFromFile(colnames, vals, "from_zip"));
					countryStateZip.setToZip(getValueFromFile(colnames, vals, "to_zip"));
					countryStateZip.setStateCode(getValueFromFile(colnames, vals, "st_cd"));
					countryStateZip.setStateDesc(getValueFromFile(colnames, vals, "st_dscrp_"));
					
					countryStateZips.add(countryStateZip);
				}
			}
			catch(FileNotFoundException)
			{
				// A missing text file gives an empty collection and skips writing a binary copy.
				return countryStateZips;
			}
			catch(IOException ioex)
			{
				throw new RatingException(208, "Unable to access Ground data", ioex);
			}
			finally
			{
				try
				{
					if(reader != null)
						reader.close();
				}
				catch(IOException){}
			}

			if(binary)
			{
				try
				{
					saveBinary(countryStateZips, filename);
				}
				catch(RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return countryStateZips;
		}

		public  virtual void  save(CountryStateZipCollection c, System.String filename)
		{
			save(c, filename, true);
		}
		
		/// <summary>
		/// The filename is ignored; records go to the given zip stream, which saveBinary leaves
		/// open.
		/// </summary>
		public  virtual void  save(CountryStateZipCollection c, System.String filename, java.util.zip.ZipOutputStream @out)
		{
			saveBinary(c, @out);
		}
		
		public  virtual void  save(CountryStateZipCollection c, System.String filename, bool binary)
		{
			IOException ioe;
			if(binary)
			{
				try
				{
					saveBinary(c, filename);
				}
				catch (IOException ioex)
				{
					ioe = ioex;
					throw new RatingException(208, "Unable to access Ground data", ioe);
				}
				return ;
			}
			
			PrintStream ps = null;
			try
			{
				if(!(com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt")))
					filename = filename + ".txt";
				
				ps = new PrintStream(new FileOutputStream(filename));
				// These header names match the ones fileload looks up, so a saved text file loads
				// back.
				ps.println("cntry_cd~eff_cntry_cd~from_zip~to_zip~st_cd~st_dscrp_");
				Iterator itr = c.iterator();
				while(itr.hasNext())
				{
					CountryStateZip o = (CountryStateZip) itr.next();
					System.String line = "";
					line = line + this.safeString(o.getCountryCode());
					line = line + "~" + this.safeString(o.getEffectiveCountryCode());
					line = line + "~" + this.safeString(o.getFromZip());
					line = line + "~" + this.safeString(o.getToZip());
					line = line + "~" + this.safeString(o.getStateCode());
					line = line + "~" + this.safeString(o.getStateDesc());
					ps.println(line);
				}
			}
			catch (IOException ioex)
			{
				ioe = ioex;
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				if(ps != null)
					ps.close();
			}
		}
		
		private  long  encodeBooleans(CountryStateZip o)
		{
			long packedBooleans = 0;
			return packedBooleans;
		}
		
		private  void  decodeBooleans(long packedBooleans, CountryStateZip o)
		{
		}

		public  virtual void  saveBinary(CountryStateZipCollection c, System.String filename)
		{
			try
			{
				if(!(com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt")))
					filename = filename + ".txt";
				filename = filename + ".bin";
				BufferedOutputStream fos = new BufferedOutputStream(new FileOutputStream(filename));
				saveBinary(c, fos);
			}
			catch (IOException ioex)
			{
				IOException ioe;
				ioe = ioex;
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}
		
		public  virtual void  saveBinary(CountryStateZipCollection c, OutputStream os)
		{
			CountryStateZipDataAccess dao = this;
			DataOutputStream dos = null;
			try
			{
				// The header written next declares seven fields, one long followed by six strings,
				// matching the writes in the loop.
				dos = new DataOutputStream(os);
				// -- The field types:
				// --  0:short, 1:int, 2:long, 3:double, 4:String
				dos.writeUTF("02,04,04,04,04,04,04");
				
				// -- Write the number of records
				dos.writeLong(c.size());
				
				Iterator itr = c.iterator();
				while(itr.hasNext())
				{
					CountryStateZip o = (CountryStateZip) itr.next();
					
					// The leading long comes from encodeBooleans, which yields 0 for every record;
					// loadBinary passes it to decodeBooleans.
					dos.writeLong(dao.encodeBooleans(o));
					dos.writeUTF(safeString(o.getCountryCode()));
					dos.writeUTF(safeString(o.getEffectiveCountryCode()));
					dos.writeUTF(safeString(o.getFromZip()));
					dos.writeUTF(safeString(o.getToZip()));
					dos.writeUTF(safeString(o.getStateCode()));
					dos.writeUTF(safeString(o.getStateDesc()));
				}
			}
			catch (IOException ioex)
			{
				IOException ioe;
				ioe = ioex;
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// A stream stays open only when its runtime class is exactly ZipOutputStream, so
				// further entries can be written to it; any other stream, including the file
				// stream from saveBinary(filename), is closed here.
				if(dos != null && !com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName(), "java.util.zip.ZipOutputStream"))
				{
					try
					{
						dos.close();
					}
					catch (IOException){}
				}
			}
		}
		
		public  virtual CountryStateZipCollection loadBinary(System.String filename)
		{
			CountryStateZipDataAccess dao = this;
			CountryStateZipCollection countryStateZipColl = new CountryStateZipCollection();
			DataInputStream dis = null;
			try
			{
				if(!(com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt")))
					filename = filename + ".txt";
				filename = filename + ".bin";
				
				dis = new DataInputStream(new BufferedInputStream(new FileInputStream(filename)));
				// -- The field types:
				// --  0:short, 1:int, 2:long, 3:double, 4:String
				System.String[] colLine = Text.split(dis.readUTF(), ',');
				// numFields comes from the stored header rather than a constant, so the skip loop
				// can step over any fields listed after the seven known ones.
				int numFields = colLine.Length;
				int[] colTypes;
				colTypes = new int[numFields];
				int i;
				for(i = 0; i < numFields; i++)
					colTypes[i] = Text.parseInt(colLine[i]);
				
				long numRec = dis.readLong();
				
				// Records are read in the exact order saveBinary wrote them; a truncated file ends
				// in an IOException, reported as RatingException 208.
				for(long j = 0; j < numRec; j++)
				{
					CountryStateZip o = new CountryStateZip();
					dao.decodeBooleans(dis.readLong(), o);
					o.setCountryCode(dis.readUTF());
					o.setEffectiveCountryCode(dis.readUTF());
					o.setFromZip(dis.readUTF());
					o.setToZip(dis.readUTF());
					o.setStateCode(dis.readUTF());
					o.setStateDesc(dis.readUTF());
					
					// Begins at 7 and stops before numFields, so with the current seven-field
					// header no extra fields are skipped; fields after the seven written ones are
					// handled from index 7.
					for(i = 7; i < numFields; i++)
					{
						// -- Read an skip any columns that may come after the required columns (only if added in the future).
						switch (colTypes[i])
						{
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
					
					countryStateZipColl.add(o);
				}
			}
			catch (IOException ioex)
			{
				IOException ioe;
				ioe = ioex;
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				if(dis != null)
				{
					try
					{
						dis.close();
					}
					catch (IOException){}
				}
			}
			
			return countryStateZipColl;
		}
	}
}
