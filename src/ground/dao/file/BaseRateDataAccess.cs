/*
 * Loads ground base-rate tables, one file per origin country, destination country and rating table
 * code, and caches each collection by path in the helper's cache. fileload parses a
 * tilde-separated text file whose first row names the columns, then writes a binary copy next to
 * it. Later loads read that copy instead when it is newer than the text file. saveBinary and
 * loadBinary share one record layout, and save writes either that binary form or the same text
 * format. I/O errors surface as RatingException code 208.
 */
using System;
using System.IO;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.ground.dao.file
{
	using System;

	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	using BaseRateCollection = com.priravik.rate.ground.Entities.BaseRateCollection;
	using BaseRate = com.priravik.rate.ground.Entities.BaseRate;
	using RatingException = com.priravik.rate.RatingException;
	using Text = com.priravik.rate.util.Text;

	public class BaseRateDataAccess : FileDataAccessBase, BaseRateDataAccessInterface
	{

		public BaseRateDataAccess(DataAccessHelper helper) : base(helper)
		{
		}


		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual BaseRateCollection load(String originCountryCode, String destinationCountryCode, String ratingTableCode)
		{
			// For example, data directory "/data" with US, CA and "R1" gives
			// "/data/shared/base_rate-US-CA-R1", and fileload then adds ".txt".
			String path = helper.getDataDirectory() + "/shared/base_rate" + "-" + originCountryCode + "-" + destinationCountryCode + "-" + ratingTableCode;

			// The first request for a path reads the file and caches the result under that same
			// path, so later calls with the same three codes get the same collection object. An
			// empty result from a missing file is cached too.
			BaseRateCollection collection = (BaseRateCollection)helper.getCache().get(path);

			if (collection == null)
			{
				collection = fileload(path);
				helper.getCache().put(path, collection);
			}
			return collection;
		}


		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual BaseRateCollection fileload(String filename)
		{
			// Loading from text also makes use of, and refreshes, the binary copy by default.
			return fileload(filename, true);
		}


		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual BaseRateCollection fileload(String filename, bool binary)
		{
			BaseRate o = null;

			BaseRateCollection results = new BaseRateCollection();
			if (!filename.ToLower().EndsWith(".txt"))
				filename = filename + ".txt";


			// The binary copy is used only if it exists and the text file's modification time is
			// strictly older. java.io.File.lastModified returns 0 for a missing file, so a .bin
			// file with no text file beside it is still loaded.
			if (binary)
			{
				java.io.File f2 = new java.io.File(filename + ".bin");
				if (f2.exists())
				{
					java.io.File f1 = new java.io.File(filename);
					if (f1.lastModified() < f2.lastModified()) return loadBinary(filename);
				}
			}

			java.io.BufferedReader input = null;
			try
			{
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
				String[] column = null;
				String line = input.readLine();
				// Each value is found by its header name through getValueFromFile, so the columns
				// may appear in any order in the file.
				column = Text.split(line, '~');

				while (input.ready())
				{
					line = input.readLine();
					String[] values = Text.split(line, '~');
					o = new BaseRate();
					o.setRatingTableCode(getValueFromFile(column, values, "rating_table_code"));
					o.setOriginCountryCode(getValueFromFile(column, values, "origin_country_code"));
					o.setDestinationCountryCode(getValueFromFile(column, values, "destination_country_code"));
					o.setZoneNum(Text.parseInt(getValueFromFile(column, values, "zone_num")));
					o.setWeight(Text.parseInt(getValueFromFile(column, values, "weight")));
					o.setBaseRate(Text.parseDouble(getValueFromFile(column, values, "base_rate")));
					o.setEffectiveDate(getValueFromFile(column, values, "effective_date"));
					o.setEndDate(getValueFromFile(column, values, "end_date"));
					results.add(o);
				}
			}
			catch (java.io.FileNotFoundException fnfe)
			{
				// A missing text file gives an empty collection and returns here, before any
				// binary copy is written.
				return results;
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				try
				{
					if (input != null) 
						input.close();
				}
				catch (java.io.IOException e)
				{
				}
			}
			// The binary copy is written only after a successful text parse, so the next load can
			// read it instead.
			if (binary)
			{
				try
				{
					saveBinary(results, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return results;
		}


		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual void save(BaseRateCollection c, String filename)
		{
			// By default, save writes only the binary form.
			save(c, filename, true);
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual void save(BaseRateCollection c, String filename, java.util.zip.ZipOutputStream outputStream)
		{
			// filename is ignored here; the records go to the zip stream, which saveBinary leaves
			// open.
			saveBinary(c, outputStream);
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual void save(BaseRateCollection c, String filename, bool binary)
		{
			if (binary)
			{
				try
				{
					saveBinary(c, filename);
				}
				catch (java.io.IOException ioe)
				{
					throw new RatingException(208, "Unable to access Ground data", ioe);
				}
				return ;
			}
			java.io.PrintStream outputStream = null;
			try
			{
				// The header row uses the same column names that fileload looks up. safeString
				// writes null strings in a form that can be read back, and the rate is written
				// with Double.toString.
				if (!filename.ToLower().EndsWith(".txt")) filename = filename + ".txt";
				outputStream = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				outputStream.println("rating_table_code~origin_country_code~destination_country_code~zone_num~weight~base_rate~effective_date~end_date");
				java.util.Iterator iter = c.iterator();
				String line;
				BaseRate v;
				while (iter.hasNext())
				{
					line = "";
					v = (BaseRate) iter.next();
					line = line + safeString(v.getRatingTableCode());
					line = line + "~" + safeString(v.getOriginCountryCode());
					line = line + "~" + safeString(v.getDestinationCountryCode());
					line = line + "~" + v.getZoneNum();
					line = line + "~" + v.getWeight();
					line = line + "~" + java.lang.Double.toString(v.getBaseRate());
					line = line + "~" + safeString(v.getEffectiveDate());
					line = line + "~" + safeString(v.getEndDate());
					outputStream.println(line);
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				if (outputStream != null)
					outputStream.close();
			}
		}

		private long encodeBooleans(BaseRate o)
		{
			// The result is always 0, but it still fills the long slot that each binary record
			// starts with, which loadBinary reads and passes to decodeBooleans.
			long packedBooleans = 0;
			return packedBooleans;
		}

		private void decodeBooleans(long packedBooleans, BaseRate o)
		{
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual void saveBinary(BaseRateCollection c, String filename)
		{
			try
			{
				// "x" and "x.txt" both become "x.txt.bin", the same name fileload and loadBinary
				// use.
				if (!filename.ToLower().EndsWith(".txt")) filename = filename + ".txt";
				filename = filename + ".bin";

				java.io.BufferedOutputStream outputStream = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				saveBinary(c, outputStream);
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual void saveBinary(BaseRateCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream dos = null;
			try
			{
				dos = new java.io.DataOutputStream(os);
				// Type codes per field, read back by loadBinary; the 9 codes cover the fields
				// written below, and codes from index 9 onward describe extra fields to skip.
				dos.writeUTF("02,04,04,04,01,01,03,04,04");
				// The record count is written as a long right after the type-code header, and
				// loadBinary reads it to know how many records follow.
				dos.writeLong((long) c.size());
				java.util.Iterator iter = c.iterator();
				while (iter.hasNext())
				{
					BaseRate o = (BaseRate) iter.next();
					// Each record is a long, three UTF strings, two ints, one double and two UTF
					// strings, in exactly the order loadBinary reads them back.
					dos.writeLong(encodeBooleans(o));
					dos.writeUTF(safeString(o.getRatingTableCode()));
					dos.writeUTF(safeString(o.getOriginCountryCode()));
					dos.writeUTF(safeString(o.getDestinationCountryCode()));
					dos.writeInt(o.getZoneNum());
					dos.writeInt(o.getWeight());
					dos.writeDouble(o.getBaseRate());
					dos.writeUTF(safeString(o.getEffectiveDate()));
					dos.writeUTF(safeString(o.getEndDate()));
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// Only a stream whose runtime type is exactly java.util.zip.ZipOutputStream is
				// left open, so the caller can keep writing entries to it; any other stream is
				// closed here.
				if (dos != null && !os.GetType().FullName.Equals("java.util.zip.ZipOutputStream"))
				{
					try
					{
						dos.close();
					}
					catch (java.io.IOException ee)
					{
					}
				}
			}
		}

		/// <exception cref="com.priravik.rate.RatingException"> 
		/// </exception>
		public virtual BaseRateCollection loadBinary(String filename)
		{
			BaseRateCollection collection = new BaseRateCollection();
			java.io.DataInputStream dis = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt")) filename = filename + ".txt";
				filename = filename + ".bin";
				dis = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				// The comma-separated header is turned into integer type codes, so "02,04" becomes
				// [2, 4].
				String[] column = Text.split(dis.readUTF(), ',');
				int nstr = column.Length;
				int[] feedescrip = new int[nstr];
				for (int j = 0; j < nstr; j++)
				{
					feedescrip[j] = Text.parseInt(column[j]);
				}
				long nlines = dis.readLong();
				for (long i = 0; i < nlines; i++)
				{
					BaseRate o = new BaseRate();
					decodeBooleans(dis.readLong(), o);
					o.setRatingTableCode(dis.readUTF());
					o.setOriginCountryCode(dis.readUTF());
					o.setDestinationCountryCode(dis.readUTF());
					o.setZoneNum(dis.readInt());
					o.setWeight(dis.readInt());
					o.setBaseRate(dis.readDouble());
					o.setEffectiveDate(dis.readUTF());
					o.setEndDate(dis.readUTF());
					// Fields 0 to 8 are read explicitly; codes 9 to nstr-1 are skipped by type.
					// With the 9-code header this loop runs zero times.
					for (int column1 = 9; column1 < nstr; column1++)
					{
						// The type code decides how many bytes are read and thrown away, so extra
						// fields after the known nine can be stepped over.
						switch (feedescrip[column1])
						{
							case 0: //To Skip 2 byte
								dis.readShort();
								break;
							case 1: //To skip 4 byte
								dis.readInt();
								break;
							case 2: //To skip 8 bytes
								dis.readLong();
								break;
							case 3: //to skip 8 byte
								dis.readDouble();
								break;
							case 4: //Skip string
								dis.readUTF();
								break;
						}
					}
					collection.add(o);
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
					catch (java.io.IOException ee)
					{
					}
				}
			}
			return collection;
		}

		/// <exception cref="com.priravik.rate.RatingException">If Error Occurs. 
		/// </exception>
		public virtual BaseRateCollection lookUpBaseRate(String ratingTableCode, String originCountryCode, String destinationCountryCode, int zoneNum, int weight)
		{
			// The table comes through load, which uses the cache, and the filtering by zone and
			// weight is done by the collection.
			BaseRateCollection baseRateCollection = load(originCountryCode, destinationCountryCode, ratingTableCode);

			return baseRateCollection.lookUpBaseRate(ratingTableCode, originCountryCode, destinationCountryCode, zoneNum, weight);
		}
	}
}
