/*
 * Reads and writes minimum-charge records as tilde-separated text files, each with a binary copy
 * beside it. load builds a path from the data directory, account, country and service code, then
 * serves the result from the helper's cache or calls fileload and caches what it returns. fileload
 * uses the .txt.bin file when it is newer than the .txt file. Otherwise it parses the text by its
 * header row and then rewrites the binary copy. saveBinary and loadBinary share one field order,
 * which must stay in step, and lookUpMinimumCharge filters a loaded list by zone.
 */
using System;
using Microsoft.VisualJ.Runtime;

namespace com.priravik.rate.ground.dao.file
{
	[UidGenerator(1,0,4)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/MinimumChargeDataAccessInterface;")]
	[com.ms.vjsharp.cor.JavaSignature("MjsMETOwz0e7mQ5Ww42oSLyQC0T0fC4NwFW8GR2JY3fxWRwHTdaqHQIHMa2AADi3RSI0ca4BDI0Gk8g8Rok9RIiX5NLNBlW4vEhRSA0Qru9WKU1f0zrTeR7ArtLULC0Yy2QrtymujVJjGLwtqAVdkzUcCxmKITe0Iq3S0+PFrIGPXD0WkQT242ZA0+u7pC9PqNObhjAwZQpGEctwk5LK5oSSrE92xO653JYKDvsNRqlmnTbGQ34DAsEt8f/irmtEoH8tIcb0wSK2f0XgMiEwuwUjzGAD0oM5Lrim8RLOtLp50SnsxrRLsQDBZbYCYvHLFMx8oKdULjsyEABaCAgANlsfkFMD4lzsO/uiUITkd869ABU7")]
	public class MinimumChargeDataAccess : FileDataAccessBase, MinimumChargeDataAccessInterface
	{
		public MinimumChargeDataAccess( com.priravik.rate.ground.dao.DataAccessHelper helper):base(helper)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MinimumChargeCollection load(System.String accountNumber, System.String countryCode, int serviceCode)
		{
			// Example: data directory "/d", account "A1", country "CA" and service 3 give
			// "/d/A1/minimum_charge-CA-3". fileload then appends ".txt".
			System.String key = new java.lang.StringBuffer().append((System.String) (this.helper.getDataDirectory())).append("/").append((System.String) (accountNumber)).append("/minimum_charge").append("-").append((System.String) (countryCode)).append("-").append((System.String) (com.ms.vjsharp.lang.StringImpl.valueOf(serviceCode))).ToString();
			com.priravik.rate.ground.Entities.MinimumChargeCollection list = (com.priravik.rate.ground.Entities.MinimumChargeCollection) (this.helper.getCache().@get(key));
			if (list == null)
			{
				// The cache entry is keyed by the path without its suffix, so a later call with
				// the same arguments never touches the disk.
				list = this.fileload(key);
				this.helper.getCache().put(key, list);
			}
			return (list);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MinimumChargeCollection fileload(System.String filename)
		{
			// The one-argument form always allows both the binary shortcut and the binary rewrite.
			return (this.fileload(filename, true));
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MinimumChargeCollection fileload(System.String filename, bool binary)
		{
			com.priravik.rate.ground.Entities.MinimumCharge o = (com.priravik.rate.ground.Entities.MinimumCharge) null;
			com.priravik.rate.ground.Entities.MinimumChargeCollection list = new com.priravik.rate.ground.Entities.MinimumChargeCollection();
			// ".txt" is added unless the name already ends with it in any letter case, so "x"
			// becomes "x.txt" while "x.TXT" is kept. The binary name is this name plus ".bin".
			if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
				filename = new java.lang.StringBuffer().append((System.String) (filename)).append(".txt").ToString();
			if (binary)
			{
				java.io.File binaryFile = new java.io.File((System.String) (new java.lang.StringBuffer().append((System.String) (filename)).append(".bin").ToString()));
				if (binaryFile.exists())
				{
					java.io.File txtFile = new java.io.File((System.String) (filename));
					// The binary file is used only when it is strictly newer than the text file.
					// Equal timestamps or a newer text file mean the text is parsed again.
					// java.io.File.lastModified returns 0 for a missing file, so a .bin file with
					// no .txt beside it is still read.
					if (txtFile.lastModified() < binaryFile.lastModified())
						return (this.loadBinary(filename));
				}
			}
			java.io.BufferedReader data = null;
			try
			{
                data = new java.io.BufferedReader(new java.io.FileReader((string)filename));
				System.String[] schema = (System.String[]) null;
				// The first line is the header. getValueFromFile receives the header together with
				// each row and a column name, so each value is picked by name rather than by
				// position.
				System.String line = data.readLine();
				schema = com.priravik.rate.util.Text.split(line, '~');
				while (data.ready())
				{
					line = data.readLine();
					System.String[] tokens = com.priravik.rate.util.Text.split(line, '~');
					o = new com.priravik.rate.ground.Entities.MinimumCharge();
					o.setAccountNumber((System.String) (this.getValueFromFile(schema, tokens, "account_number"))); 
					o.setUnitOfMeasure((System.String) (this.getValueFromFile(schema, tokens, "unit_of_measure"))); 
					// zone_num, service_code and min_pkg_weight go through Text.parseInt, and
					// min_rate goes through Text.parseDouble.
					o.setZoneNum(com.priravik.rate.util.Text.parseInt((System.String) (this.getValueFromFile(schema, tokens, "zone_num")))); 
					o.setCountryCode((System.String) (this.getValueFromFile(schema, tokens, "country_code"))); 
					o.setServiceCode(com.priravik.rate.util.Text.parseInt((System.String) (this.getValueFromFile(schema, tokens, "service_code")))); 
					o.setMinPkgWeight(com.priravik.rate.util.Text.parseInt((System.String) (this.getValueFromFile(schema, tokens, "min_pkg_weight")))); 
					o.setMinRate(com.priravik.rate.util.Text.parseDouble((System.String) (this.getValueFromFile(schema, tokens, "min_rate")))); 
					list.@add(o);
				}
			}
			catch (java.io.FileNotFoundException e)
			{
				// A missing .txt file with no usable .bin file returns the empty list, and no
				// binary copy is written.
				return (list); 
			}
			catch (java.io.IOException e2)
			{
				// Any other read error becomes RatingException 208, which wraps the IOException.
				throw (new RatingException(208, "Unable to access Ground data", (java.lang.Exception) e2));
			}
			finally
			{
				try
				{
					// A failure while closing the reader is ignored, so it cannot replace the
					// result or the first error.
					if (data != null)
						data.close();
				}
				catch (java.io.IOException e3)
				{
				}
			}
			// After a successful text parse the binary copy is rewritten, so the next call finds a
			// .bin file newer than the .txt file. A failed write is swallowed below.
			if (binary)
			{
				try
				{
					this.saveBinary(list, (System.String) (filename));
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return (list);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.MinimumChargeCollection c, System.String filename)
		{
			// The two-argument save writes the binary form by default, not text.
			this.save(c, filename, true);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.MinimumChargeCollection c, System.String filename, java.util.zip.ZipOutputStream @out)
		{
			// filename is not used here. The records go straight into the zip stream, and
			// saveBinary leaves that stream open when its class is exactly
			// java.util.zip.ZipOutputStream.
			this.saveBinary(c, (java.io.OutputStream) @out);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.MinimumChargeCollection c, System.String filename, bool binary)
		{
			if (binary)
			{
				try
				{
					this.saveBinary(c, filename);
				}
				catch (java.io.IOException e)
				{
					throw (new RatingException(208, "Unable to access Ground data", (java.lang.Exception) e));
				}
				return ;
			}
			java.io.PrintStream @out = null;
			try
			{
				if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
					filename = new java.lang.StringBuffer().append((System.String) (filename)).append(".txt").ToString();
				@out = new java.io.PrintStream((java.io.OutputStream) (new java.io.FileOutputStream((System.String) (filename))));
				// The header lists the same seven column names that fileload passes to
				// getValueFromFile, so text written here can be read back by it.
				@out.println("account_number~unit_of_measure~zone_num~country_code~service_code~min_pkg_weight~min_rate");
				java.util.Iterator iterator = c.iterator();
				while (iterator.hasNext())
				{
					com.priravik.rate.ground.Entities.MinimumCharge o = (com.priravik.rate.ground.Entities.MinimumCharge) (iterator.next());
					java.lang.StringBuffer line = new java.lang.StringBuffer();
					// String fields pass through safeString, while numbers are written with
					// valueOf.
					line.append((System.String) (this.safeString((System.String) (o.getAccountNumber()))));
					line.append("~").append((System.String) (this.safeString((System.String) (o.getUnitOfMeasure()))));
					line.append("~").append((System.String) (com.ms.vjsharp.lang.StringImpl.valueOf(o.getZoneNum())));
					line.append("~").append((System.String) (this.safeString((System.String) (o.getCountryCode()))));
					line.append("~").append((System.String) (com.ms.vjsharp.lang.StringImpl.valueOf(o.getServiceCode())));
					line.append("~").append((System.String) (com.ms.vjsharp.lang.StringImpl.valueOf(o.getMinPkgWeight())));
					line.append("~").append((System.String) (com.ms.vjsharp.lang.StringImpl.valueOf(o.getMinRate())));
					@out.println((System.String) (line.ToString()));
				}
				return ;
			}
			catch (java.io.IOException e2)
			{
				throw (new RatingException(208, "Unable to access Ground data", (java.lang.Exception) e2));
			}
			finally
			{
				// The stream is closed on both success and error, and any IOException has already
				// been turned into RatingException 208.
				if (@out != null)
					@out.close();
			}
		}
		/// <summary>
		/// Always returns 0, which saveBinary writes as the first long of each record.
		/// </summary>
		private long encodeBooleans(com.priravik.rate.ground.Entities.MinimumCharge o)
		{
			long encoded = 0L;
			return (encoded);
		}
		/// <summary>
		/// Sets nothing on the record. loadBinary still reads the long before calling this, which
		/// keeps the stream aligned.
		/// </summary>
		private void decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.MinimumCharge o)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(com.priravik.rate.ground.Entities.MinimumChargeCollection c, System.String filename)
		{
			try
			{
				if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
					filename = new java.lang.StringBuffer().append((System.String) (filename)).append(".txt").ToString();
				// For "x" the binary file becomes "x.txt.bin", the same name that fileload and
				// loadBinary check.
				filename = new java.lang.StringBuffer().append((System.String) (filename)).append(".bin").ToString();
				java.io.BufferedOutputStream os = new java.io.BufferedOutputStream((java.io.OutputStream) (new java.io.FileOutputStream((System.String) (filename))));
				this.saveBinary(c, (java.io.OutputStream) os);
			}
			catch (java.io.IOException e)
			{
				throw (new RatingException(208, "Unable to access Ground data", (java.lang.Exception) e));
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(com.priravik.rate.ground.Entities.MinimumChargeCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream data = null;
			try
			{
				data = new java.io.DataOutputStream(os);
				// Each code in this header names the type of one record slot, using the numbering
				// that loadBinary's switch reads (2 long, 4 string, 1 int, 3 double). The codes
				// follow the order the loop below writes the slots. Adding a field means appending
				// its code here and adding the matching write and read calls.
				data.writeUTF("02,04,04,01,04,01,01,03");
				// The record count comes before the records as a long, and loadBinary reads
				// exactly that many.
				data.writeLong((long) c.size());
				java.util.Iterator iterator = c.iterator();
				while (iterator.hasNext())
				{
					com.priravik.rate.ground.Entities.MinimumCharge o = (com.priravik.rate.ground.Entities.MinimumCharge) (iterator.next());
					data.writeLong((long) this.encodeBooleans(o));
					data.writeUTF((System.String) (this.safeString((System.String) (o.getAccountNumber()))));
					data.writeUTF((System.String) (this.safeString((System.String) (o.getUnitOfMeasure()))));
					data.writeInt(o.getZoneNum());
					data.writeUTF((System.String) (this.safeString((System.String) (o.getCountryCode()))));
					data.writeInt(o.getServiceCode());
					data.writeInt(o.getMinPkgWeight());
					data.writeDouble(o.getMinRate());
				}
				return ;
			}
			catch (java.io.IOException e)
			{
				throw (new RatingException(208, "Unable to access Ground data", (java.lang.Exception) e));
			}
			finally
			{
				// Closing the DataOutputStream also closes the stream beneath it. This is skipped
				// only when os is exactly a ZipOutputStream, so more zip entries can still be
				// written.
				if (data != null && !com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName(), "java.util.zip.ZipOutputStream"))
				{
					try
					{
						data.close();
					}
					catch (java.io.IOException e2)
					{
					}
				}
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MinimumChargeCollection loadBinary(System.String filename)
		{
			com.priravik.rate.ground.Entities.MinimumChargeCollection list = new com.priravik.rate.ground.Entities.MinimumChargeCollection();
			java.io.DataInputStream data = null;
			try
			{
				if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
					filename = new java.lang.StringBuffer().append((System.String) (filename)).append(".txt").ToString();
				filename = new java.lang.StringBuffer().append((System.String) (filename)).append(".bin").ToString();
				data = new java.io.DataInputStream((java.io.InputStream) (new java.io.BufferedInputStream((java.io.InputStream) (new java.io.FileInputStream((System.String) (filename))))));
				// The header's type codes are parsed so that any slots beyond the eight read below
				// can be skipped. A file written with extra fields therefore still loads.
				System.String[] sstrs = com.priravik.rate.util.Text.split(data.readUTF(), ',');
				int schemaLength = sstrs.Length;
				int[] schema = new int[schemaLength];
				for (int k = 0; k < schemaLength; k++)
					schema[k] = com.priravik.rate.util.Text.parseInt(sstrs[k]);
				long records = data.readLong();
				for (long i = 0L; i < records; i++)
				{
					com.priravik.rate.ground.Entities.MinimumCharge o = new com.priravik.rate.ground.Entities.MinimumCharge();
					// The first eight slots are read in a fixed order whatever the header says, so
					// their types must match what saveBinary writes.
					this.decodeBooleans(data.readLong(), o);
					o.setAccountNumber((System.String) (data.readUTF())); 
					o.setUnitOfMeasure((System.String) (data.readUTF())); 
					o.setZoneNum(data.readInt()); 
					o.setCountryCode((System.String) (data.readUTF())); 
					o.setServiceCode(data.readInt()); 
					o.setMinPkgWeight(data.readInt()); 
					o.setMinRate(data.readDouble()); 
					// Skips fields past the known eight slots.
					for (int j = 8; j < schemaLength; j++)
					{
						// Example: the header "02,04,04,01,04,01,01,03,01" gives schemaLength 9,
						// so one extra int is read and dropped for each record. A code outside 0
						// to 4 skips no bytes.
						switch (schema[j])
						{
							case 0:
								data.readShort();
								break;
							case 1:
								data.readInt();
								break;
							case 2:
								data.readLong();
								break;
							case 3:
								data.readDouble();
								break;
							case 4:
								data.readUTF();
								break;
						}
					}
					list.@add(o);
				}
			}
			catch (java.io.IOException e)
			{
				// A truncated file ends in EOFException, which is an IOException, so it also
				// becomes RatingException 208 and no partial list is returned.
				throw (new RatingException(208, "Unable to access Ground data", (java.lang.Exception) e));
			}
			finally
			{
				if (data != null)
				{
					try
					{
						data.close();
					}
					catch (java.io.IOException e2)
					{
					}
				}
			}
			return (list);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MinimumChargeCollection lookUpMinimumCharge(System.String accountNumber, System.String countryCode, int serviceCode, int zoneNum)
		{
			// Goes through load, so the whole file for the account, country and service is cached
			// and only the filter runs on each call.
			com.priravik.rate.ground.Entities.MinimumChargeCollection mcList = this.load(accountNumber, countryCode, serviceCode);
			com.priravik.rate.ground.Entities.MinimumChargeCollection newMcList = new com.priravik.rate.ground.Entities.MinimumChargeCollection();
			for (int i = 0; i < mcList.size(); i++)
			{
				com.priravik.rate.ground.Entities.MinimumCharge o = mcList.@get(i);
				// Matching entries are added in file order. If no zone matches, the result is an
				// empty collection rather than null.
				if (o.getZoneNum() == zoneNum)
					newMcList.@add(o);
			}
			return (newMcList);
		}
	}
}
