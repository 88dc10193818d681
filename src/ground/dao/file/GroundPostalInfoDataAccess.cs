/*
 * Loads ground postal records, each a country code, a postal code and ten yes/no flags, from a
 * tilde-separated text file with a header row, and keeps a binary copy beside it named with an
 * added .bin suffix. load caches the parsed collection in the helper's cache keyed by file path,
 * and lookUpGroundPostalInfo filters that cached collection. fileload reads the binary copy when
 * it is newer than the text, otherwise it parses the text and rewrites the binary. The layout
 * written by saveBinary is what loadBinary reads back, with the flags packed into one long by
 * encodeBooleans and decodeBooleans.
 */
using System; 
using System.IO; 
using com.ms.vjsharp.lang;
using com.priravik.rate.util;
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.ground.dao.file
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/GroundPostalInfoDataAccessInterface;")]
	public class GroundPostalInfoDataAccess:com.priravik.rate.ground.dao.file.FileDataAccessBase, com.priravik.rate.ground.dao.GroundPostalInfoDataAccessInterface
	{
		public GroundPostalInfoDataAccess(DataAccessHelper helper) : base(helper)
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfoCollection load()
		{
			// The path carries no .txt suffix here; fileload adds it, so the files read are
			// ground_postal_info.txt and ground_postal_info.txt.bin, while the cache key stays
			// this path.
			System.String fileName = helper.getDataDirectory() + "/shared/ground_postal_info";
			com.priravik.rate.ground.Entities.GroundPostalInfoCollection groundPostalInfoColl = (com.priravik.rate.ground.Entities.GroundPostalInfoCollection) helper.getCache().get(fileName);
			// Only the first call per path reads a file; later calls get the cached collection,
			// including an empty one cached when neither file existed.
			if (groundPostalInfoColl == null)
			{
				groundPostalInfoColl = fileload(fileName);
				helper.getCache().put(fileName, groundPostalInfoColl);
			}
			return groundPostalInfoColl;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfoCollection fileload(System.String filename)
		{
			return fileload(filename, true);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfoCollection fileload(System.String filename, bool binary)
		{
			com.priravik.rate.ground.Entities.GroundPostalInfo gpi = null;
			
			com.priravik.rate.ground.Entities.GroundPostalInfoCollection gpiColl = new com.priravik.rate.ground.Entities.GroundPostalInfoCollection();
			
			// The suffix check ignores case, so NAME.TXT is kept as is while NAME becomes
			// NAME.txt.
			if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
				filename = filename + ".txt";
			
			if (binary)
			{
				java.io.File binFile = new java.io.File(filename + ".bin");
				if (binFile.exists())
				{
					java.io.File txtFile = new java.io.File(filename);
					// The binary copy is used only when strictly newer than the text file;
					// java.io.File reports 0 for a missing file, so a lone .bin copy is still
					// loaded.
					if (txtFile.lastModified() < binFile.lastModified())
						return loadBinary(filename);
				}
			}
			
			java.io.BufferedReader fileReader = null;
			try
			{
				fileReader = new java.io.BufferedReader(new java.io.FileReader(filename));
                String[] headerArray = null;
				// The first line is the header row; it is passed with each data row to
				// getValueFromFile, so each value is requested by column name together with that
				// header.
				String header = fileReader.readLine();
                headerArray = Text.split(header, '~');
				while (fileReader.ready())
				{
					header = fileReader.readLine();
					String[] strArray = Text.split(header, '~');
					gpi = new com.priravik.rate.ground.Entities.GroundPostalInfo();
					gpi.setCountryCode(getValueFromFile(headerArray, strArray, "cntry_cd"));

					// Postal codes are held as int, so this column must parse as a number through
					// Text.parseInt.
					gpi.setPostalCode(Text.parseInt(getValueFromFile(headerArray, strArray, "pstl_cd")));
					gpi.setAdsEligible(Text.parseBoolean(getValueFromFile(headerArray, strArray, "ads_elig_flg")));

					gpi.setCartageEligible(Text.parseBoolean(getValueFromFile(headerArray, strArray, "cartage_elig_flg")));
					gpi.setRural(Text.parseBoolean(getValueFromFile(headerArray, strArray, "rural_flg")));

					gpi.setSatDeliveryEligible(Text.parseBoolean(getValueFromFile(headerArray, strArray, "sat_del_elig_flg")));
					gpi.setUspsEligible(Text.parseBoolean(getValueFromFile(headerArray, strArray, "usps_elig_flg")));

					gpi.setMbgEligible(Text.parseBoolean(getValueFromFile(headerArray, strArray, "mbg_elig_flg")));
					gpi.setFhdPremiumSvcEligible(Text.parseBoolean(getValueFromFile(headerArray, strArray, "fhd_prem_svc_flg")));

					gpi.setAkUrban(Text.parseBoolean(getValueFromFile(headerArray, strArray, "ak_urban_flg")));
					gpi.setHiUrban(Text.parseBoolean(getValueFromFile(headerArray, strArray, "hi_urban_flg")));

					gpi.setIntraOahu(Text.parseBoolean(getValueFromFile(headerArray, strArray, "intra_oahu_flg")));
					 
					gpiColl.add(gpi);
				}
			}
			catch (java.io.FileNotFoundException e)
			{
				// A missing text file yields an empty collection and skips writing a binary copy.
				return gpiColl;
			}
			catch (java.io.IOException ioe)
			{
				// Other read errors become RatingException 208 with the cause attached.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				try
				{
					if (fileReader != null)
						fileReader.close();
				}
				catch (java.io.IOException ioe)
				{
					//Nothing to worry about it
				}
			}
			// Writing the binary copy here gives it a newer time than the text, so the next
			// uncached call reads it instead.
			if (binary)
			{
				try
				{
					saveBinary(gpiColl, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return gpiColl;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.GroundPostalInfoCollection c, System.String filename)
		{
			// The two-argument save writes the binary form, not text.
			save(c, filename, true);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.GroundPostalInfoCollection c, System.String filename, java.util.zip.ZipOutputStream output)
		{
			
			// The filename is ignored; records go straight into the caller's zip stream, which
			// saveBinary does not close.
			saveBinary(c, output);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.GroundPostalInfoCollection c, System.String filename, bool binary)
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
				// Binary mode stops here; the text file is not touched.
				return ;
			}
			java.io.PrintStream pw = null;
			try
			{
				if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
					filename = filename + ".txt";
				pw = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				// The header lists the same column names fileload asks for, so a file written here
				// can be read back.
				pw.println("cntry_cd~pstl_cd~ads_elig_flg~cartage_elig_flg~rural_flg~sat_del_elig_flg~usps_elig_flg~mbg_elig_flg~fhd_prem_svc_flg~ak_urban_flg~hi_urban_flg~intra_oahu_flg");
				System.String strBuf = "";
				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					com.priravik.rate.ground.Entities.GroundPostalInfo o = (com.priravik.rate.ground.Entities.GroundPostalInfo) it.next();
					strBuf = strBuf + safeString(o.getCountryCode());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getPostalCode());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getAdsEligible());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getCartageEligible());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getRural());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getSatDeliveryEligible());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getUspsEligible());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getMbgEligible());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getFhdPremiumSvcEligible());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getAkUrban());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getHiUrban());
					strBuf = strBuf + "~" + StringImpl.valueOf(o.getIntraOahu());
					pw.println(strBuf.ToString()); 
					// The buffer is cleared per record so each printed line holds exactly one
					// record.
					strBuf="";
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// PrintStream.close does not throw IOException, so no nested try is needed here.
				if (pw != null)
					pw.close();
			}
		}
		/// <summary>
		/// Packs the ten flags into bits: adsEligible 1, cartageEligible 2, rural 4,
		/// satDeliveryEligible 8, uspsEligible 16, mbgEligible 32, fhdPremiumSvcEligible 64,
		/// akUrban 128, hiUrban 256, intraOahu 512. Example: only cartageEligible and rural true
		/// gives 2 + 4 = 6.
		/// </summary>
		private long encodeBooleans(com.priravik.rate.ground.Entities.GroundPostalInfo o)
		{
			long ret = 0;
			if (o.getAdsEligible())
				ret++;
			if (o.getCartageEligible())
				ret += 2;
			if (o.getRural())
				ret += 4;
			if (o.getSatDeliveryEligible())
				ret += 8;
			if (o.getUspsEligible())
				ret += 16;
			if (o.getMbgEligible())
				ret += 32;
			if (o.getFhdPremiumSvcEligible())
				ret += 64;
			if (o.getAkUrban())
				ret += 128;
			if (o.getHiUrban())
				ret += 256;
			if (o.getIntraOahu())
				ret += 512;

			return ret;
		}
		/// <summary>
		/// Reverses encodeBooleans bit by bit, setting every flag to true or false so nothing is
		/// left from earlier values; bits above 512 are ignored. Example: 6 sets cartageEligible
		/// and rural true and the rest false.
		/// </summary>
		private void  decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.GroundPostalInfo o)
		{
			if ((packedBooleans & 1) == 1)
				o.setAdsEligible(true);
			else
				o.setAdsEligible(false);
			if ((packedBooleans & 2) == 2)
				o.setCartageEligible(true);
			else
				o.setCartageEligible(false);
			if ((packedBooleans & 4) == 4)
				o.setRural(true);
			else
				o.setRural(false);
			if ((packedBooleans & 8) == 8)
				o.setSatDeliveryEligible(true);
			else
				o.setSatDeliveryEligible(false);
			if ((packedBooleans & 16) == 16)
				o.setUspsEligible(true);
			else
				o.setUspsEligible(false);
			if ((packedBooleans & 32) == 32)
				o.setMbgEligible(true);
			else
				o.setMbgEligible(false);
			if ((packedBooleans & 64) == 64)
				o.setFhdPremiumSvcEligible(true);
			else
				o.setFhdPremiumSvcEligible(false);
			if ((packedBooleans & 128) == 128)
				o.setAkUrban(true);
			else
				o.setAkUrban(false);
			if ((packedBooleans & 256) == 256)
				o.setHiUrban(true);
			else
				o.setHiUrban(false);
			if ((packedBooleans & 512) == 512)
				o.setIntraOahu(true);
			else
				o.setIntraOahu(false);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(com.priravik.rate.ground.Entities.GroundPostalInfoCollection c, System.String filename)
		{
			try
			{
				// The name gets .txt and then .bin, matching the path fileload checks and
				// loadBinary opens.
				if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				java.io.BufferedOutputStream bos = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				// The stream opened here is closed by the inner saveBinary, since it is not a
				// ZipOutputStream.
				saveBinary(c, bos);
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(com.priravik.rate.ground.Entities.GroundPostalInfoCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream dos = null;
			try
			{
				dos = new java.io.DataOutputStream(os);
				// Header of comma-separated type codes read back by loadBinary, whose switch uses
				// 1 for int, 2 for long and 4 for a UTF string; the leading 02, 04, 01 list the
				// long, string and int written per record in that order.
				dos.writeUTF("02,04,01,,,,,,,,,,");
				// The record count is written as a long and read back with readLong.
				dos.writeLong(c.size());
				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					com.priravik.rate.ground.Entities.GroundPostalInfo o = (com.priravik.rate.ground.Entities.GroundPostalInfo) it.next();
					// Field order per record must match loadBinary: packed flags, then country
					// code, then postal code.
					dos.writeLong(encodeBooleans(o));
					dos.writeUTF(safeString(o.getCountryCode()));
					dos.writeInt(o.getPostalCode());
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// The stream is closed unless its runtime class name is exactly
				// java.util.zip.ZipOutputStream, so a zip stream stays open for the caller; the
				// check compares names, not types.
				if (dos != null && !StringImpl.equals(ObjectImpl.getClass(os).getName(), "java.util.zip.ZipOutputStream"))
				{
					try
					{
						dos.close();
					}
					catch (java.io.IOException ioe)
					{
						//Nothing to worry about it
					}
				}
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfoCollection loadBinary(System.String filename)
		{
			com.priravik.rate.ground.Entities.GroundPostalInfoCollection rcc = new com.priravik.rate.ground.Entities.GroundPostalInfoCollection();
			java.io.DataInputStream dis = null;
			try
			{
				if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				dis = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				// The type codes let the reader skip per-record values it does not map.
				String[] fieldTypeNames = Text.split(dis.readUTF(), ',');
				int fieldCount = fieldTypeNames.Length;
				int[] fieldTypes = new int[fieldCount];
				for (int i = 0; i < fieldCount; i++)
					fieldTypes[i] = Text.parseInt(fieldTypeNames[i]);
				// A file shorter than this count ends in an EOFException, reported as
				// RatingException 208.
				long recordCount = dis.readLong();
				for (long record = 0; record < recordCount; record++)
				{
					com.priravik.rate.ground.Entities.GroundPostalInfo gpi = new com.priravik.rate.ground.Entities.GroundPostalInfo();
					decodeBooleans(dis.readLong(), gpi);
					gpi.setCountryCode(dis.readUTF());
					gpi.setPostalCode(dis.readInt());
					/// <summary>
					/// Entries from index 13 on name extra per-record values; each is read by its
					/// type code and discarded, and an unknown code reads nothing.
					/// </summary>
					for (int field = 13; field < fieldCount; field++)
					{
						switch (fieldTypes[field])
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
					rcc.add(gpi);
				}
			}
			catch (java.io.IOException ioe)
			{
				// Missing files and read errors become RatingException 208; fileload only calls
				// here after checking that the .bin file exists.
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
					catch (java.io.IOException ioe)
					{
						//Nothing to worry about it
					}
				}
			}
			return rcc;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.GroundPostalInfoCollection lookUpGroundPostalInfo(System.String countryCode, int postalCode)
		{
			// Uses the cached collection, so lookups after the first read no file.
			com.priravik.rate.ground.Entities.GroundPostalInfoCollection input = load();
			com.priravik.rate.ground.Entities.GroundPostalInfoCollection output = new com.priravik.rate.ground.Entities.GroundPostalInfoCollection();
			
			// Linear scan collecting every record with equal country code and postal code; no
			// match gives an empty collection.
			for (int i = 0; i < input.size(); i++)
			{
				com.priravik.rate.ground.Entities.GroundPostalInfo gpCode = input.get(i);
				if (StringImpl.equals(gpCode.getCountryCode(), countryCode) && gpCode.getPostalCode() == postalCode)
					output.add(gpCode);
			}
			return output;
		}
	}
}
