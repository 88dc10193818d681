/*
 * Loads and saves the Canadian tax table, either from a '~'-delimited text file with a header row
 * or from a binary copy of it. load caches one collection per path. fileload prefers the
 * ".txt.bin" copy when it is newer than the text file. Otherwise it parses the text and then tries
 * to write the binary copy for the next run. saveBinary and loadBinary share one layout: a
 * type-code header, a row count, then per row a long, two UTF strings and a double. I/O failures
 * become RatingException 208.
 */
namespace com.priravik.rate.ground.dao.file
{
	using System;
	using System.Collections;
	using Directory = System.IO.Directory;
	using File = System.IO.File;
	using FileInfo = System.IO.FileInfo;
	using FileNotFoundException = System.IO.FileNotFoundException;
	using IOFile = System.IO.File;
	using InputStream = System.IO.Stream;
	using OutputStream = System.IO.Stream;
	using PrintStream = System.IO.StreamWriter;
	using StreamReader = System.IO.StreamReader;
	using StreamWriter = System.IO.StreamWriter;
	using StringReader = System.IO.StringReader;
	using StringWriter = System.IO.StringWriter;
	using IOException = java.io.IOException;
	using Enumeration = java.util.Enumeration;
	using Hashtable = java.util.Hashtable;
	using Iterator = java.util.Iterator;
	using Vector = java.util.Vector;
	using ZipInputStream = java.util.zip.ZipInputStream;
	using ZipOutputStream = java.util.zip.ZipOutputStream;
	using StringTokenizer = java.util.StringTokenizer;
	using RatingException = com.priravik.rate.RatingException;
	using CanadianTax = com.priravik.rate.ground.Entities.CanadianTax;
	using CanadianTaxCollection = com.priravik.rate.ground.Entities.CanadianTaxCollection;
	using Text = com.priravik.rate.util.Text;
	using CanadianTaxDataAccessInterface = com.priravik.rate.ground.dao.CanadianTaxDataAccessInterface;
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	
	/// <summary> CanadianTaxDataAccess concrete implementation using flat files.
	/// </summary>
	public class CanadianTaxDataAccess:FileDataAccessBase, CanadianTaxDataAccessInterface
	{
		
		public CanadianTaxDataAccess(DataAccessHelper helper):base(helper)
		{
		}
		
		/// <summary> Load a CanadianTax collection from a flat file.</summary>
		public virtual CanadianTaxCollection load()
		{
			// The path has no ".txt" extension; fileload adds it. The cache key is this path
			// without the extension.
			System.String filename = helper.getDataDirectory() + "/shared/canadian_tax";
			CanadianTaxCollection data = (CanadianTaxCollection) helper.getCache().get(filename);
			
			// On a miss the file is read once and the collection is cached under the path. A
			// missing file yields an empty collection, and that empty collection is cached too, so
			// later calls do not retry the file.
			if (data == null)
			{
				data = fileload(filename);
				helper.getCache().put(filename, data);
			}
			
			return data;
		}
		
		/// <summary> Get a CanadianTax instance initilalized from a specific file.</summary>
		public virtual CanadianTaxCollection fileload(System.String filename)
		{
			// The default form allows the binary fast path and writes the binary copy.
			return fileload(filename, true);
		}
		
		/// <summary> Get a CanadianTax instance initilalized from a specific file.</summary>
		public virtual CanadianTaxCollection fileload(System.String filename, bool binary)
		{
			CanadianTax value = null;
			CanadianTaxCollection data = new CanadianTaxCollection();
			
			// The check ignores case, so "TAX.TXT" is kept as it is while "canadian_tax" becomes
			// "canadian_tax.txt".
			if (!filename.ToLower().EndsWith(".txt"))
				filename = filename + ".txt";
			
			if (binary)
			{
				java.io.File src = null;
				
				// The binary copy lives next to the text file as "<name>.txt.bin", which is the
				// same name saveBinary and loadBinary build.
				java.io.File dest = new java.io.File(filename + ".bin");
				
				if (dest.exists())
				{
					src = new java.io.File(filename);
					// Java's lastModified returns 0 when the text file does not exist. In that
					// case an existing .bin counts as newer and is loaded. When the text file is
					// edited after the .bin, it is parsed again instead.
					if (src.lastModified() < dest.lastModified())
						return loadBinary(filename);
				}
			}
			
			java.io.BufferedReader input = null;
			System.String[] translation = null;
			System.String line = null;
			try
			{
				input = new java.io.BufferedReader(new java.io.FileReader(filename));
				translation = null;
				line = input.readLine();
				// The first line is the header row of column names. It is passed to
				// getValueFromFile with each data row so that values are fetched by column name.
				translation = com.priravik.rate.util.Text.split(line, '~');
				// Stops when the reader has no buffered or pending input, which ends the loop
				// after the last line.
				while (input.ready())
				{
					line = input.readLine();
					System.String[] fields = com.priravik.rate.util.Text.split(line, '~');
					value = new CanadianTax();
					value.setProvince(getValueFromFile(translation, fields, "province"));
					value.setTaxType(getValueFromFile(translation, fields, "tax_type"));
					// tax_percent is stored as text and converted with Text.parseDouble. The text
					// save writes it with Double.toString.
					value.setTaxPercent(com.priravik.rate.util.Text.parseDouble(getValueFromFile(translation, fields, "tax_percent")));
					data.add(value);
				}
			}
			catch (java.io.FileNotFoundException fnfe)
			{
				// A missing text file returns an empty collection. Returning here skips the binary
				// save below, although the finally block still runs.
				return data;
			}
			catch (java.io.IOException ioe)
			{
				// Any other read error is wrapped as RatingException 208 with the original
				// exception attached.
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				try
				{
					if (input != null)
						input.close();
				}
				catch (java.io.IOException ioe)
				{
				}
			}
			
			// The binary copy is only written after the text file has been read successfully.
			if (binary)
			{
				try
				{
					saveBinary(data, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			
			return data;
		}
		
		/// <summary> Save a CanadianTaxCollection to a flat file.
		/// </summary>
		public virtual void save(CanadianTaxCollection c, System.String filename)
		{
			// The default save writes binary data to the ".txt.bin" name that loadBinary reads.
			save(c, filename, true);
		}
		
		/// <summary> Save a CanadianTaxCollection to a flat file.
		/// </summary>
		public virtual void save(CanadianTaxCollection c, System.String filename, java.util.zip.ZipOutputStream output)
		{
			// Writes binary rows straight into the caller's zip stream. saveBinary leaves a
			// ZipOutputStream open so the caller can add further entries.
			saveBinary(c, output);
		}
		
		/// <summary> Save a CanadianTaxCollection to a flat file.
		/// </summary>
		public virtual void save(CanadianTaxCollection c, System.String filename, bool binary)
		{
			// The binary path returns straight after saveBinary, so no text file is written in
			// this case.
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
			
			java.io.PrintStream writer = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				// The header line written next, "province~tax_type~tax_percent", provides the
				// names fileload looks columns up by.
				writer = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				// write out the mapping file
				writer.println("province~tax_type~tax_percent");
				java.util.Iterator iter = c.iterator();
				
				System.String line = "";
				CanadianTax o = null;
				while (iter.hasNext())
				{
					o = (CanadianTax) iter.next();
					// Each row is built as province~tax_type~percent. line is cleared after each
					// println so rows do not run together.
					line += safeString(o.getProvince());
					line += "~" + safeString(o.getTaxType());
					line += "~" + java.lang.Double.toString(o.getTaxPercent());
					
					writer.println(line);
					line = "";
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// The writer is closed whether or not the rows were written.
				if (writer != null)
					writer.close();
			}
		}
		
		private long encodeBooleans(CanadianTax o)
		{
			long packedBooleans = 0;
			return packedBooleans;
		}
		
		private void  decodeBooleans(long packedBooleans, CanadianTax o)
		{
		}
		
		/// <summary> Save a CanadianTaxCollection to a flat file.
		/// </summary>
		public virtual void saveBinary(CanadianTaxCollection c, System.String filename)
		{
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				// Adds ".bin" after the ".txt" normalization above, for example "canadian_tax"
				// becomes "canadian_tax.txt.bin", matching what loadBinary opens.
				filename = filename + ".bin";
				java.io.BufferedOutputStream output = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				saveBinary(c, output);
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
		}
		
		/// <summary> Save a CanadianTaxCollection to a flat file.
		/// </summary>
		public virtual void  saveBinary(CanadianTaxCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream output = null;
			try
			{
				output = new java.io.DataOutputStream(os);
				// Type codes for each value in a row, read by loadBinary's switch: 02 long, 04 UTF
				// string, 04 UTF string, 03 double, which matches the four writes below.
				output.writeUTF("02,04,04,03");
				// The row count comes before the rows, so the reader knows how many to read.
				output.writeLong((long) c.size());
				java.util.Iterator iter = c.iterator();
				
				CanadianTax o = null;
				while (iter.hasNext())
				{
					o = (CanadianTax) iter.next();
					// Every row starts with a long produced by encodeBooleans, which
					// decodeBooleans consumes first on load, keeping reads aligned.
					output.writeLong(encodeBooleans(o));
					output.writeUTF(safeString(o.getProvince()));
					output.writeUTF(safeString(o.getTaxType()));
					output.writeDouble(o.getTaxPercent());
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				// The stream is closed unless it is a ZipOutputStream, which the caller must keep
				// open for further entries. The check compares the type's full name.
				if (output != null && !os.GetType().FullName.Equals("java.util.zip.ZipOutputStream"))
				{
					try
					{
						output.close();
					}
					catch (java.io.IOException ioe)
					{
					}
				}
			}
		}
		
		/// <summary> Load a CanadianTaxCollection from CanadianTax.txt.bin</summary>
		public virtual CanadianTaxCollection loadBinary(System.String filename)
		{
			CanadianTaxCollection c = new CanadianTaxCollection();
			java.io.DataInputStream input = null;
			try
			{
				// Applies the same normalization as saveBinary so that both resolve to the same
				// ".txt.bin" file.
				if (!filename.ToLower().EndsWith(".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				input = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				
				// The header is split on ',' and each entry is parsed as an int. "02,04,04,03"
				// gives sizes {2,4,4,3} and numFields 4.
				System.String[] sizeStr = com.priravik.rate.util.Text.split(input.readUTF(), ',');
				int numFields = sizeStr.Length;
				int[] sizes = new int[numFields];
				for (int i = 0; i < numFields; i++)
					sizes[i] = com.priravik.rate.util.Text.parseInt(sizeStr[i]);
				
				// The row count written by saveBinary bounds the loop, so exactly that many rows
				// are read.
				long numRows = input.readLong();
				for (long k = 0; k < numRows; k++)
				{
					CanadianTax o = new CanadianTax();
					decodeBooleans(input.readLong(), o);
					o.setProvince(input.readUTF());
					o.setTaxType(input.readUTF());
					o.setTaxPercent(input.readDouble());
					// The first four values are read above. Any further header entries are read
					// and discarded by type code, which lets a file with extra trailing fields
					// still load. With a four-entry header this loop does nothing.
					for (int i = 4; i < numFields; i++)
					{
						switch (sizes[i])
						{
							
							
							case 0:  input.readShort();
								break;
							
							case 1:  input.readInt();
								break;
							
							case 2:  input.readLong();
								break;
							
							case 3:  input.readDouble();
								break;
							
							case 4:  input.readUTF();
								break;
							}
					}
					c.add(o);
				}
			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(208, "Unable to access Ground data", ioe);
			}
			finally
			{
				if (input != null)
				{
					try
					{
						input.close();
					}
					catch (java.io.IOException ioe)
					{
					}
				}
			}
			
			// Returns all decoded rows. A read error part way through throws RatingException 208
			// instead of returning a partial collection.
			return c;
		}
	}
}
