/*
 * Loads and saves per-account multi-weight rate records, either as '~'-delimited text files or as
 * a binary copy of the same records. load builds a path from the data directory, account, service
 * and country, returns the collection cached under that path if there is one, and otherwise calls
 * fileload and caches what it returns. fileload reads the binary copy when it is newer than the
 * text file; otherwise it parses the text and then tries to rewrite the binary copy. Every save
 * and load path appends ".txt" and then ".bin" the same way, so they all meet on one file name.
 * The binary writer and loadBinary must keep exactly the same field order, and lookUpMultiWeight
 * filters a loaded collection by zone.
 */
using System;
using java.io;
using StringTokenizer = java.util.StringTokenizer;
using CRC32 = java.util.zip.CRC32;

using com.priravik.rate.util;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.ground.dao;
using com.priravik.rate;


namespace com.priravik.rate.ground.dao.@file
{
	
	public class MultiWeightDataAccess : FileDataAccessBase, MultiWeightDataAccessInterface
	{
		public MultiWeightDataAccess(DataAccessHelper helper) : base(helper)
		{
		}
		
		/// <summary>
		/// Worked example: with data directory "D", account "123", service 5 and country "US", the
		/// cache key is "D/123/multi_weight-5-US", the text file is "D/123/multi_weight-5-US.txt"
		/// and the binary copy is "D/123/multi_weight-5-US.txt.bin".
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.MultiWeightCollection load(System.String accountNumber, int serviceCode, System.String countryCode)
		{
			System.String key = helper.getDataDirectory() + "/" + accountNumber + "/multi_weight" + "-" + System.Convert.ToString(serviceCode);
			System.String filename = key + "-" + countryCode;
			
			// A missing text file yields an empty collection, and that empty result is cached too,
			// so later calls reuse it rather than checking the disk again.
			com.priravik.rate.ground.Entities.MultiWeightCollection fc = (com.priravik.rate.ground.Entities.MultiWeightCollection) helper.getCache().get(filename);
			if (fc == null)
			{
				fc = fileload(filename);
				helper.getCache().put(filename, fc);
			}
			return fc;
		}
		
		/// <summary>
		/// Defaults to using and refreshing the binary copy.
		/// </summary>
		public virtual com.priravik.rate.ground.Entities.MultiWeightCollection fileload(System.String filename)
		{
			return fileload(filename, true);
		}
		
		public virtual com.priravik.rate.ground.Entities.MultiWeightCollection fileload(System.String filename, bool binary)
		{
			com.priravik.rate.ground.Entities.MultiWeight f = null;
			com.priravik.rate.ground.Entities.MultiWeightCollection fc = new com.priravik.rate.ground.Entities.MultiWeightCollection();
			// The check lowercases the name first, so "rates.TXT" is kept as it is, while "rates"
			// becomes "rates.txt".
			if (!filename.ToLower().EndsWith(".txt"))
				filename = filename + ".txt";
			
			System.String binaryfile;
			
			if (binary)
			{
				binaryfile = filename + ".bin";
				
				java.io.File f1 = new java.io.File(binaryfile);
				if (f1.exists())
				{
					java.io.File f2 = new java.io.File(filename);
					// The binary copy is used only when it is strictly newer; equal timestamps
					// mean the text is parsed again. java.io.File.lastModified returns 0 for a
					// missing file, so a binary copy with no text file beside it is still loaded.
					if (f2.lastModified() < f1.lastModified())
						return loadBinary(filename);
				}
			}
			
			java.io.BufferedReader input = null;
			try
			{
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
				System.String line = input.readLine();
				System.String[] header = null;
				// The first line is the header row; it is kept and passed with every data row to
				// getValueFromFile, together with the column name wanted.
				header = com.priravik.rate.util.Text.split(line, '~');
				//Read data
				while (input.ready())
				{
					// Each line after the header becomes one MultiWeight record, with integer and
					// double columns parsed through Text.parseInt and Text.parseDouble.
					line = input.readLine();
					
					System.String[] tokens = com.priravik.rate.util.Text.split(line, '~');
					
					f = new com.priravik.rate.ground.Entities.MultiWeight();
					f.setAccountNumber(getValueFromFile(header, tokens, "account_number"));
					f.setServiceCode(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "service_code")));
					f.setCountryCode(getValueFromFile(header, tokens, "country_code"));
					f.setZoneNum(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "zone_num")));
					f.setTier(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "tier")));
					f.setLowWeight(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "low_weight")));
					f.setHighWeight(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "high_weight")));
					f.setDeficitWeight(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "deficit_weight")));
					f.setBaseRateAmt(com.priravik.rate.util.Text.parseDouble(getValueFromFile(header, tokens, "base_rate_amt")));
					f.setDiscountPercent(com.priravik.rate.util.Text.parseDouble(getValueFromFile(header, tokens, "discount_percent")));
					f.setNetRate(com.priravik.rate.util.Text.parseDouble(getValueFromFile(header, tokens, "net_rate")));
					f.setMinShipWeight(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "min_ship_weight")));
					f.setAvgPkgWeight(com.priravik.rate.util.Text.parseInt(getValueFromFile(header, tokens, "avg_pkg_weight")));
					f.setMinShipCharge(com.priravik.rate.util.Text.parseDouble(getValueFromFile(header, tokens, "min_ship_charge")));
					fc.add(f);
				}
			}
			catch (java.io.FileNotFoundException)
			{
				// A missing text file is not an error: an empty collection is returned, and no
				// binary copy is written for it.
				return fc;
			}
			catch (java.io.IOException e)
			{
				// Any other I/O failure while reading is reported as RatingException 208, with the
				// original exception as its cause.
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				try
				{
					if (input != null)
						input.close();
				}
				catch (java.io.IOException)
				{
				}
			}
			
			// The binary copy is rewritten only after the text has been parsed in full, so the
			// next call can take the faster binary path.
			if (binary)
			{
				try
				{
					saveBinary(fc, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			
			return fc;
		}
		
		/// <summary>
		/// With binary defaulting to true, this overload writes only the ".txt.bin" file and leaves
		/// the text file untouched.
		/// </summary>
		public virtual void  save(com.priravik.rate.ground.Entities.MultiWeightCollection c, System.String filename)
		{
			save(c, filename, true);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.MultiWeightCollection c, System.String filename, java.util.zip.ZipOutputStream @out)
		{
			// Writes the binary form straight into the caller's zip stream; saveBinary leaves that
			// stream open so the caller can keep writing to it.
			saveBinary(c, @out);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.MultiWeightCollection c, System.String filename, bool binary)
		{
			// In binary mode only the binary file is written, and the method returns before the
			// text branch runs.
			if (binary)
			{
				try
				{
					saveBinary(c, filename);
				}
				catch (java.io.IOException e)
				{
					throw new RatingException(208, "Unable to access Ground data", e);
				}
				return ;
			}
			
			java.io.PrintStream printer = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				printer = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				// The header uses the same column names fileload asks for, so a text file written
				// here can be read back by fileload.
				printer.println("account_number~service_code~country_code~zone_num~tier~low_weight~high_weight~deficit_weight~base_rate_amt~discount_percent~net_rate~min_ship_weight~avg_pkg_weight~min_ship_charge");
				
				java.util.Iterator itr = c.iterator();
				while (itr.hasNext())
				{
					com.priravik.rate.ground.Entities.MultiWeight f = (com.priravik.rate.ground.Entities.MultiWeight) itr.next();
					System.String line = "";
					line = line + safeString(f.getAccountNumber());
					line = line + "~" + (System.Convert.ToString(f.getServiceCode()));
					line = line + "~" + safeString(f.getCountryCode());
					line = line + "~" + (System.Convert.ToString(f.getZoneNum()));
					line = line + "~" + (System.Convert.ToString(f.getTier()));
					line = line + "~" + (System.Convert.ToString(f.getLowWeight()));
					line = line + "~" + (System.Convert.ToString(f.getHighWeight()));
					line = line + "~" + (System.Convert.ToString(f.getDeficitWeight()));
					line = line + "~" + (java.lang.Double.toString(f.getBaseRateAmt()));
					line = line + "~" + (java.lang.Double.toString(f.getDiscountPercent()));
					line = line + "~" + (java.lang.Double.toString(f.getNetRate()));
					line = line + "~" + (System.Convert.ToString(f.getMinShipWeight()));
					line = line + "~" + (System.Convert.ToString(f.getAvgPkgWeight()));
					line = line + "~" + (java.lang.Double.toString(f.getMinShipCharge()));
					printer.println(line);
				}
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				if (printer != null)
					printer.close();
			}
		}
		
		private long encodeBooleans(com.priravik.rate.ground.Entities.MultiWeight f)
		{
			long packedBooleans = 0L;
			
			return packedBooleans;
		}
		
		private void  decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.MultiWeight f)
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(com.priravik.rate.ground.Entities.MultiWeightCollection c, System.String filename)
		{
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				// Produces the same "<name>.txt.bin" path that fileload and loadBinary look for.
				filename = filename + ".bin";
				
				java.io.BufferedOutputStream output = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				
				
				// The inner overload closes this stream through its DataOutputStream wrapper,
				// because it is not a ZipOutputStream.
				saveBinary(c, output);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(com.priravik.rate.ground.Entities.MultiWeightCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream output = null;
			
			try
			{
				output = new java.io.DataOutputStream(os);
				// A list of type codes is written first; loadBinary reads it back to learn the
				// type of any value stored after the fields it knows.
				output.writeUTF("02,04,01,04,01,01,01,01,01,03,03,03,01,01,03");
				
				// The record count is written as a long before the records; loadBinary reads
				// exactly this many.
				output.writeLong((long)c.size());
				java.util.Iterator itr = c.iterator();
				while (itr.hasNext())
				{
					com.priravik.rate.ground.Entities.MultiWeight f = (com.priravik.rate.ground.Entities.MultiWeight) itr.next();
					// Every record starts with the long from encodeBooleans, and loadBinary reads
					// that long first, so it must stay in this position.
					output.writeLong(encodeBooleans(f));
					
					output.writeUTF(safeString(f.getAccountNumber()));
					output.writeInt(f.getServiceCode());
					output.writeUTF(safeString(f.getCountryCode()));
					output.writeInt(f.getZoneNum());
					output.writeInt(f.getTier());
					output.writeInt(f.getLowWeight());
					output.writeInt(f.getHighWeight());
					output.writeInt(f.getDeficitWeight());
					output.writeDouble(f.getBaseRateAmt());
					output.writeDouble(f.getDiscountPercent());
					output.writeDouble(f.getNetRate());
					output.writeInt(f.getMinShipWeight());
					output.writeInt(f.getAvgPkgWeight());
					output.writeDouble(f.getMinShipCharge());
				}
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				// The check compares the exact runtime class name, so a plain ZipOutputStream is
				// left open for more entries. Any other stream, a subclass included, is closed
				// through the DataOutputStream, which also closes the stream it wraps.
				if ((output != null) && (!com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName().Equals("java.util.zip.ZipOutputStream")))
				{
					try
					{
						output.close();
					}
					catch (java.io.IOException)
					{
					}
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MultiWeightCollection loadBinary(System.String filename)
		{
			com.priravik.rate.ground.Entities.MultiWeightCollection fc = new com.priravik.rate.ground.Entities.MultiWeightCollection();
			java.io.DataInputStream input = null;
			
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				input = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				
				// Each comma-separated code becomes one int in type; the index of a code matches
				// the position of a value within a record.
				System.String[] types = com.priravik.rate.util.Text.split(input.readUTF(), ',');
				int size = types.Length;
				int[] type = new int[size];
				for (int i = 0; i < size; i++)
					type[i] = com.priravik.rate.util.Text.parseInt(types[i]);
				
				long max = input.readLong();
				
				for (long j = 0; j < max; j++)
				{
					com.priravik.rate.ground.Entities.MultiWeight f = new com.priravik.rate.ground.Entities.MultiWeight();
					decodeBooleans(input.readLong(), f);
					
					f.setAccountNumber(input.readUTF());
					f.setServiceCode(input.readInt());
					f.setCountryCode(input.readUTF());
					f.setZoneNum(input.readInt());
					f.setTier(input.readInt());
					f.setLowWeight(input.readInt());
					f.setHighWeight(input.readInt());
					f.setDeficitWeight(input.readInt());
					f.setBaseRateAmt(input.readDouble());
					f.setDiscountPercent(input.readDouble());
					f.setNetRate(input.readDouble());
					f.setMinShipWeight(input.readInt());
					f.setAvgPkgWeight(input.readInt());
					f.setMinShipCharge(input.readDouble());
					// Values from index 15 onward are read and thrown away, using the type code to
					// pick the read call. The list saveBinary writes has 15 entries, so its own
					// files skip nothing here, and a code outside 0 to 4 reads nothing.
					for (int i = 15; i < size; i++)
					{
						switch (type[i])
						{
							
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
					fc.add(f);
				}
			}
			catch (java.io.IOException e)
			{
				// Includes a truncated file, where a read stops before all max records have been
				// read.
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				if (input != null)
				{
					try
					{
						input.close();
					}
					catch (java.io.IOException)
					{
					}
				}
			}
			
			return fc;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MultiWeightCollection lookUpMultiWeight(System.String accountNumber, int serviceCode, System.String countryCode, int zoneNum)
		{
			// Goes through the cache in load, so a filter call costs no file read once that
			// account, service and country have been loaded.
			com.priravik.rate.ground.Entities.MultiWeightCollection multiweights = load(accountNumber, serviceCode, countryCode);
			com.priravik.rate.ground.Entities.MultiWeightCollection result = new com.priravik.rate.ground.Entities.MultiWeightCollection();
			
			for (int i = 0; i < multiweights.size(); i++)
			{
				com.priravik.rate.ground.Entities.MultiWeight w = multiweights.get(i);
				// Only records whose zone equals zoneNum are kept, in the order they were loaded;
				// if none match, the result is empty.
				if (w.getZoneNum() == zoneNum)
					result.add(w);
			}
			
			return result;
		}
	}
}
