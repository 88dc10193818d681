namespace com.priravik.rate.ground.dao.file
{
	using System;


	using com.priravik.rate.util;
	using MatrixDiscount = com.priravik.rate.ground.Entities.MatrixDiscount;
	using MatrixDiscountCollection = com.priravik.rate.ground.Entities.MatrixDiscountCollection;

	/// <summary>
	/// Provides access to the matrix discount data files.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/priravik/rate/ground/dao/MatrixDiscountDataAccessInterface;")]
	public class MatrixDiscountDataAccess : FileDataAccessBase, MatrixDiscountDataAccessInterface
	{
		public MatrixDiscountDataAccess(DataAccessHelper helper)
			: base(helper)
		{
		}

		/// <summary>
		/// Load a collection of matrix discount entities from its respective data file.
		/// </summary>
		/// <param name="accountNumber">Account number</param>
		/// <param name="serviceCode">Service code</param>
		/// <param name="countryCode">Country code</param>
		/// <returns>Matrix discount collection</returns>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual com.priravik.rate.ground.Entities.MatrixDiscountCollection load(
			System.String accountNumber, int serviceCode, System.String countryCode)
		{
			// The cache key is the untouched path, before fileload appends ".txt", so one account,
			// service and country pair maps to one cache entry.
			string filename = this.helper.getDataDirectory() + "/" + accountNumber +
				"/matrix_discount" + "-" + serviceCode + "-" + countryCode;
			MatrixDiscountCollection discounts = (MatrixDiscountCollection)this.helper.getCache().get(filename);

			// A missing file still caches an empty collection, so a file that appears later is not
			// seen until that cache entry goes away.
			if (discounts == null)
			{
				discounts = this.fileload(filename);
				helper.getCache().put(filename, discounts);
			}

			return discounts;
		}

		/// <summary>
		/// Load the current data file.
		/// </summary>
		/// <param name="filename">Name of the file</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual MatrixDiscountCollection fileload(System.String filename)
		{
			return fileload(filename, true);
		}

		/// <summary>
		/// Load the current data file.
		/// </summary>
		/// <param name="filename">Name of the file</param>
		/// <param name="binary">Binary?</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual MatrixDiscountCollection fileload(System.String filename, bool binary)
		{
			MatrixDiscount accRate = (MatrixDiscount)null;
			MatrixDiscountCollection discountCollection = new MatrixDiscountCollection();

			// Both load and save normalise the name to end in ".txt"; the binary copy always sits
			// beside it as "<name>.txt.bin".
			if (com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt") == false)
			{
				filename = filename + ".txt";
			}

			java.io.File sourceBin;
			java.io.File destBin;
			if (binary)
			{
				sourceBin = new java.io.File(filename + ".bin");
				if (sourceBin.exists())
				{
					destBin = new java.io.File(filename);
					// The binary copy is used only when it is strictly newer than the text file;
					// an edited text file, or equal timestamps, forces a reparse.
					if (destBin.lastModified() < sourceBin.lastModified())
					{
						return loadBinary(filename);
					}
				}
			}
			java.io.BufferedReader @in = (java.io.BufferedReader)null;
			try
			{
				string[] fields = (string[])null;
				string[] values;
				string line;

				@in = new java.io.BufferedReader(new java.io.FileReader(filename));
				fields = null;

				// The first line is a '~'-separated header, and values are matched to it by column
				// name, so column order in the file may vary.
				line = @in.readLine();
				fields = Text.split(line, '~');
				// The body reads the next line and the iterator clause parses it, so the header is
				// never parsed as data and each line read while ready() is true becomes one
				// record.
				for (; @in.ready(); values = Text.split(line, '~'), 
					accRate = new MatrixDiscount(), 
					accRate.setAccountNumber(getValueFromFile(fields, values, "account_number")), 
					accRate.setServiceCode(Text.parseInt(getValueFromFile(fields, values, "service_code"))), 
					accRate.setCountryCode(getValueFromFile(fields, values, "country_code")), 
					accRate.setZoneNum(Text.parseInt(getValueFromFile(fields, values, "zone_num"))), 
					accRate.setUnitOfMeasure(getValueFromFile(fields, values, "unit_of_measure")), 
					accRate.setFromWeight(Text.parseInt(getValueFromFile(fields, values, "from_weight"))), 
					accRate.setToWeight(Text.parseInt(getValueFromFile(fields, values, "to_weight"))), 
					accRate.setDiscountPercent(Text.parseDouble(getValueFromFile(fields, values, "discount_percent"))), 
					discountCollection.add(accRate))
				{
					line = @in.readLine();
				}
			}
			catch (java.io.FileNotFoundException)
			{
				// A missing text file yields an empty collection, not an error, and skips writing
				// the binary copy.
				return discountCollection;
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				try
				{
					if (@in != null)
					{
						@in.close();
					}
				}
				catch (java.io.IOException)
				{
				}
			}
			if (binary)
			{
				// The parsed text is written back as a fresh binary copy, which makes its
				// timestamp newer than the text so the next load takes the binary path.
				try
				{
					saveBinary(discountCollection, filename);
				}
				catch (RatingException)
				{
					// The binary copy is optional; the records from the text file are still returned.
				}
			}

			return discountCollection;
		}

		/// <summary>
		/// Save the matrix discount collection to the data file.
		/// </summary>
		/// <param name="c">Collection to save</param>
		/// <param name="filename">Data file name</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(MatrixDiscountCollection c, System.String filename)
		{
			save(c, filename, true);
		}

		/// <summary>
		/// API to support writing data direct to zip file.
		/// </summary>
		/// <param name="c">Collection to save</param>
		/// <param name="filename">Data file name</param>
		/// <param name="out">Zip output stream</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(MatrixDiscountCollection c, System.String filename, java.util.zip.ZipOutputStream @out)
		{
			saveBinary(c, @out);
			return;
		}

		/// <summary>
		/// Save the collection to the text file
		/// </summary>
		/// <param name="c">Matrix discount collection</param>
		/// <param name="filename">Data file name</param>
		/// <param name="binary">If true save the binary data</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void save(MatrixDiscountCollection c, System.String filename, bool binary)
		{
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
				return;
			}

			java.io.PrintStream @out = (java.io.PrintStream)null;
			try
			{
				MatrixDiscount discount = null;
				string value = "";

				if (!com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt"))
				{
					filename = filename + ".txt";
				}

				@out = new java.io.PrintStream(new java.io.FileOutputStream(filename));
				// This header must keep the column names that fileload looks up through
				// getValueFromFile.
				@out.println("account_number~service_code~country_code~zone_num~unit_of_measure~from_weight~to_weight~discount_percent");

				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					discount = (MatrixDiscount)it.next();

					value = value + safeString(discount.getAccountNumber());
					value = value + "~" + System.Convert.ToString(discount.getServiceCode());
					value = value + "~" + safeString(discount.getCountryCode());
					value = value + "~" + System.Convert.ToString(discount.getZoneNum());
					value = value + "~" + safeString(discount.getUnitOfMeasure());
					value = value + "~" + System.Convert.ToString(discount.getFromWeight());
					value = value + "~" + System.Convert.ToString(discount.getToWeight());
					value = value + "~" + com.ms.vjsharp.lang.StringImpl.valueOf(discount.getDiscountPercent());

					@out.println(value);
					value = "";
				}
				return;
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				if (@out != null)
				{
					@out.close();
				}
			}
		}

		/// <summary>
		/// The packed long is written before every record and must stay 8 bytes wide so loadBinary
		/// stays aligned.
		/// </summary>
		long encodeBooleans(MatrixDiscount o)
		{
			long encoded = 0L;

			return encoded;
		}

		void decodeBooleans(long packedBooleans, MatrixDiscount o)
		{
		}

		/// <summary>
		/// Saves the matrix discount data to a data file which is a DataOutputStream.
		/// </summary>
		/// <param name="c">Collection of matrix discounts</param>
		/// <param name="filename">Name of the data file</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(MatrixDiscountCollection c, System.String filename)
		{
			try
			{
				if (com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt") == false)
				{
					filename = filename + ".txt";
				}
				filename = filename + ".bin";
				java.io.BufferedOutputStream @out = new java.io.BufferedOutputStream(new java.io.FileOutputStream(filename));

				saveBinary(c, @out);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
		}

		/// <summary>
		/// API to support writing data direct to zip file.
		/// </summary>
		/// <param name="c">Collection of matrix discounts</param>
		/// <param name="os">Output stream</param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void saveBinary(MatrixDiscountCollection c, java.io.OutputStream os)
		{
			java.io.DataOutputStream @out = null;

			try
			{
				@out = new java.io.DataOutputStream(os);

				// The type-code header and the record count must come first; loadBinary reads them
				// in this order.
				@out.writeUTF("02,04,01,04,01,04,01,01,03");
				@out.writeLong((long)c.size());

				java.util.Iterator it = c.iterator();
				while (it.hasNext())
				{
					MatrixDiscount discount = (MatrixDiscount)it.next();

					// The field order below must exactly match the reads in loadBinary, since
					// DataOutputStream writes no field names.
					@out.writeLong(encodeBooleans(discount));

					@out.writeUTF(safeString(discount.getAccountNumber()));
					@out.writeInt(discount.getServiceCode());
					@out.writeUTF(safeString(discount.getCountryCode()));
					@out.writeInt(discount.getZoneNum());
					@out.writeUTF(safeString(discount.getUnitOfMeasure()));
					@out.writeInt(discount.getFromWeight());
					@out.writeInt(discount.getToWeight());
					@out.writeDouble(discount.getDiscountPercent());

				}
				return;
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				// A ZipOutputStream is left open so the caller can keep writing further entries;
				// any other stream is closed here.
				if (@out != null
					&& !com.ms.vjsharp.lang.ObjectImpl.getClass(os).getName().Equals(
					"java.util.zip.ZipOutputStream"))
				{
					try
					{
						@out.close();
					}
					catch (java.io.IOException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Load binary matrix discount data.
		/// </summary>
		/// <param name="filename">Name of data file</param>
		/// <returns>Collection of matrix discount objects.</returns>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual MatrixDiscountCollection loadBinary(System.String filename)
		{
			MatrixDiscountCollection c = new MatrixDiscountCollection();
			java.io.DataInputStream @in = null;

			try
			{
				if (com.ms.vjsharp.lang.StringImpl.endsWith(com.ms.vjsharp.lang.StringImpl.toLowerCase(filename), ".txt") == false)
				{
					filename = filename + ".txt";
				}
				filename = filename + ".bin";
				@in = new java.io.DataInputStream(new java.io.BufferedInputStream(new java.io.FileInputStream(filename)));

				// The header gives one numeric type code per field; codes past the eight known
				// fields drive the skipping below.
				string[] fieldTypes = Text.split(@in.readUTF(), ',');
				int fieldTypesLength = fieldTypes.Length;
				int[] fieldTypesIndex = new int[(fieldTypesLength)];
				for (int i = 0; i < fieldTypesLength; i++)
				{
					fieldTypesIndex[i] = Text.parseInt(fieldTypes[i]);
				}

				long occurences = @in.readLong();

				for (long x = 0; x < occurences; x++)
				{
					MatrixDiscount discount = new MatrixDiscount();

					decodeBooleans((@in.readLong()), discount);

					discount.setAccountNumber(@in.readUTF());
					discount.setServiceCode(@in.readInt());
					discount.setCountryCode(@in.readUTF());
					discount.setZoneNum(@in.readInt());
					discount.setUnitOfMeasure(@in.readUTF());
					discount.setFromWeight(@in.readInt());
					discount.setToWeight(@in.readInt());
					discount.setDiscountPercent(@in.readDouble());


					// Fields after the eight known ones are read and discarded by type code (0
					// short, 1 int, 2 long, 3 double, 4 UTF), so files with extra trailing fields
					// still load.
					for (int i = 9; i < fieldTypesLength; i++)
					{
						switch ((int)fieldTypesIndex[i])
						{
							case 0:
								@in.readShort();
								break;
							case 1:
								@in.readInt();
								break;
							case 2:
								@in.readLong();
								break;
							case 3:
								@in.readDouble();
								break;
							case 4:
								@in.readUTF();
								break;
						}
					}

					c.add(discount);
				}
				return c;
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(208, "Unable to access Ground data", e);
			}
			finally
			{
				if (@in != null)
				{
					try
					{
						@in.close();
					}
					catch (java.io.IOException)
					{
					}
				}
			}
		}

		/// <summary>
		/// This method returns a matrix discount collection based off of the
		/// input parameters.
		/// </summary>
		/// <param name="accountNumber">The account number of the matrix discount.</param>
		/// <param name="serviceCode">The service code (i.e. regular, Emailer Return, etc.)</param>
		/// <param name="countryCode">The customer's country code.</param>
		/// <param name="zoneNum">The zone of the package.</param>
		/// <returns>The Matrix Discounts collection.</returns>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual MatrixDiscountCollection lookUpMatrixDiscount(
			System.String accountNumber,
			int serviceCode,
			System.String countryCode,
			int zoneNum)
		{
			// Filtering by zone happens in memory on the cached collection, which is why the cache
			// key leaves out the zone.
			MatrixDiscountCollection c = load(accountNumber, serviceCode, countryCode);
			MatrixDiscountCollection mdc = new MatrixDiscountCollection();

			for (int i = 0; i < c.size(); i++)
			{
				MatrixDiscount m = c.get(i);

				// Every row for the zone is returned, whatever its weight range, and an empty
				// collection means there is no discount for that zone.
				if (m.getZoneNum() == zoneNum)
				{
					mdc.add(m);
				}
			}

			return mdc;
		}
	}

}
