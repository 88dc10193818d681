using System;

using Text = com.priravik.rate.util.Text;
using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;
using ClearanceEntryFeeWaiver = com.priravik.rate.ground.Entities.ClearanceEntryFeeWaiver;
using ClearanceEntryFeeWaiverCollection=com.priravik.rate.ground.Entities.ClearanceEntryFeeWaiverCollection;
using RatingException = com.priravik.rate.RatingException;

namespace com.priravik.rate.ground.dao.file
{
	/// <summary>
	/// Reads and writes clearance entry fee waiver tables as '~'-delimited text and as a .txt.bin
	/// binary cache.
	/// </summary>
	public class ClearanceEntryFeeWaiverDataAccess:FileDataAccessBase, ClearanceEntryFeeWaiverDataAccessInterface
	{
		/*
		* Constructor for the clearance entry fee waiver file data access
		* @param Data Access Helper Object
		*/
		public ClearanceEntryFeeWaiverDataAccess(DataAccessHelper helper):base(helper)
		{
		}
		/* 
		* Loads the clearance entry fee waivers of an account, using the cache when available.
		*/
		public virtual ClearanceEntryFeeWaiverCollection load(String accountNumber)
		{
			// The file path is also the cache key, so each account is cached separately.
			String filename = helper.getDataDirectory() + "/" + accountNumber + "/clrnc_entr_fee_waivr";
			
			ClearanceEntryFeeWaiverCollection c = (ClearanceEntryFeeWaiverCollection) helper.getCache().get(filename);
			if (c == null)
			{
				// An empty collection is also cached, including one returned when the file is
				// missing.
				c = fileload(filename);
				helper.getCache().put(filename, c);
			}
			return c;
		}
		/* 	This method reads an ascii clearance entry fee waiver input file and creates a ClearanceEntryFeeWaiverCollection of ClearanceEntryFeeWaiver objects.
		Each entry in the input file will result in a ClearanceEntryFeeWaiver object being created and inserted into the collection.
		The binary flag is true.
		@param filename the input file's name (.txt will be appended if there is no file type designation)
		@return ClearanceEntryFeeWaiverCollection the ClearanceEntryFeeWaiver collection.
		*/
		public virtual ClearanceEntryFeeWaiverCollection fileload(String filename)
		{
			return fileload(filename, true);
		}
		/* 	This method reads an ascii clearance entry fee waiver input file and creates a collection of ClearanceEntryFeeWaiver objects.
		Each entry in the input file will result in a ClearanceEntryFeeWaiver object being created and inserted into the collection.
		@param filename the input file's name (.txt will be appended if there is no file type designation)
		@param binary if true and a binary file newer than the ascii file exists then the binary will be loaded. 
		Otherwise, if true, the binary file will be created.	
		@return ClearanceEntryFeeWaiverCollection the ClearanceEntryFeeWaiver collection.
		@throws RatingException if a file IO error occurs.
		*/
		public virtual ClearanceEntryFeeWaiverCollection fileload(String filename, bool binary)
		{
			ClearanceEntryFeeWaiver ClearanceEntryFeeWaiverRec = null;
			ClearanceEntryFeeWaiverCollection tc = new ClearanceEntryFeeWaiverCollection();

			// The extension check ignores case; the binary name is always the .txt name plus
			// ".bin".
			if (! filename.ToLower().EndsWith(".txt"))
				filename += ".txt";
			if (binary == true)
			{
				// then check for existence of binary
				java.io.File fb = new java.io.File(filename + ".bin");
				if (fb.exists() == true)
				{
					java.io.File f = new java.io.File(filename);
					// The binary is used only if it is strictly newer than the text file;
					// otherwise the text is parsed and the binary is rewritten.
					if (f.lastModified() < fb.lastModified()) 
						return loadBinary(filename);
				}
			}
			java.io.BufferedReader reader = null;
			String[] headerFields = null;
			String s;
			try
			{
				reader = new java.io.BufferedReader(new java.io.FileReader(filename));
				s = reader.readLine();
				// The first line is the header; fields are found by header name, so the column
				// order may vary.
				headerFields = Text.split(s, '~');
				// ready() only reports buffered input, so reading stops when no more is
				// immediately available.
				while (reader.ready())
				{
					s = reader.readLine();
					String[] fields = Text.split(s, '~');
					
					ClearanceEntryFeeWaiverRec = new ClearanceEntryFeeWaiver();
					
					ClearanceEntryFeeWaiverRec.setAccountNumber(getValueFromFile(headerFields, fields, "acct_nbr"));
					
					ClearanceEntryFeeWaiverRec.setBusinessServiceCode(getValueFromFile(headerFields, fields, "bus_svc_cd"));                                                                             
					ClearanceEntryFeeWaiverRec.setEffectiveDate(Text.parseLong(getValueFromFile(headerFields, fields, "waivr_eff_date")));
					ClearanceEntryFeeWaiverRec.setExpirationDate(Text.parseLong(getValueFromFile(headerFields, fields, "waivr_expr_date")));
					
					ClearanceEntryFeeWaiverRec.setOriginCountry(getValueFromFile(headerFields, fields, "orig_cntry_cd"));
					
					ClearanceEntryFeeWaiverRec.setDestCountry(getValueFromFile(headerFields, fields, "dest_cntry_cd"));
                    
					ClearanceEntryFeeWaiverRec.setWaiverCode(getValueFromFile(headerFields, fields, "waivr_cd"));
					
					ClearanceEntryFeeWaiverRec.setWaiverPct(Text.parseDouble(getValueFromFile(headerFields, fields, "waivr_pct")));
					tc.add(ClearanceEntryFeeWaiverRec);
				}
			}
			catch (java.io.FileNotFoundException)
			{
				// A missing text file yields an empty collection, which is not saved as a binary.
				return tc;
			}
			catch (java.io.IOException ex)
			{
				throw new RatingException(208, "Unable to access Ground data", ex);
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
			if (binary == true)
			{
				try
				{
					saveBinary(tc, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return tc;
		}
		/* 	This method saves a ClearanceEntryFeeWaiverCollection as a binary file.
		@param c the ClearanceEntryFeeWaiver collection to save.
		@param filename the output file's name
		@throws RatingException if a file IO error occurs.
		*/
		public virtual void save(ClearanceEntryFeeWaiverCollection c, String filename)
		{
			save(c, filename, true);
		}
		/* 	This method saves a ClearanceEntryFeeWaiverCollection in binary form to a zip output stream.
		@param c the ClearanceEntryFeeWaiver collection to save.
		@param filename the output file's name (not used)
		@param out the zip output stream to write to
		@throws RatingException if a file IO error occurs.
		*/
		public virtual void save(ClearanceEntryFeeWaiverCollection c, String filename, java.util.zip.ZipOutputStream @out)
		{
			 // The stream is left open because saveBinary does not close a ZipOutputStream.
			 saveBinary(c, @out);
		}
		/* 	This method saves a ClearanceEntryFeeWaiverCollection as an ascii or binary file.
		@param c the ClearanceEntryFeeWaiver collection to save.
		@param filename the output file's name (for ascii, .txt will be appended if no file type designation)
		@param binary if true then the binary version is saved instead of the ascii version.
		@throws RatingException if a file IO error occurs.
		*/
		public virtual void save(ClearanceEntryFeeWaiverCollection c, String filename, bool binary)
		{
			if (binary == true) 
			{
				try
				{
					saveBinary(c, filename);
				}
				catch (java.io.IOException ioe)
				{
					throw new RatingException(208, "Unable to access Ground data", ioe);
				}
			}
			else
			{
				java.io.PrintStream cew = null;
				try
				{
					if (! filename.ToLower().EndsWith(".txt"))
						filename += ".txt";
					cew = new java.io.PrintStream(new java.io.FileOutputStream(filename));
					// The header names match those read in fileload, so a saved text file can be
					// loaded again.
					cew.println("acct_nbr~bus_svc_cd~waivr_eff_date~waivr_expr_date~orig_cntry_cd~dest_cntry_cd~waivr_cd~waivr_pct");
					java.util.Iterator iter = c.iterator();
					while (iter.hasNext())
					{
						ClearanceEntryFeeWaiver o = (ClearanceEntryFeeWaiver) iter.next();
						String s = "";
						s += safeString(o.getAccountNumber());
						s += "~" + safeString(o.getBusinessServiceCode());
						s += "~" + (o.getEffectiveDate());
						s += "~" + (o.getExpirationDate());
						s += "~" + safeString(o.getOriginCountry());
						s += "~" + safeString(o.getDestCountry());
						s += "~" + safeString(o.getWaiverCode());
						s += "~" + java.lang.Double.toString(o.getWaiverPct());
						cew.println(s);
						s = "";
					}
				}
				catch (java.io.IOException ioe)
				{
					throw new RatingException(208, "Unable to access Ground data", ioe);
				}
				finally
				{
					if (cew != null)
						cew.close();
				}
			}
		}
		/* Encode booleans for binary file */
		private long encodeBooleans(ClearanceEntryFeeWaiver o)
		{
			// No flags are packed, but the long is still written so the binary layout stays fixed.
			long packedBooleans = 0;
			
			return packedBooleans;
		}
		/* Decode booleans for binary file */
		private void  decodeBooleans(long packedBooleans, ClearanceEntryFeeWaiver o)
		{
			
		}
		/* 	This method saves a ClearanceEntryFeeWaiverCollection as a binary file.
		@param c the ClearanceEntryFeeWaiver collection to save.
		@param filename the output file's name (.txt will be appended if none specified, .bin will be appended always)
		@throws RatingException if a file IO error occurs.
		*/
		public virtual void saveBinary(ClearanceEntryFeeWaiverCollection c, String filename)
		{
			try
			{
				if (! filename.ToLower().EndsWith(".txt"))
					filename += ".txt";
				filename += ".bin";
				
				java.io.FileOutputStream fs = new java.io.FileOutputStream(filename);
				java.io.BufferedOutputStream bs = new java.io.BufferedOutputStream(fs);
				saveBinary(c, bs);
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}
		/* 	This method saves a ClearanceEntryFeeWaiverCollection in binary form to a stream. */
		public virtual void saveBinary(ClearanceEntryFeeWaiverCollection c, java.io.OutputStream os)
		{
			ClearanceEntryFeeWaiverDataAccess p = this;
			java.io.DataOutputStream dos = null;
			try
			{
				dos = new java.io.DataOutputStream(os);
				
				// write out header (for future revisions)
				dos.writeUTF("02,04,04,02,02,04,04,04,03");
				
				// tell how many records to expect
				dos.writeLong((long) c.size());
				
				// write entries
				java.util.Iterator iter = c.iterator();
				while (iter.hasNext())
				{
					ClearanceEntryFeeWaiver o = (ClearanceEntryFeeWaiver) iter.next();
					dos.writeLong(p.encodeBooleans(o));
					dos.writeUTF(safeString(o.getAccountNumber()));
					
					dos.writeUTF(safeString(o.getBusinessServiceCode()));
					
					dos.writeLong(o.getEffectiveDate());
					
					dos.writeLong(o.getExpirationDate());
					
					dos.writeUTF(safeString(o.getOriginCountry()));
					
					dos.writeUTF(safeString(o.getDestCountry()));
					
					dos.writeUTF(safeString(o.getWaiverCode()));
					
					dos.writeDouble(o.getWaiverPct());
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// A zip stream is left open so more entries can follow; the type check is by full
				// type name.
				if (dos != null && os.GetType().FullName != "java.util.zip.ZipOutputStream")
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
		/* 	This method loads a ClearanceEntryFeeWaiverCollection from a binary file.
		@param filename the input file's name (.txt will be appended if none specified, .bin will be appended always)
		@throws RatingException if a file IO error occurs.
		*/
		public virtual ClearanceEntryFeeWaiverCollection loadBinary(String filename)
		{
			ClearanceEntryFeeWaiverDataAccess p = this;
			ClearanceEntryFeeWaiverCollection tc = new ClearanceEntryFeeWaiverCollection();
			
			java.io.DataInputStream dis = null;
			try
			{
				if (! filename.ToLower().EndsWith(".txt"))
					filename += ".txt";
				filename += ".bin";
				
				java.io.FileInputStream fs = new java.io.FileInputStream(filename);
				java.io.BufferedInputStream bs = new java.io.BufferedInputStream(fs);
				dis = new java.io.DataInputStream(bs);
				
				String[] format = Text.split(dis.readUTF(), ',');
				int n_length = format.Length;
				int[] formatDecoded = new int[n_length];
				for (int i = 0; i < n_length; i++)
					formatDecoded[i] = Text.parseInt(format[i]);
				for (long r = dis.readLong(); -- r >= 0; )
				{
					ClearanceEntryFeeWaiver o = new ClearanceEntryFeeWaiver();
					p.decodeBooleans(dis.readLong(), o);
					o.setAccountNumber(dis.readUTF());
					o.setBusinessServiceCode(dis.readUTF());
					o.setEffectiveDate(dis.readLong());
					o.setExpirationDate(dis.readLong());
					o.setOriginCountry(dis.readUTF());
					o.setDestCountry(dis.readUTF());
					o.setWaiverCode(dis.readUTF());
					o.setWaiverPct(dis.readDouble());
					// Fields past the eight known ones are skipped by type code: 0 short, 1 int, 2
					// long, 3 double, 4 UTF. With the current header, which has nine codes,
					// nothing is skipped.
					for (int i = 9; i < n_length; i ++)
					{
						switch (formatDecoded[i])
						{
						    case 0:  dis.readShort(); break;
						    case 1:  dis.readInt(); break;
						    case 2:  dis.readLong(); break;
						    case 3:  dis.readDouble(); break;
						    case 4:  dis.readUTF(); break;
						}
					}
					tc.add(o);
				}
			}
			catch (java.io.IOException ioe)
			{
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
			return tc;
		}
		// query methods
		public virtual ClearanceEntryFeeWaiverCollection lookUpClearanceEntryFeeWaiver(String accountNumber, String originCountry, String destCountry, long ship_date)
		{
			ClearanceEntryFeeWaiverCollection lc = load(accountNumber);
			ClearanceEntryFeeWaiverCollection rlc = new ClearanceEntryFeeWaiverCollection();
			for (int i = 0; i < lc.size(); i ++)
			{
				ClearanceEntryFeeWaiver cefee = lc.get(i);
				// All matches are returned, not just the first; the date bounds are inclusive on
				// both ends.
				if ((String.Compare(accountNumber, cefee.getAccountNumber()) == 0) && (String.Compare(originCountry, cefee.getOriginCountry()) == 0) && (String.Compare(destCountry, cefee.getDestCountry()) == 0) && ((long) ship_date >= (long) cefee.getEffectiveDate() && (long) ship_date <= (long) cefee.getExpirationDate()))
				{
					rlc.add(cefee);
				}
			}
			return rlc;
		}
	}
}
