/*
 * Reads and writes the ground list fuel table, which gives a fuel percent for each operating
 * company over a start and end date range. load caches the parsed table under its path. fileload
 * reads the tilde-separated text file, or the binary copy beside it when that copy is newer, and
 * after each text read it writes a fresh binary copy. saveBinary and loadBinary share one layout:
 * a type-code header, a record count, then for each record a flag long, three strings and an int.
 * lookUpGroundListFuel filters the cached table by company and ship date.
 */
namespace com.priravik.rate.ground.dao.file {
	using System;
	using java.util;
	using java.io;
	using com.priravik.rate.ground.dao;
	using com.priravik.rate.util;
	using com.priravik.rate.ground.Entities;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.util.zip;
	using com.ms.vjsharp.util;

	[JavaInterfaces("1;com/priravik/rate/ground/dao/GroundListFuelDataAccessInterface;")]
	public class GroundListFuelDataAccess : com.priravik.rate.ground.dao.file.FileDataAccessBase,
		com.priravik.rate.ground.dao.GroundListFuelDataAccessInterface {
		public GroundListFuelDataAccess(
			DataAccessHelper helper)
			: base(helper) {
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.GroundListFuelCollection
			load() {
			// On a cache hit the stored collection object is returned as it is, so every caller
			// shares it and changes made by one are seen by the others.
			System.String fullpathname = helper.getDataDirectory() +
				"/shared/ground_list_fuel";
			com.priravik.rate.ground.Entities.GroundListFuelCollection result =
				(com.priravik.rate.ground.Entities.GroundListFuelCollection
				)helper.getCache().get(fullpathname);
			if (result == null) {
				result = fileload(fullpathname);
				helper.getCache().put(fullpathname, result);
			}
			return result;
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.GroundListFuelCollection
			fileload(System.String filename) {
			return fileload(filename, true);
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.GroundListFuelCollection
			fileload(System.String filename, bool binary) {
			com.priravik.rate.ground.Entities.GroundListFuel fuel = null;
			com.priravik.rate.ground.Entities.GroundListFuelCollection retVal =
				new com.priravik.rate.ground.Entities.GroundListFuelCollection();
			// The suffix test ignores case, so "ground_list_fuel" becomes "ground_list_fuel.txt",
			// and the binary copy is then "ground_list_fuel.txt.bin".
			if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
				filename = filename + ".txt";
			File file;
			if (binary) {
				file = new File(filename + ".bin");
				if (file.exists()) {
					File dat = new File(filename);
					// The binary copy is used only when it is strictly newer than the text file.
					// If the text file is missing, its lastModified is 0, so an existing binary
					// copy is loaded.
					if (dat.lastModified() < file.lastModified()) return
						loadBinary(filename);
				}
			}
			BufferedReader input = null;
			// A missing text file returns the empty collection and skips the binary save. Any
			// other read error becomes RatingException 208. The reader is closed in every case.
			try {
				input = new BufferedReader(new FileReader(filename));
				System.String[] columns = null;
				// The first line is the header; each later field is fetched by its header name
				// through getValueFromFile, using the header and row arrays together.
				System.String line = input.readLine();
				columns = com.priravik.rate.util.Text.split(line, '~');
				while (input.ready()) {
					line = input.readLine();
					System.String[] values =
						com.priravik.rate.util.Text.split(line, '~');
					fuel =
						new com.priravik.rate.ground.Entities.GroundListFuel();
					fuel.setOperatingCompany(getValueFromFile(columns,
						values, "operating_company_cd"));
					fuel.setStartDate(getValueFromFile(columns, values,
						"start_dt"));
					fuel.setEndDate(getValueFromFile(columns, values,
						"end_dt"));
					fuel.setFuelPercent(com.priravik.rate.util.Text.parseInt(
						getValueFromFile(columns, values, "fuel_pct")));
					retVal.add(fuel);
				}
			} catch (java.io.FileNotFoundException) {
				// this may be ok
				return retVal;
			} catch (java.io.IOException e) {
				throw new
					com.priravik.rate.RatingException(
					208, "Unable to access Ground data", e);
			} finally {
				try {
					if (input != null)
						input.close();
				} catch (java.io.IOException) {
				}
			}
			if (binary) {
				try {
					// Writes name.txt.bin, overwriting any older copy, so its timestamp now beats
					// the text file on the next binary-enabled fileload.
					saveBinary(retVal, filename);
				} catch (com.priravik.rate.RatingException) {
					// The binary copy is optional; the records from the text file are still returned.
				}
			}
			return retVal;
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual void
			save(com.priravik.rate.ground.Entities.GroundListFuelCollection
			theCollection, System.String filename) {
			// Always writes the binary form; the text file is not touched.
			this.saveBinary(theCollection, filename);
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual void
			save(com.priravik.rate.ground.Entities.GroundListFuelCollection
			theCollection, System.String filename, java.util.zip.ZipOutputStream
			output) {
			// Writes the binary form into the given zip stream. The filename is not used, and
			// saveBinary leaves a ZipOutputStream open.
			this.saveBinary(theCollection, output);
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual void
			save(com.priravik.rate.ground.Entities.GroundListFuelCollection
			theCollection, System.String filename, bool binary) {
			// With binary set, this behaves the same as the two-argument save.
			if (binary) {
				try {
					this.saveBinary(theCollection, filename);
				} catch (IOException e) {
					throw new com.priravik.rate.RatingException(208,
						"Unable to access Ground data", e);
				}
				return;
			}
			PrintStream output = null;
			try {
				if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
					filename = filename + ".txt";
				output =
					new PrintStream(new FileOutputStream(filename));
				// These header names are the ones fileload looks up, so a file written here reads
				// back through fileload; each row joins company, start, end and fuel percent with
				// '~'.
				output.println(
					"operating_company_cd~start_dt~end_dt~fuel_pct");
				Iterator it = theCollection.iterator();
				System.String line = "";
				while (it.hasNext()) {
					com.priravik.rate.ground.Entities.GroundListFuel fuel =
						(com.priravik.rate.ground.Entities.GroundListFuel)
						it.next();
					line = line + this.safeString(fuel.getOperatingCompany());
					line = line + "~" + this.safeString(fuel.getStartDate());
					line = line + "~" + this.safeString(fuel.getEndDate());
					line = line + "~" + StringImpl.valueOf(
						fuel.getFuelPercent());
					output.println(line);
					line = "";
				}
			} catch (IOException e) {
				throw new
					com.priravik.rate.RatingException(
					208, "Unable to access Ground data", e);
			} finally {
				if (output != null) output.close();
			}
		}

		private long encodeBooleans(
			com.priravik.rate.ground.Entities.GroundListFuel o) {
			// No flag fields are packed for this entity, so the value is 0; it still fills the
			// long slot that begins each binary record.
			long retVal = 0;
			return retVal;
		}

		/// <summary>
		/// Counterpart of encodeBooleans: the long read for each record is accepted and left
		/// unused.
		/// </summary>
		private void decodeBooleans(long packedBooleans,
			com.priravik.rate.ground.Entities.GroundListFuel o) {
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual void
			saveBinary(com.priravik.rate.ground.Entities.GroundListFuelCollection
			theCollection, System.String filename) {
			try {
				if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
					filename = filename + ".txt";
				// Targets name.txt.bin, the same path that fileload checks and loadBinary reads;
				// the overload it is passed to closes the stream.
				filename = filename + ".bin";
				BufferedOutputStream output =
					new BufferedOutputStream(new FileOutputStream(filename));
				saveBinary(theCollection, output);
			} catch (IOException e) {
				throw new
					com.priravik.rate.RatingException(
					208, "Unable to access Ground data", e);
			}
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual void
			saveBinary(
			com.priravik.rate.ground.Entities.GroundListFuelCollection
			theCollection, OutputStream os) {
			DataOutputStream output = null;
			try {
				output = new DataOutputStream(os);
				// Column type codes, which loadBinary maps as 1 int, 2 long and 4 UTF string, so
				// this header means one long, three strings and one int in the order written
				// below. A change to the record layout must change this string to match.
				output.writeUTF("02,04,04,04,01");
				// The count is written as a long and read back as the loop bound in loadBinary.
				output.writeLong(theCollection.size());
				Iterator it = theCollection.iterator();
				while (it.hasNext()) {
					com.priravik.rate.ground.Entities.GroundListFuel fuel =
						(com.priravik.rate.ground.Entities.GroundListFuel)
						it.next();
					output.writeLong(encodeBooleans(fuel));
					output.writeUTF(safeString(
						fuel.getOperatingCompany()));
					output.writeUTF(safeString(
						fuel.getStartDate()));
					output.writeUTF(safeString(
						fuel.getEndDate()));
					output.writeInt(fuel.getFuelPercent());
				}
			} catch (java.io.IOException e) {
				throw new
					com.priravik.rate.RatingException(
					208, "Unable to access Ground data", e);
			} finally {
				// Closing the DataOutputStream would also close the underlying stream, so a
				// ZipOutputStream is left open for further entries. The test is on the exact class
				// name, so a subclass of it is still closed.
				if (output != null && !StringImpl.equals(
					ObjectImpl.getClass(os).getName(),
					"java.util.zip.ZipOutputStream")) {
					try {
						output.close();
					} catch (java.io.IOException) {
					}
				}
			}
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.GroundListFuelCollection
			loadBinary(System.String filename) {
			com.priravik.rate.ground.Entities.GroundListFuelCollection retVal =
				new com.priravik.rate.ground.Entities.GroundListFuelCollection();
			DataInputStream input = null;
			try {
				if (!StringImpl.endsWith(StringImpl.toLowerCase(filename), ".txt"))
					filename = filename + ".txt";
				filename = filename + ".bin";
				input = new DataInputStream(new BufferedInputStream(
					new FileInputStream(filename)));
				System.String[] columns =
					com.priravik.rate.util.Text.split(input.readUTF(), ',');
				int numCols = columns.Length;
				int[] types = new int[numCols];
				for (int i = 0; i < numCols; i++)
					types[i] = com.priravik.rate.util.Text.parseInt(columns[i]);
				long recordCount = input.readLong();
				for (long n = 0; n < recordCount; n++) {
					com.priravik.rate.ground.Entities.GroundListFuel fuel =
						new com.priravik.rate.ground.Entities.GroundListFuel();
					decodeBooleans(input.readLong(), fuel);
					// The first five columns are always read as a long, three strings and an int,
					// whatever the header says; the type codes are used only to skip columns past
					// the fifth.
					fuel.setOperatingCompany(input.readUTF());
					fuel.setStartDate(input.readUTF());
					fuel.setEndDate(input.readUTF());
					fuel.setFuelPercent(input.readInt());
					// Extra columns are consumed by type so that the next record starts at the
					// right byte. For example, the header 02,04,04,04,01,03 gives six columns, and
					// one double is read and dropped after each fuel percent. A code outside 0 to
					// 4 reads nothing.
					for (int column = 5; column < numCols; column++) {
						switch (types[column]) {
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
					retVal.add(fuel);
				}
			} catch (java.io.IOException e) {
				throw new
					com.priravik.rate.RatingException(
					208, "Unable to access Ground data", e);
			} finally {
				if (input != null) {
					try {
						input.close();
					} catch (java.io.IOException) {
					}
				}
			}
			return retVal;
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public new virtual com.priravik.rate.ground.Entities.GroundListFuelCollection
			lookUpGroundListFuel(System.String operatingCompany,
			System.String ship_date) {
			// Reads from the cached table, so the matches returned are the same objects held in
			// the cache.
			com.priravik.rate.ground.Entities.GroundListFuelCollection
				allGroundListFuel = this.load();
			com.priravik.rate.ground.Entities.GroundListFuelCollection
				matchedGroundListFuels =
				new com.priravik.rate.ground.Entities.GroundListFuelCollection();
			for (int i = 0; i < allGroundListFuel.size(); i++) {
				com.priravik.rate.ground.Entities.GroundListFuel groundListFuel =
					allGroundListFuel.get(i);
				// The company must match exactly, and ship_date must lie between start and end
				// inclusive by ordinal string comparison, so all three dates need one fixed-width
				// format in which text order equals date order.
				if (StringImpl.equals(operatingCompany, groundListFuel
					.getOperatingCompany()) && StringImpl.compareTo(ship_date,
					groundListFuel.getStartDate()) >= 0 &&
					StringImpl.compareTo(ship_date, groundListFuel.getEndDate()) <=
					0) matchedGroundListFuels.add(groundListFuel);
			}
			return matchedGroundListFuels;
		}
	}
}
