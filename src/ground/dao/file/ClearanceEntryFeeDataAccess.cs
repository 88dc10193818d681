/*
 * Reads and writes clearance entry fee records kept as a '~'-separated text file with a header
 * row, plus a binary copy whose name ends in .txt.bin. load returns the collection cached in the
 * helper under the data path, loading it through fileload on a miss. fileload reads the binary
 * copy when it is newer than the text file; otherwise it parses the text and rewrites the binary
 * copy. The save overloads write either format or stream the binary form into a caller's stream,
 * and lookUpClearanceEntryFee filters the loaded records by country, currency and amount range.
 */
using System;
using System.Text;
using System.Timers;
using System.IO;
namespace com.priravik.rate.ground.dao.file
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/ClearanceEntryFeeDataAccessInterface;")]
	public class ClearanceEntryFeeDataAccess:FileDataAccessBase, ClearanceEntryFeeDataAccessInterface
	{
		public ClearanceEntryFeeDataAccess(DataAccessHelper helper):base(helper)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection  load()
		{
			// The cache key is this path without an extension; fileload adds .txt and .bin itself,
			// so the key stays the same whichever file is read.
			System.String filename = new System.Text.StringBuilder().Append(helper.getDataDirectory()).Append("/shared/clrnc_entr_fee").ToString();
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection clearanceEntryFeeCollection = (com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection) helper.getCache().get(filename);
			if (clearanceEntryFeeCollection == null)
			{
				clearanceEntryFeeCollection = fileload(filename);
				// The result is stored under the same key checked above, so a later call can find
				// it there without reading the file.
				helper.getCache().put(filename, clearanceEntryFeeCollection);
			}
			return clearanceEntryFeeCollection;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection  fileload(System.String filename)
		{
			// Defaults to using and refreshing the binary copy.
			return fileload(filename, true);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection  fileload(System.String filename, bool binary)
		{
			com.priravik.rate.ground.Entities.ClearanceEntryFee clearanceEntryFee = null;
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection clearanceEntryFeeCollection = new com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection();
			// Because the check is on the lowercased name, FEE.TXT is kept as it is, while
			// clrnc_entr_fee becomes clrnc_entr_fee.txt.
			if (!filename.ToLower().EndsWith(".txt"))
				filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
			
			if (binary)
			{
				java.io.File fileBinary = new java.io.File(System.String.Concat(filename, ".bin"));
				if (fileBinary.exists())
				{
					java.io.File fileText = new java.io.File(filename);
					// The binary copy is used only when it is strictly newer, and equal times
					// reparse the text. A missing text file reports lastModified 0, so an existing
					// binary copy is then used.
					if (fileText.lastModified() < fileBinary.lastModified())
						return loadBinary(filename);
				}
			}
			java.io.BufferedReader fis = null;
			System.String[] titles = null;
			try
			{
				fis = new java.io.BufferedReader(new java.io.FileReader(filename));
				// The first line holds the column titles, which each getValueFromFile call
				// receives along with the row's fields and the wanted title.
				System.String title = fis.readLine();
				titles = com.priravik.rate.util.Text.split(title, '~');
				while (fis.ready())
				{
					System.String line = fis.readLine();
					System.String[] fields = com.priravik.rate.util.Text.split(line, '~');
					clearanceEntryFee = new com.priravik.rate.ground.Entities.ClearanceEntryFee();
					
					clearanceEntryFee.setDestCountry(getValueFromFile(titles, fields, "dest_cntry_cd"));
					clearanceEntryFee.setCustomsCurrency(getValueFromFile(titles, fields, "cstms_curr_type"));
					clearanceEntryFee.setMinimum((double) com.priravik.rate.util.Text.parseDouble(getValueFromFile(titles, fields, "cstms_min_amt")));
					clearanceEntryFee.setMaximum((double) com.priravik.rate.util.Text.parseDouble(getValueFromFile(titles, fields, "cstms_max_amt")));
					clearanceEntryFee.setChargeAmt((double) com.priravik.rate.util.Text.parseDouble(getValueFromFile(titles, fields, "clrnc_entr_fee_chrg_amt")));
					clearanceEntryFee.setIncrement((double) com.priravik.rate.util.Text.parseDouble(getValueFromFile(titles, fields, "cstms_incre_amt")));
					clearanceEntryFee.setAdditionalChargeAmt((double) com.priravik.rate.util.Text.parseDouble(getValueFromFile(titles, fields, "clrnc_entr_fee_addl_chrg_amt")));
					
					clearanceEntryFeeCollection.add(clearanceEntryFee);
				}
			}
			catch (java.io.FileNotFoundException nfe)
			{
				// A missing text file yields an empty collection instead of an error, and this
				// early return also skips writing the binary copy.
				return clearanceEntryFeeCollection;
			}
			catch (java.io.IOException e)
			{
				// Any other read error becomes RatingException code 208.
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				try
				{
					if (fis != null)
						fis.close();
				}
				catch (java.io.IOException e2)
				{
				}
			}
			// After a successful text parse the binary copy is rewritten, so the next fileload
			// with binary set can read it instead, as long as it ends up newer than the text file.
			if (binary)
			{
				try
				{
					saveBinary(clearanceEntryFeeCollection, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return clearanceEntryFeeCollection;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection c, System.String filename)
		{
			// Defaults to the binary format.
			save(c, filename, true);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection c, System.String filename, java.util.zip.ZipOutputStream output)
		{
			// The filename is not used; the records go straight into the caller's stream, which
			// saveBinary leaves open when it is a ZipOutputStream so further entries can follow.
			saveBinary(c, output);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  save(com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection c, System.String filename, bool binary)
		{
			// In binary mode the data goes to the ".txt.bin" name that loadBinary reads.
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
			
			java.io.PrintStream output = null;
			try
			{
				// Text mode writes to the .txt name that fileload parses.
				if (!filename.ToLower().EndsWith(".txt"))
					filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
				java.io.FileOutputStream file = new java.io.FileOutputStream(filename);
				output = new java.io.PrintStream(file);
				// The header uses the same column titles that fileload looks up, so a file written
				// here can be read back.
				output.println("dest_cntry_cd~cstms_curr_type~cstms_min_amt~cstms_max_amt~clrnc_entr_fee_chrg_amt~cstms_incre_amt~clrnc_entr_fee_addl_chrg_amt");
				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					com.priravik.rate.ground.Entities.ClearanceEntryFee srv = (com.priravik.rate.ground.Entities.ClearanceEntryFee) it.next();
					System.String buff = System.String.Concat("", safeString(srv.getDestCountry()));
					buff = System.String.Concat(buff, "~", safeString(srv.getCustomsCurrency()));
					buff = System.String.Concat(buff, "~", com.ms.vjsharp.lang.StringImpl.valueOf(srv.getMinimum()));
					buff = System.String.Concat(buff, "~", com.ms.vjsharp.lang.StringImpl.valueOf(srv.getMaximum()));
					buff = System.String.Concat(buff, "~", com.ms.vjsharp.lang.StringImpl.valueOf(srv.getChargeAmt()));
					buff = System.String.Concat(buff, "~", com.ms.vjsharp.lang.StringImpl.valueOf(srv.getIncrement()));
					buff = System.String.Concat(buff, "~", com.ms.vjsharp.lang.StringImpl.valueOf(srv.getAdditionalChargeAmt()));
					
					output.println(buff);
				}
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				// Closing in finally releases the file even when a write fails; if opening failed,
				// output is still null and nothing is closed.
				if (output != null)
					output.close();
			}
		}
		/// <summary>
		/// Each binary record begins with this long; with nothing packed for this entity it is
		/// always 0, and decodeBooleans ignores it on reading.
		/// </summary>
		private long encodeBooleans(com.priravik.rate.ground.Entities.ClearanceEntryFee o)
		{
			long packedBooleans = 0;
			
			return packedBooleans;
		}
		private void  decodeBooleans(long packedBooleans, com.priravik.rate.ground.Entities.ClearanceEntryFee o)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection c, System.String filename)
		{
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
				// E.g. clrnc_entr_fee and clrnc_entr_fee.txt both become clrnc_entr_fee.txt.bin,
				// the name that fileload checks and loadBinary opens.
				filename = new System.Text.StringBuilder().Append(filename).Append(".bin").ToString();
				java.io.BufferedOutputStream output = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));
				saveBinary(c, output);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void  saveBinary(com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream output = null;
			try
			{
				output = new java.io.DataOutputStream(os);
				// The header lists one type code per column in record order, matching the switch
				// in loadBinary: 2 for the packed long, 4 for each of the two strings and 3 for
				// each of the five doubles.
				output.writeUTF("02,04,04,03,03,03,03,03");
				// The record count comes next so that loadBinary knows how many records to read.
				output.writeLong((long) c.size());
				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					com.priravik.rate.ground.Entities.ClearanceEntryFee srv = (com.priravik.rate.ground.Entities.ClearanceEntryFee) it.next();
					// The field order here must match the reads in loadBinary exactly, since the
					// format stores no field names.
					output.writeLong(encodeBooleans(srv));
					output.writeUTF(safeString(srv.getDestCountry()));
					output.writeUTF(safeString(srv.getCustomsCurrency()));
					output.writeDouble((double) srv.getMinimum());
					output.writeDouble((double) srv.getMaximum());
					output.writeDouble((double) srv.getChargeAmt());
					output.writeDouble((double) srv.getIncrement());
					output.writeDouble((double) srv.getAdditionalChargeAmt());
				}
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				// Closing the DataOutputStream also closes os, so the close is skipped when os is
				// exactly a ZipOutputStream, matched by class name; a subclass would still be
				// closed.
				if (output != null && !com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName().Equals("java.util.zip.ZipOutputStream"))
				{
					try
					{
						output.close();
					}
					catch (java.io.IOException _e)
					{
					}
				}
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection  loadBinary(System.String filename)
		{
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection v = new com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection();
			
			java.io.DataInputStream input = null;
			try
			{
				if (!filename.ToLower().EndsWith(".txt"))
					filename = new System.Text.StringBuilder().Append(filename).Append(".txt").ToString();
				filename = new System.Text.StringBuilder().Append(filename).Append(".bin").ToString();
				input = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));
				
				// Each comma-separated code becomes an int, e.g. 02 becomes 2, giving one entry
				// per column.
				System.String[] lengths = com.priravik.rate.util.Text.split(input.readUTF(), ',');
				int recordLength = lengths.Length;
				int[] columnLengths = new int[recordLength];
				int ii;
				for (ii = 0; ii < recordLength; ii++)
					columnLengths[ii] = com.priravik.rate.util.Text.parseInt(lengths[ii]);
				// Records are read up to this count; a file that ends earlier throws EOFException,
				// an IOException, which is reported as code 208.
				long nrecords = input.readLong();
				for (long i = 0; i < nrecords; i++)
				{
					com.priravik.rate.ground.Entities.ClearanceEntryFee srv = new com.priravik.rate.ground.Entities.ClearanceEntryFee();
					decodeBooleans(input.readLong(), srv);
					srv.setDestCountry(input.readUTF());
					srv.setCustomsCurrency(input.readUTF());
					srv.setMinimum(input.readDouble());
					srv.setMaximum(input.readDouble());
					srv.setChargeAmt(input.readDouble());
					srv.setIncrement(input.readDouble());
					srv.setAdditionalChargeAmt(input.readDouble());
					// This skips columns after the known ones. With the current 8-code header, j
					// starts at 8 and stops before 8, so nothing is skipped.
					for (int j = 8; j < recordLength; j++)
					{
						// Codes 0 to 4 skip a short, int, long, double or UTF string; any other
						// code reads nothing.
						switch(columnLengths[j])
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
					
					v.add(srv);
				}
			}
			catch (java.io.IOException e)
			{
				// Unlike the text path, a missing .bin file is not turned into an empty result:
				// FileNotFoundException is an IOException and becomes code 208.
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
					catch (java.io.IOException _e)
					{
					}
				}
			}
			
			return v;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection  lookUpClearanceEntryFee(System.String destCountry, System.String customsCurrency, double cstms_amt)
		{
			// Works on the collection from load, so on a cache hit each call scans the records in
			// memory without rereading the file.
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection clearanceEntryFeeCollection = load();
			com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection matchingFees = new com.priravik.rate.ground.Entities.ClearanceEntryFeeCollection();
			for (int i = 0; i < clearanceEntryFeeCollection.size(); i++)
			{
				com.priravik.rate.ground.Entities.ClearanceEntryFee clearanceEntryFee = ((com.priravik.rate.ground.Entities.ClearanceEntryFee) clearanceEntryFeeCollection.get(i));
				// destCountry must not be null, because Equals is called on it; customsCurrency
				// may be null and then matches only records whose currency is null. Both amount
				// bounds are inclusive, e.g. min 0 and max 100 accept 100.
				if (destCountry.Equals(clearanceEntryFee.getDestCountry()) && System.String.Equals(customsCurrency, clearanceEntryFee.getCustomsCurrency()) && (cstms_amt >= clearanceEntryFee.getMinimum()) && (cstms_amt <= clearanceEntryFee.getMaximum()))
					matchingFees.add(clearanceEntryFee);
			}
			// Every matching record is returned, so the result may hold several fees or none.
			return matchingFees;
		}
	}
}
