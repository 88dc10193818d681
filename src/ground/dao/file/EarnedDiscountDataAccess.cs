/*
 * Reads and writes an account's earned discount records, kept as a tilde-separated text file with
 * a header row and an optional binary copy under the same name plus ".bin". load builds the
 * per-account path, checks the helper's cache, and on a miss calls fileload. fileload prefers the
 * binary copy when it is newer than the text file; otherwise it parses the text and writes a fresh
 * binary copy. Every file name is made to end in ".txt" before ".bin" is appended, so the text and
 * binary readers and writers agree on paths. I/O failures surface as RatingException code 208,
 * except a missing text file, which yields an empty collection.
 */
using System;
namespace com.priravik.rate.ground.dao.@file
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/EarnedDiscountDataAccessInterface;")]
	public class EarnedDiscountDataAccess : com.priravik.rate.ground.dao.@file.FileDataAccessBase, com.priravik.rate.ground.dao.EarnedDiscountDataAccessInterface
	{
		public EarnedDiscountDataAccess(com.priravik.rate.ground.dao.DataAccessHelper helper)
			: base(helper)
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.EarnedDiscountCollection  load(String accountNumber)
		{
			// For account "A1" the cache key and base name is the data directory +
			// "/A1/earned_discount"; fileload then adds ".txt".
			System.String filename = new java.lang.StringBuffer().append(helper.getDataDirectory()).append("/").append(accountNumber).append("/earned_discount").ToString();
			com.priravik.rate.ground.Entities.EarnedDiscountCollection em = (com.priravik.rate.ground.Entities.EarnedDiscountCollection) helper.getCache().get(filename);
			// The cache is keyed by path, so each account is read from disk only on a miss.
			// Whatever fileload returns, including an empty collection for a missing file, is
			// stored.
			if (em == null)
			{
				em = fileload(filename);
				helper.getCache().put(filename, em);
			}
			return em;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.EarnedDiscountCollection  fileload(System.String filename)
		{
			// Defaults to using and refreshing the binary copy.
			return fileload(filename, true);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.EarnedDiscountCollection  fileload(String filename, bool binary)
		{
			com.priravik.rate.ground.Entities.EarnedDiscount entity = null;
			com.priravik.rate.ground.Entities.EarnedDiscountCollection entities = new com.priravik.rate.ground.Entities.EarnedDiscountCollection();
			// The suffix test ignores case, so "x.TXT" is kept as is, while "x" becomes "x.txt"
			// with binary copy "x.txt.bin".
			if (!com.ms.vjsharp.lang.StringImpl.endsWith((com.ms.vjsharp.lang.StringImpl.toLowerCase(filename)), ".txt"))
				filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
			if (binary)
			{
				java.io.File bin = new java.io.File(new java.lang.StringBuffer().append(filename).append(".bin").ToString());
				if (bin.exists())
				{
					java.io.File txt = new java.io.File(filename);
					// The binary copy is used only when strictly newer. java.io.File.lastModified
					// returns 0 for a missing file, so a binary copy with no text file beside it
					// is still loaded.
					if (txt.lastModified() < bin.lastModified())
					{
						return loadBinary(filename);
					}
				}
			}
			java.io.BufferedReader br = null;
			try
			{
				br = new java.io.BufferedReader(new java.io.FileReader(filename));
				System.String[] fields = null;
				// The first line is the header of column names. It is passed with each row's
				// tokens, and every value is requested by its header name.
				System.String line = br.readLine();
				fields = com.priravik.rate.util.Text.split(line, '~');
				// Reads rows while the reader reports more input, turning each row into one
				// EarnedDiscount.
				while (br.ready())
				{
					line = br.readLine();
					System.String[] tokens = com.priravik.rate.util.Text.split(line, '~');
					entity = new com.priravik.rate.ground.Entities.EarnedDiscount();
					entity.setAccountNumber(getValueFromFile(fields, tokens, "account_number"));
					entity.setCustomerType(getValueFromFile(fields, tokens, "customer_type"));
					entity.setDiscountCd(getValueFromFile(fields, tokens, "discount_cd"));
					entity.setServiceCode(com.priravik.rate.util.Text.parseInt(getValueFromFile(fields, tokens, "service_code")));
					entity.setGraceDiscountPercent(com.priravik.rate.util.Text.parseDouble(getValueFromFile(fields, tokens, "grace_disc_pct")));
					entity.setEarnedDiscountPercent(com.priravik.rate.util.Text.parseDouble(getValueFromFile(fields, tokens, "earned_disc_pct")));
					entity.setUsdDiscountAmount(com.priravik.rate.util.Text.parseDouble(getValueFromFile(fields, tokens, "us_disc_amt")));
					entity.setCadDiscountAmount(com.priravik.rate.util.Text.parseDouble(getValueFromFile(fields, tokens, "can_disc_amt")));
					entity.setEarnedDiscountStartDate(getValueFromFile(fields, tokens, "earned_disc_start_dt"));
					entity.setEarnedDiscountEndDate(getValueFromFile(fields, tokens, "earned_disc_end_dt"));
					entity.setGraceDiscountStartDate(getValueFromFile(fields, tokens, "grace_disc_start_dt"));
					entity.setGraceDiscountEndDate(getValueFromFile(fields, tokens, "grace_disc_end_dt"));
					entity.setRateExpirationDate(getValueFromFile(fields, tokens, "rate_expr_dt"));
					entities.add(entity);
				}
			}
			catch (java.io.FileNotFoundException)
			{
				// A missing text file returns the empty collection early, so no binary copy is
				// written for it.
				return entities;
			}
			catch (java.io.IOException ioe)
			{
				// Other read errors are wrapped with code 208. The finally block below still
				// closes the reader and ignores any error from closing.
				throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				try
				{
					if (br != null)
						br.close();
				}
				catch (java.io.IOException)
				{
				}
			}
			if (binary)
			{
				try
				{
					// Reached only after a full text parse, so the binary copy mirrors the records
					// just read.
					saveBinary(entities, filename);
				}
				catch (com.priravik.rate.RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return entities;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.EarnedDiscountCollection c, String filename)
		{
			// Defaults to the binary form, so a plain save writes only the ".txt.bin" file and
			// leaves any text file untouched.
			save(c, filename, true);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.EarnedDiscountCollection c, String filename, java.util.zip.ZipOutputStream @out)
		{
			// The file name is ignored and the records go into the zip stream's current entry.
			// saveBinary leaves a ZipOutputStream open, so the caller can add more entries and
			// close it.
			saveBinary(c, (java.io.OutputStream) @out);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.EarnedDiscountCollection c, String filename, bool binary)
		{
			// The binary branch writes to the ".txt.bin" name that loadBinary reads.
			if (binary)
			{
				try
				{
					saveBinary(c, filename);
					return ;
				}
				catch (java.io.IOException ioe)
				{
					throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
				}
			}
			java.io.PrintStream ps = null;
			try
			{
				if (!com.ms.vjsharp.lang.StringImpl.endsWith((com.ms.vjsharp.lang.StringImpl.toLowerCase(filename)), ".txt"))
					filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
				ps = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				// The header lists the 13 column names fileload looks up, in the same order the
				// values are appended below.
				ps.println("account_number~customer_type~discount_cd~service_code~grace_disc_pct~earned_disc_pct~us_disc_amt~can_disc_amt~earned_disc_start_dt~earned_disc_end_dt~grace_disc_start_dt~grace_disc_end_dt~rate_expr_dt");
				for (java.util.Iterator i = c.iterator(); i.hasNext(); )
				{
					com.priravik.rate.ground.Entities.EarnedDiscount entity = (com.priravik.rate.ground.Entities.EarnedDiscount) i.next();
					System.String output = "";
					output = new java.lang.StringBuffer().append(output).append(safeString(entity.getAccountNumber())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getCustomerType())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getDiscountCd())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(com.ms.vjsharp.lang.StringImpl.valueOf(entity.getServiceCode())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(com.ms.vjsharp.lang.StringImpl.valueOf(entity.getGraceDiscountPercent())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(com.ms.vjsharp.lang.StringImpl.valueOf(entity.getEarnedDiscountPercent())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(com.ms.vjsharp.lang.StringImpl.valueOf(entity.getUsdDiscountAmount())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(com.ms.vjsharp.lang.StringImpl.valueOf(entity.getCadDiscountAmount())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getEarnedDiscountStartDate())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getEarnedDiscountEndDate())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getGraceDiscountStartDate())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getGraceDiscountEndDate())).ToString();
					output = new java.lang.StringBuffer().append(output).append("~").append(safeString(entity.getRateExpirationDate())).ToString();
					ps.println(output);
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// Closing the PrintStream also closes the FileOutputStream it wraps.
				if (ps != null)
					ps.close();
			}
		}
		
		/// <summary>
		/// Always returns 0L. The binary layout still holds one long per row for packed flags,
		/// which loadBinary reads and passes to decodeBooleans.
		/// </summary>
		private long encodeBooleans(com.priravik.rate.ground.Entities.EarnedDiscount o)
		{
			return 0L;
		}
		
		/// <summary>
		/// Does nothing, matching encodeBooleans, so the long read for each row is discarded.
		/// </summary>
		private void  decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.EarnedDiscount o)
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(com.priravik.rate.ground.Entities.EarnedDiscountCollection c, String filename)
		{
			try
			{
				if (!com.ms.vjsharp.lang.StringImpl.endsWith((com.ms.vjsharp.lang.StringImpl.toLowerCase(filename)), ".txt"))
					filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
				// For "x" the binary file is "x.txt.bin", the same name loadBinary opens.
				filename = new java.lang.StringBuffer().append(filename).append(".bin").ToString();
				java.io.BufferedOutputStream bout;
				bout = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				// The overload below closes this file stream, since it is not a ZipOutputStream.
				saveBinary(c, bout);
			}
			catch (java.io.IOException ioe)
			{
				throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(com.priravik.rate.ground.Entities.EarnedDiscountCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream dos = null;
			try
			{
				dos = new java.io.DataOutputStream(os);
				// The header holds 14 comma-separated type codes, one per value written for each
				// row, in the same order. They use the codes loadBinary's switch reads: 1 int, 2
				// long, 3 double, 4 UTF string. loadBinary reads the first 14 values as fixed
				// fields.
				dos.writeUTF("02,04,04,04,01,03,03,03,03,04,04,04,04,04");
				// The row count is written as a long before the rows, and loadBinary reads exactly
				// that many.
				dos.writeLong((long) c.size());
				for (java.util.Iterator i = c.iterator(); i.hasNext(); )
				{
					com.priravik.rate.ground.Entities.EarnedDiscount entity = (com.priravik.rate.ground.Entities.EarnedDiscount) i.next();
					dos.writeLong(encodeBooleans(entity));
					dos.writeUTF(safeString(entity.getAccountNumber()));
					dos.writeUTF(safeString(entity.getCustomerType()));
					dos.writeUTF(safeString(entity.getDiscountCd()));
					dos.writeInt(entity.getServiceCode());
					dos.writeDouble(entity.getGraceDiscountPercent());
					dos.writeDouble(entity.getEarnedDiscountPercent());
					dos.writeDouble(entity.getUsdDiscountAmount());
					dos.writeDouble(entity.getCadDiscountAmount());
					dos.writeUTF(safeString(entity.getEarnedDiscountStartDate()));
					dos.writeUTF(safeString(entity.getEarnedDiscountEndDate()));
					dos.writeUTF(safeString(entity.getGraceDiscountStartDate()));
					dos.writeUTF(safeString(entity.getGraceDiscountEndDate()));
					dos.writeUTF(safeString(entity.getRateExpirationDate()));
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// Closing dos also closes the caller's stream. It is skipped only when the
				// stream's runtime class name is exactly java.util.zip.ZipOutputStream; a subclass
				// with another name is closed.
				if (dos != null && !com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName(), "java.util.zip.ZipOutputStream"))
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
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.EarnedDiscountCollection  loadBinary(String filename)
		{
			com.priravik.rate.ground.Entities.EarnedDiscountCollection entities = new com.priravik.rate.ground.Entities.EarnedDiscountCollection();
			java.io.DataInputStream dis = null;
			try
			{
				if (!com.ms.vjsharp.lang.StringImpl.endsWith((com.ms.vjsharp.lang.StringImpl.toLowerCase(filename)), ".txt"))
					filename = new java.lang.StringBuffer().append(filename).append(".txt").ToString();
				filename = new java.lang.StringBuffer().append(filename).append(".bin").ToString();
				dis = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				// numFields comes from the file's own header, so a file written with more columns
				// than this class knows can still be read.
				System.String[] types = com.priravik.rate.util.Text.split(dis.readUTF(), ',');
				int numFields = types.Length;
				int[] fieldTypes = new int[numFields];
				for (int j = 0; j < numFields; j++)
					fieldTypes[j] = com.priravik.rate.util.Text.parseInt(types[j]);
				long rows = dis.readLong();
				// A file with fewer rows than its count hits end of stream, an IOException, which
				// surfaces as RatingException 208.
				for (long i = 0L; i < rows; i++)
				{
					com.priravik.rate.ground.Entities.EarnedDiscount entity = new com.priravik.rate.ground.Entities.EarnedDiscount();
					decodeBooleans(dis.readLong(), entity);
					entity.setAccountNumber(dis.readUTF());
					entity.setCustomerType(dis.readUTF());
					entity.setDiscountCd(dis.readUTF());
					entity.setServiceCode(dis.readInt());
					entity.setGraceDiscountPercent(dis.readDouble());
					entity.setEarnedDiscountPercent(dis.readDouble());
					entity.setUsdDiscountAmount(dis.readDouble());
					entity.setCadDiscountAmount(dis.readDouble());
					entity.setEarnedDiscountStartDate(dis.readUTF());
					entity.setEarnedDiscountEndDate(dis.readUTF());
					entity.setGraceDiscountStartDate(dis.readUTF());
					entity.setGraceDiscountEndDate(dis.readUTF());
					entity.setRateExpirationDate(dis.readUTF());
					// Columns from index 14 onward are read and thrown away according to their
					// type. For a header of 16 codes ending "01,04", each row is followed by one
					// readInt and one readUTF.
					for (int j = 14; j < numFields; j++)
					{
						switch (fieldTypes[j])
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
					entities.add(entity);
				}
			}
			catch (java.io.IOException ioe)
			{
				// A missing ".bin" file throws FileNotFoundException, which is an IOException, so
				// here it becomes RatingException 208 rather than an empty result.
				throw new com.priravik.rate.RatingException(208, "Unable to access Ground data", ioe);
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
			return (entities);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.EarnedDiscountCollection  lookUpEarnedDiscount(String accountNumber, String discountCd, int serviceCode)
		{
			// Goes through load, so repeated lookups for an account reuse its cached collection.
			com.priravik.rate.ground.Entities.EarnedDiscountCollection c = load(accountNumber);
			com.priravik.rate.ground.Entities.EarnedDiscountCollection filtered = new com.priravik.rate.ground.Entities.EarnedDiscountCollection();
			for (int i = 0; i < c.size(); i++)
			{
				com.priravik.rate.ground.Entities.EarnedDiscount o = c.get(i);
				// The discount code must match exactly, including case, along with the service
				// code. The result is a new collection, empty when nothing matches.
				if (com.ms.vjsharp.lang.StringImpl.equals(o.getDiscountCd(), discountCd) && o.getServiceCode() == serviceCode)
				{
					filtered.add(o);
				}
			}
			return filtered;
		}
	}
}
