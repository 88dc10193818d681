/*
 * Reads and writes an account's oversize-exception records. They are kept as a tilde-separated
 * text file with a header row, plus a binary copy whose name adds ".bin". load builds the file
 * path from the helper's data directory and the account number, serves the collection from the
 * helper's cache when present, and otherwise calls fileload and caches the result. fileload uses
 * the binary copy when it is newer than the text file; otherwise it parses the text and then
 * rewrites the binary copy. The binary writers and loadBinary must agree on field order.
 */
namespace com.priravik.rate.ground.dao.@file
{
	using System;
	using java.io;
	using java.util.zip;
	using java.util;
	using com.priravik.rate;
	using com.priravik.rate.service;
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.ground.Entities;
	using com.priravik.rate.util;
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/OversizeExceptionsDataAccessInterface;")]
	public class OversizeExceptionsDataAccess : com.priravik.rate.ground.dao.@file.FileDataAccessBase, com.priravik.rate.ground.dao.OversizeExceptionsDataAccessInterface
	{
		public OversizeExceptionsDataAccess(com.priravik.rate.ground.dao.DataAccessHelper helper) : base(helper)
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.OversizeExceptionsCollection load(string accountNumber)
		{
			// The cache key is the path without an extension: for example, data directory "d" and
			// account "123" give "d/123/oversize_exceptions".
			System.String pathName = this.helper.getDataDirectory() + "/" + accountNumber;
			System.String fileName = pathName + "/oversize_exceptions";
			com.priravik.rate.ground.Entities.OversizeExceptionsCollection c = ((com.priravik.rate.ground.Entities.OversizeExceptionsCollection)this.helper.getCache().get(fileName));
			// A missing text file yields an empty collection, which is cached as well, so later
			// calls for that account do not look for the file again.
			if (c == null)
			{
				c = this.fileload(fileName);
				this.helper.getCache().put(fileName, c);
			}
			return c;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.OversizeExceptionsCollection fileload(string filename)
		{
			return this.fileload(filename, true);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.OversizeExceptionsCollection fileload(string filename, bool binary)
		{
			com.priravik.rate.ground.Entities.OversizeExceptions o = null;
			com.priravik.rate.ground.Entities.OversizeExceptionsCollection c = new com.priravik.rate.ground.Entities.OversizeExceptionsCollection();
			// ToLower makes the check case-insensitive, so a name already ending in ".TXT" is kept
			// as given.
			if (!filename.ToLower().EndsWith(".txt"))
				filename = filename + ".txt";
			java.io.File fileBinary, fileOther;
			if (binary)
			{
				fileBinary = new java.io.File(filename + ".bin");
				if (fileBinary.exists())
				{
					fileOther = new java.io.File(filename);
					// java.io.File.lastModified returns 0 for a file that does not exist, so a
					// lone binary copy is still loaded. A text file changed after the binary was
					// written is newer, so it is reparsed.
					if (fileOther.lastModified() < fileBinary.lastModified())
						return this.loadBinary(filename);
				}
			}
			java.io.BufferedReader f = null;
			try
			{
				f = new java.io.BufferedReader(new java.io.FileReader(filename));
				System.String[] theHeader = null;
				System.String line = f.readLine();
				// The header row names the columns and each field is then looked up by name, so
				// the text columns may appear in any order.
				theHeader = com.priravik.rate.util.Text.split(line, '\x007E');
				for (; f.ready(); )
				{
					line = f.readLine();
					System.String[] values = com.priravik.rate.util.Text.split(line, '\x007E');
					o = new com.priravik.rate.ground.Entities.OversizeExceptions();
					o.setAccountNumber(this.getValueFromFile(theHeader, values, "account_number"));
					o.setOversizeType(this.getValueFromFile(theHeader, values, "oversize_type").Trim());
					o.setOversizeLbs(com.priravik.rate.util.Text.parseInt(this.getValueFromFile(theHeader, values, "oversize_lbs")));
					o.setOversizeKg(com.priravik.rate.util.Text.parseInt(this.getValueFromFile(theHeader, values, "oversize_kg")));
					c.add(o);
				}
			}
			catch (java.io.FileNotFoundException)
			{
				// A missing file is not an error: the empty collection is returned and no binary
				// copy is written.
				return c;
			}
			catch (java.io.IOException ex)
			{
				throw new RatingException(208
					, "Unable to access Ground data", ex);
			}
			finally
			{
				try
				{
					if (f != null)
						f.close();
				}
				catch (java.io.IOException)
				{
				}
			}
			if (binary)
			{
				try
				{
					// filename already ends in ".txt" here, so saveBinary only appends ".bin",
					// producing the name the freshness check above looks for.
					this.saveBinary(c, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return c;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.OversizeExceptionsCollection c, string filename)
		{
			this.save(c, filename, true);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.OversizeExceptionsCollection c, string filename, java.util.zip.ZipOutputStream @out)
		{
			// The binary format goes into the zip stream, which saveBinary leaves open so the
			// caller can go on writing the archive.
			this.saveBinary(c, (java.io.OutputStream)@out);
		}

		/// <summary>
		/// With binary set, the data goes to the ".txt.bin" name that loadBinary reads.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(com.priravik.rate.ground.Entities.OversizeExceptionsCollection c, string filename, bool binary)
		{
			if (binary)
			{
				try
				{
					this.saveBinary(c, filename);
				}
				catch (java.io.IOException e)
				{
					throw new RatingException(208
						, "Unable to access Ground data", e);
				}
				return;
			}
			java.io.PrintStream ps = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				ps = new java.io.PrintStream(new java.io.FileOutputStream((
					System.String)filename));
				// These header names are the ones fileload looks up, so a file written here reads
				// back into the same fields.
				ps.println("account_number~oversize_type~oversize_lbs~oversize_kg");
				System.String s = "";
				java.util.Iterator itr = c.iterator();
				for (; itr.hasNext(); )
				{
					com.priravik.rate.ground.Entities.OversizeExceptions o = ((com.priravik.rate.ground.Entities.OversizeExceptions)itr.next());
					// Fields are joined with tildes in header order, with lbs and kg written as
					// plain integers.
					s = s + this.safeString(o.getAccountNumber()) + "~" + this.safeString(o
						.getOversizeType()) + "~" + o.getOversizeLbs() + "~" + o.getOversizeKg();
					ps.println(s);
					s = "";
				}
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208
					, "Unable to access Ground data", e);
			}
			finally
			{
				if (ps != null)
					ps.close();
			}
		}

		/// <summary>
		/// The records have no boolean fields to pack, so zero is written. The slot is still kept
		/// so each binary record has the layout loadBinary reads.
		/// </summary>
		private long encodeBooleans(com.priravik.rate.ground.Entities.OversizeExceptions o)
		{
			return 0;
		}

		private void decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.OversizeExceptions
			 o)
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(com.priravik.rate.ground.Entities.OversizeExceptionsCollection
			 c, string filename)
		{
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				java.io.BufferedOutputStream bos = new java.io.BufferedOutputStream
					(new java.io.FileOutputStream(filename));
				this.saveBinary(c, (java.io.OutputStream)bos);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208
					, "Unable to access Ground data", e);
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(com.priravik.rate.ground.Entities.OversizeExceptionsCollection
			 c, java.io.OutputStream os)
		{
			java.io.DataOutputStream dos = null;
			try
			{
				dos = new java.io.DataOutputStream(os);
				// The header gives one type code per record field, using the codes loadBinary
				// skips by: 2 (long) for the packed booleans, 4 (string) for account and type, and
				// 1 (int) for lbs and kg.
				dos.writeUTF("02,04,04,01,01"
					);
				// The row count comes before the rows so loadBinary knows how many records to
				// read.
				dos.writeLong((long)c.size());
				java.util.Iterator itr = c.iterator();
				for (; itr.hasNext(); )
				{
					com.priravik.rate.ground.Entities.OversizeExceptions o = ((com.priravik.rate.ground.Entities.OversizeExceptions)itr.next());
					dos.writeLong(this.encodeBooleans(o));
					dos.writeUTF(this.safeString(o.getAccountNumber()));
					dos.writeUTF(this.safeString(o.getOversizeType()));
					dos.writeInt(o.getOversizeLbs());
					dos.writeInt(o.getOversizeKg());
				}
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208
					, "Unable to access Ground data", e);
			}
			finally
			{
				// A zip stream is left open for further entries. Any other stream is closed here,
				// which also flushes the buffered file output.
				if (dos != null && !com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName().Equals("java.util.zip.ZipOutputStream"
					))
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
		public virtual com.priravik.rate.ground.Entities.OversizeExceptionsCollection loadBinary
			(string filename)
		{
			com.priravik.rate.ground.Entities.OversizeExceptionsCollection c = new com.priravik.rate.ground.Entities.OversizeExceptionsCollection
				();
			java.io.DataInputStream dis = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				java.io.BufferedInputStream bis = new java.io.BufferedInputStream
					(new java.io.FileInputStream(filename));
				dis = new java.io.DataInputStream(bis);
				System.String[] types = com.priravik.rate.util.Text.split(dis.readUTF(), '\x002C');
				// There is one type code per column. The first five columns are read by fixed
				// position below; only columns beyond those are skipped by code.
				int colCount = types.Length;
				int[] colTypes = new int[colCount];
				for (int i = 0; i < colCount; i++)
					colTypes[i] = com.priravik.rate.util.Text.parseInt(types[i]);
				long rowCount = dis.readLong();
				for (long rows = 0; rows < rowCount; rows++)
				{
					com.priravik.rate.ground.Entities.OversizeExceptions o = new com.priravik.rate.ground.Entities.OversizeExceptions
						();
					this.decodeBooleans(dis.readLong(), o);
					o.setAccountNumber(dis.readUTF());
					o.setOversizeType(dis.readUTF().Trim());
					o.setOversizeLbs(dis.readInt());
					o.setOversizeKg(dis.readInt()); 
					// Skips columns after the fixed four fields; with the five-code header written
					// here the range 5..4 is empty and nothing is skipped.
					for (int i = 5; i < colCount; i++)
					{
						// Codes 0 to 3 skip a short, int, long or double, and code 4 skips a
						// string; break and continue both move on to the next column.
						switch (colTypes[i])
						{
							case 0:
							{
								dis.readShort();
								continue;
							}

							case 1:
							{
								dis.readInt();
								continue;
							}

							case 2:
							{
								dis.readLong();
								continue;
							}

							case 3:
							{
								dis.readDouble();
								continue;
							}

							case 4:
							{
								dis.readUTF();
								break;
							}
						}
					}
					c.add(o);
				}
			}
			catch (java.io.IOException e)
			{
				// A truncated file ends in an end-of-file IOException, which becomes the same
				// rating error as any other read failure.
				throw new RatingException(208
					, "Unable to access Ground data", e);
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
			return c;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.OversizeExceptionsCollection lookUpOverSizeExceptions
			(string accountNumber)
		{
			// Goes through load, so the per-account cache applies.
			return this.load(accountNumber);
		}
	}
}
