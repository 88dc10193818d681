/*
 * Reads and writes ServiceLevelInfo records kept in a '~'-delimited text file with a header row,
 * plus a binary sidecar named by appending ".bin". load builds the path under the helper's data
 * directory, returns the collection cached under that path, and otherwise calls fileload and
 * caches the result. fileload uses the sidecar through loadBinary when it is newer than the text
 * file, and after parsing text it rewrites the sidecar through saveBinary. saveBinary starts its
 * output with a comma-separated list of type codes, one per field, which loadBinary uses to
 * default missing trailing fields and skip extra ones. lookUpServiceLevelInfo filters the loaded
 * records by origin country and operating company.
 */
using System;
using System.IO;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;
using com.priravik.rate.ground.Entities;
using com.priravik.rate.service;
using com.priravik.rate.util;
using com.priravik.rate.ground.dao;

namespace com.priravik.rate.ground.dao.file
{
	[com.ms.vjsharp.cor.JavaInterfacesAttribute("1;com/priravik/rate/ground/dao/ServiceLevelInfoDataAccessInterface;")]
	public class ServiceLevelInfoDataAccess : FileDataAccessBase, ServiceLevelInfoDataAccessInterface
	{
		public ServiceLevelInfoDataAccess(DataAccessHelper helper):base((DataAccessHelper)helper)
		{
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: ()Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual ServiceLevelInfoCollection load()
		{
			// The path is the cache key before fileload adds ".txt"; a failed load throws before
			// put, so nothing is cached, while a missing text file yields an empty collection that
			// is cached like any other.
			System.String fname = new System.Text.StringBuilder().Append(this.helper.getDataDirectory()).Append("/shared/service_level_info").ToString();
			ServiceLevelInfoCollection sl = (ServiceLevelInfoCollection)this.helper.getCache().get(fname);
			if (sl == null)
			{
				sl = fileload(fname);
				this.helper.getCache().put(fname, sl);
			}
			
			return sl;
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Ljava/lang/String;)Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual ServiceLevelInfoCollection fileload(System.String filename)
		{
			return fileload(filename, true);
		}

		/// <exception cref="com.priravik.rate.RatingException">For signature: (Ljava/lang/String;Z)Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual ServiceLevelInfoCollection fileload(System.String filename, bool binary)
		{
			ServiceLevelInfo sl = null;
			ServiceLevelInfoCollection all = new ServiceLevelInfoCollection();
			// The suffix check ignores case, so "rates.TXT" is kept as is while "rates" becomes
			// "rates.txt"; every later file name, including the ".txt.bin" sidecar, is derived
			// from this value.
			if (!filename.ToLower().EndsWith(".txt")) filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();

			if (binary)
			{
				java.io.File f = new java.io.File(new System.Text.StringBuilder().Append(filename).Append(".bin").ToString());
				if (f.exists())
				{
					java.io.File tf = new java.io.File(filename);
					// The sidecar wins only when strictly newer: text modified at 1000 and sidecar
					// at 2000 loads binary, while equal times reparse the text. If the text file
					// is absent, java.io.File.lastModified gives 0, so an existing sidecar is
					// used.
					if (tf.lastModified() < f.lastModified()) return loadBinary(filename);
				}
			}
			
			java.io.BufferedReader @in = null;
			try
			{
				@in = new java.io.BufferedReader(new java.io.FileReader(filename));
				System.String[] headerRow = null;
				System.String tempLine = @in.readLine();
				// The first line names the columns; it is kept and passed with each data row to
				// getValueFromFile along with the column name wanted.
				headerRow = Text.split(tempLine, '~');
				
				// Rows are read while the reader reports ready, each split on '~' and turned into
				// one ServiceLevelInfo added in file order.
				while (@in.ready())
				{
					tempLine = @in.readLine();
					System.String[] temp = Text.split(tempLine, '~');
					sl = new ServiceLevelInfo();
					sl.setServiceCode(getValueFromFile(headerRow, temp, "svc_cd"));
					sl.setMaxPkgSize(Text.parseInt(getValueFromFile(headerRow, temp, "max_pkg_size")));
					sl.setMaxPkg1Side(Text.parseInt(getValueFromFile(headerRow, temp, "max_pkg_1_side")));
					sl.setOs1(Text.parseInt(getValueFromFile(headerRow, temp, "os1")));
					sl.setOs1Wt(Text.parseInt(getValueFromFile(headerRow, temp, "os1_wgt")));
					sl.setOs2(Text.parseInt(getValueFromFile(headerRow, temp, "os2")));
					sl.setOs2Wt(Text.parseInt(getValueFromFile(headerRow, temp, "os2_wgt")));
					sl.setOs3(Text.parseInt(getValueFromFile(headerRow, temp, "os3")));
					sl.setOs3Wt(Text.parseInt(getValueFromFile(headerRow, temp, "os3_wgt")));
					sl.setMaxPkgWt(Text.parseInt(getValueFromFile(headerRow, temp, "max_pkg_wgt")));
					sl.setMaxPkgXYWt(Text.parseInt(getValueFromFile(headerRow, temp, "max_pkg_xy_wgt")));
					sl.setAddlHandlingSize(Text.parseInt(getValueFromFile(headerRow, temp, "addl_hndlg_size")));
					sl.setOriginCountry(getValueFromFile(headerRow, temp, "orig_cntry_cd"));
					sl.setDestCountry(getValueFromFile(headerRow, temp, "dest_cntry_cd"));
					sl.setOperatingCompany(getValueFromFile(headerRow, temp, "opco"));
					sl.setServiceDesc(getValueFromFile(headerRow, temp, "svc_desc"));
					sl.setGroundServiceCode(Text.parseInt(getValueFromFile(headerRow, temp, "grnd_svc_cd")));
					sl.setMaxCodAmount(Text.parseInt(getValueFromFile(headerRow, temp, "max_cod_amt")));
					sl.setMaxCodCashAmount(Text.parseInt(getValueFromFile(headerRow, temp, "max_cod_cash_amt")));
					sl.setMaxDecValAmount(Text.parseInt(getValueFromFile(headerRow, temp, "max_dec_val_amt")));
					
					// older files may lack the additional handling columns; use the defaults then
					if (headerRow.Length >= 21) sl.setAddlHandlingWeight(Text.parseInt(getValueFromFile(headerRow, temp, "ahs_weight")));
					else sl.setAddlHandlingWeight(70);
					// The thresholds count header columns: ahs_weight is the 21st and
					// ahs_width_dim the 22nd name in the header save writes, so a 21-column header
					// gets a parsed weight and the default second dimension of 30.
					if (headerRow.Length >= 22) sl.setAddlHandlingSecondDim(Text.parseInt(getValueFromFile(headerRow, temp, "ahs_width_dim")));
					else sl.setAddlHandlingSecondDim(30);
					
					all.add(sl);
				}
			}
			catch (java.io.FileNotFoundException fnfe)
			{
				// FileNotFoundException is caught before the broader IOException, so a missing
				// text file returns an empty collection with no error and no sidecar written; the
				// finally block still runs.
				return all;
			}
			catch (java.io.IOException ioe)
			{
				// Any other read failure is reported as RatingException 208 with the original
				// exception attached.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				try
				{
					// Errors while closing are swallowed so they cannot replace the result or an
					// exception already in flight.
					if (@in != null) @in.close();
				}
				catch (java.io.IOException ioe)
				{
				}
			}
			if (binary)
			{
				try
				{
					saveBinary(all, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			
			return all;
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;Ljava/lang/String;)V</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual void  save(ServiceLevelInfoCollection c, System.String filename)
		{
			// The plain overload writes binary to the ".txt.bin" name that loadBinary reads.
			save(c, filename, true);
		}

		/// <exception cref="com.priravik.rate.RatingException">For signature: (Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;Ljava/lang/String;Ljava/util/zip/ZipOutputStream;)V</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual void  save(ServiceLevelInfoCollection c, System.String filename, java.util.zip.ZipOutputStream @out)
		{
			// The filename is not used; records go in binary form to the given zip stream, which
			// saveBinary leaves open for the caller to close.
			saveBinary(c, @out);
		}
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;Ljava/lang/String;Z)V</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual void  save(ServiceLevelInfoCollection c, System.String filename, bool binary)
		{
			System.String tmp = "";
			
			// With binary set, only the ".txt.bin" sidecar is written and the text file is left
			// untouched.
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
			
			java.io.PrintStream printOut = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt")) filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
				// FileOutputStream replaces any existing text file; the header written next lists
				// 22 columns in the same order each row appends them, and fileload reads them back
				// by these names.
				printOut = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				printOut.println("svc_cd~max_pkg_size~max_pkg_1_side~os1~os1_wgt~os2~os2_wgt~os3~os3_wgt~max_pkg_wgt~max_pkg_xy_wgt~addl_hndlg_size~orig_cntry_cd~dest_cntry_cd~opco~svc_desc~grnd_svc_cd~max_cod_amt~max_cod_cash_amt~max_dec_val_amt~ahs_weight~ahs_width_dim");
				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					ServiceLevelInfo entry = (ServiceLevelInfo)it.next();
					// Each row is built in tmp, with string fields passed through safeString, then
					// printed, and tmp is reset to empty so the next row starts fresh.
					tmp = new System.Text.StringBuilder().Append(tmp).Append(safeString(entry.getServiceCode())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxPkgSize())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxPkg1Side())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getOs1())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getOs1Wt())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getOs2())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getOs2Wt())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getOs3())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getOs3Wt())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxPkgWt())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxPkgXYWt())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getAddlHandlingSize())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(safeString(entry.getOriginCountry())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(safeString(entry.getDestCountry())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(safeString(entry.getOperatingCompany())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(safeString(entry.getServiceDesc())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getGroundServiceCode())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxCodAmount())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxCodCashAmount())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getMaxDecValAmount())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getAddlHandlingWeight())).ToString();
					tmp = new System.Text.StringBuilder().Append(tmp).Append("~").Append(System.Convert.ToString(entry.getAddlHandlingSecondDim())).ToString();
					printOut.println(tmp);
					tmp = "";
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// This runs on success and failure alike; PrintStream.close declares no
				// IOException, so unlike the readers no inner try is needed.
				if (printOut != null) printOut.close();
			}
		}
		
		/// <summary> Packs the boolean fields of the given entry into a single long,
		/// which it returns. The entry has none, so the result is always zero.
		/// </summary>
		private long encodeBooleans(ServiceLevelInfo o)
		{
			long bitField = 0L;
			
			return bitField;
		}
		
		/// <summary> Unpacks a bit field into the given entry. The entry has no boolean
		/// fields, so nothing is set.
		/// </summary>
		private void  decodeBooleans(long packedBooleans, ServiceLevelInfo o)
		{
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;Ljava/lang/String;)V</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(ServiceLevelInfoCollection c, System.String filename)
		{
			try
			{
				if (!filename.ToLower().EndsWith(".txt")) filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
				// For example "data/shared/service_level_info" becomes
				// "data/shared/service_level_info.txt.bin", the same name fileload checks and
				// loadBinary opens.
				filename = new System.Text.StringBuilder().Append(filename).Append(".bin").ToString();
				java.io.BufferedOutputStream output = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				// The buffered stream is not closed here; the stream overload closes it through
				// its DataOutputStream, which also flushes the buffer, because it is not a
				// ZipOutputStream.
				saveBinary(c, output);
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;Ljava/io/OutputStream;)V</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(ServiceLevelInfoCollection c, java.io.OutputStream os)
		{
			
			java.io.DataOutputStream dos = null;
			try
			{
				dos = new java.io.DataOutputStream(os);
            
				// One code per field in write order, matching the readers in loadBinary: 2 for the
				// long bit field, 4 for each UTF string and 1 for each int, giving 23 codes in
				// all.
				String types = "02,04,01,01,01,01,01,01,01,01,01,01,01,04,04,04,04,01,01,01,01,01,01";
            
				dos.writeUTF(types);
				// The record count is written as a long, and loadBinary reads it back with
				// readLong before the records.
				dos.writeLong(c.size());
             
				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					ServiceLevelInfo entry = (ServiceLevelInfo)it.next();
					// Every record starts with the packed booleans, then its fields in the order
					// of the type codes; loadBinary must read them in exactly this order.
					dos.writeLong(encodeBooleans(entry));
					dos.writeUTF(safeString(entry.getServiceCode()));
					dos.writeInt(entry.getMaxPkgSize());
					dos.writeInt(entry.getMaxPkg1Side());
					dos.writeInt(entry.getOs1());
					dos.writeInt(entry.getOs1Wt());
					dos.writeInt(entry.getOs2());
					dos.writeInt(entry.getOs2Wt());
					dos.writeInt(entry.getOs3());
					dos.writeInt(entry.getOs3Wt());
					dos.writeInt(entry.getMaxPkgWt());
					dos.writeInt(entry.getMaxPkgXYWt());
					dos.writeInt(entry.getAddlHandlingSize());
					dos.writeUTF(safeString(entry.getOriginCountry()));
					dos.writeUTF(safeString(entry.getDestCountry()));
					dos.writeUTF(safeString(entry.getOperatingCompany()));
					dos.writeUTF(safeString(entry.getServiceDesc()));
					dos.writeInt(entry.getGroundServiceCode());
					dos.writeInt(entry.getMaxCodAmount());
					dos.writeInt(entry.getMaxCodCashAmount());
					dos.writeInt(entry.getMaxDecValAmount());
					dos.writeInt(entry.getAddlHandlingWeight());
					dos.writeInt(entry.getAddlHandlingSecondDim());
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
					// The check compares the exact runtime type name, so a ZipOutputStream stays
					// open for further entries while any other stream, even a subclass of it, is
					// closed along with the DataOutputStream.
					if (!(os.GetType().FullName.Equals("java.util.zip.ZipOutputStream")))
					{
						try
						{
							dos.close();
						}
						catch (java.io.IOException ioe)
						{
						}
					}
				}
			}
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Ljava/lang/String;)Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual ServiceLevelInfoCollection loadBinary(System.String filename)
		{
			
			ServiceLevelInfoDataAccess self = this;
			ServiceLevelInfoCollection all = new ServiceLevelInfoCollection();
			java.io.DataInputStream dis = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt")) filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
				filename = new System.Text.StringBuilder().Append(filename).Append(".bin").ToString();
				dis = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
            
				// The length of this type-code list tells how many fields each record holds and
				// decides which trailing fields are read.
				System.String[] tokens = Text.split(dis.readUTF(), ',');
				int len = tokens.Length;
             
				int[] types = new int[len];
				for (int i = 0; i < len; i++)
					types[i] = Text.parseInt(tokens[i]);
            
				long numRecords = dis.readLong();
				// A count larger than the records present ends in an EOFException, an IOException,
				// reported as RatingException 208.
				for (long i = 0; i < numRecords; i++)
				{
					ServiceLevelInfo newOne = new ServiceLevelInfo();
					self.decodeBooleans(dis.readLong(), newOne);
					newOne.setServiceCode(dis.readUTF());
					newOne.setMaxPkgSize(dis.readInt());
					newOne.setMaxPkg1Side(dis.readInt());
					newOne.setOs1(dis.readInt());
					newOne.setOs1Wt(dis.readInt());
					newOne.setOs2(dis.readInt());
					newOne.setOs2Wt(dis.readInt());
					newOne.setOs3(dis.readInt());
					newOne.setOs3Wt(dis.readInt());
					newOne.setMaxPkgWt(dis.readInt());
					newOne.setMaxPkgXYWt(dis.readInt());
					newOne.setAddlHandlingSize(dis.readInt());
					newOne.setOriginCountry(dis.readUTF());
					newOne.setDestCountry(dis.readUTF());
					newOne.setOperatingCompany(dis.readUTF());
					newOne.setServiceDesc(dis.readUTF());
					newOne.setGroundServiceCode(dis.readInt());
					newOne.setMaxCodAmount(dis.readInt());
					newOne.setMaxCodCashAmount(dis.readInt());
					newOne.setMaxDecValAmount(dis.readInt());
               
					// Files with 21 or fewer type codes lack the additional handling weight and
					// get 70; those with 22 or fewer lack the second dimension and get 30. With
					// the current 23 codes both are read.
					if (len > 21) newOne.setAddlHandlingWeight(dis.readInt());
					else newOne.setAddlHandlingWeight(70);
					if (len > 22) newOne.setAddlHandlingSecondDim(dis.readInt());
					else newOne.setAddlHandlingSecondDim(30);
               
					// skip the rest
					for (int j = 23; j < len; j++)
					{
						// Fields beyond the 23 known ones are read and discarded by type so the
						// next record starts at the right offset; for example codes 1 and 4 at
						// positions 23 and 24 consume an int and a string. An unlisted code reads
						// nothing.
						switch (types[j])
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
						}
					}
					all.add(newOne);
				}
			}
			catch (java.io.IOException ioe)
			{
				// Unlike fileload, a missing sidecar here is an IOException and so becomes
				// RatingException 208 rather than an empty collection.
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
					}
				}
			}
			return all;
		}
		
		/// <exception cref="com.priravik.rate.RatingException">For signature: (Ljava/lang/String;Ljava/lang/String;)Lcom/priravik/rate/ground/Entities/ServiceLevelInfoCollection;</exception>
		[com.ms.vjsharp.cor.JavaThrownExceptionsAttribute("1;com/priravik/rate/RatingException;")]
		public virtual ServiceLevelInfoCollection lookUpServiceLevelInfo(System.String originCountry, System.String operatingCompany)
		{
			// Records come from load, so repeated lookups reuse the cached collection instead of
			// rereading files.
			ServiceLevelInfoCollection all = load();
			ServiceLevelInfoCollection temp = new ServiceLevelInfoCollection();
			for (int i = 0; i < all.size(); i++)
			{
				ServiceLevelInfo entry = all.get(i);
				
				// Matching is exact and case-sensitive on both fields, and matches keep their file
				// order.
				if (entry.getOriginCountry().Equals(originCountry) && entry.getOperatingCompany().Equals(operatingCompany))
				{
					temp.add(entry);
				}
			}
			return temp;
		}
	}
}
