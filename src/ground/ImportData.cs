/*
 * Extracts a zip archive into a data directory. doImport requires the first entry to be
 * version.txt. It then writes every file entry, version.txt included, under its relative path with
 * ".new" appended, after checking that the target stays inside the directory and creating any
 * missing subdirectories. Errors on single entries are logged and the loop moves on. Only an
 * archive that cannot be opened, or a missing or unreadable version.txt first entry, stops the
 * import with a RatingException.
 */
using System;
using com.priravik.rate.logging;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using java.util.zip;
using System.Runtime.CompilerServices;

namespace com.priravik.rate.ground
{
	public class ImportData
	{
		private const int blocksize = 32768;
		private static com.priravik.rate.logging.Logger logger = com.priravik.rate.logging.LoggerUtil.GetLogger();
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		private static  void  testFilename(System.String filename, System.String dataDirectory)
		{
			// check for directory
			filename = com.ms.vjsharp.lang.StringImpl.replace(filename, '\\', '/');
			
			// Backslashes were turned into '/' first. For "sub/dir/f.dat" the last separator is at
			// index 7, which gives the directory dataDirectory/sub/dir. A name with no separator,
			// or only a leading one, creates nothing.
			int lastPathSeparator = com.ms.vjsharp.lang.StringImpl.lastIndexOf(filename, '/');
			if (lastPathSeparator > 0)
			{
				// filename contains path elements relative to dataDirectory
				System.String dirName = dataDirectory + '/' + com.ms.vjsharp.lang.StringImpl.substring(filename, 0, (lastPathSeparator) - (0));
				File dir = new File(dirName);
				// Anything at that path that is not a directory is deleted before mkdirs. Both
				// failures are passed to logger.fatal instead of being thrown.
				if (!dir.isDirectory())
				{
					// doesn't exist yet. check if there's something there of the wrong type
					if (dir.exists() && !dir.delete())
					{
						System.String msg = "Can't create directory '" + dir.getAbsolutePath() + "'" + " - a file exists with this name already, and can't be deleted.";
						RatingException re = new RatingException(927, msg);
						logger.fatal(re);
					}
					// can't make a directory where a file of the same name exists, presumably
					if (!dir.mkdirs())
					{
						System.String msg = "Can't create directory " + "' " + dir.getAbsolutePath();
						RatingException re = new RatingException(927, msg);
						logger.fatal(re);
					}
				}
			}
		}
		
		[JavaThrownExceptions("1;java/io/IOException;")]
		private static  bool  isInsideDirectory(System.String path, System.String dataDirectory)
		{
			// Canonical paths resolve ".." segments before the comparison. The trailing separator
			// keeps a sibling from counting as inside: base /x/data/ is not a prefix of
			// /x/data2/f.new.
			System.String basePath = new File(dataDirectory + '/').getCanonicalPath();
			System.String targetPath = new File(path).getCanonicalPath();
			if (!com.ms.vjsharp.lang.StringImpl.endsWith(basePath, File.separator))
			{
				basePath = basePath + File.separator;
			}
			return com.ms.vjsharp.lang.StringImpl.startsWith(targetPath, basePath);
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public static  void  doImport(System.String filename, System.String dataDirectory)
		{
			ZipFile zipFile = null;
			java.io.FileOutputStream currentFile = null;
			try
			{
				zipFile = new ZipFile(filename);
			}
			catch (java.io.IOException e)
			{
				throw new RatingException(927, "Can't import from '" + filename + "'", e);
			}
			
			java.util.Enumeration entries = zipFile.entries();
			
			// check for version.txt, which must be the first entry
			bool firstfile = true;
			while (entries.hasMoreElements())
			{
				ZipEntry entry = (ZipEntry) entries.nextElement();
				if (firstfile)
				{
					// The name is matched in any letter case. The entry's bytes are read and
					// thrown away, so only its name and readability are checked; it is then
					// extracted like every other entry.
					if (!StringImpl.equalsIgnoreCase(entry.getName(), "version.txt"))
                    { throw new RatingException(927, filename + " is not compatible with this version of CRS."); }
					try
					{
						sbyte[] data = new sbyte[blocksize];
						java.io.InputStream input = zipFile.getInputStream(entry);
						while (input.available() != 0)
						{
							int bytesRead = input.read(data, 0, blocksize);
							if (bytesRead == -1)
							{
								break;
							}
						}
					}
					catch (java.io.IOException e)
					{
						throw new RatingException(927, filename + " is not compatible with this version of CRS.");
					}
					firstfile = false;
				}
				
				try
				{
					if (!entry.isDirectory())
					{
						System.String name = entry.getName();
						System.String newname = dataDirectory + '/' + name + ".new";
						// An entry named "../x" maps to dataDirectory/../x.new, which resolves
						// outside the directory, so it is logged and skipped. The continue still
						// runs the finally block.
						if (!isInsideDirectory(newname, dataDirectory))
						{
							logger.error(new RatingException(927, "Can't import '" + name + "' from '" + filename + "' - it lies outside the data directory."));
							continue;
						}
						testFilename(name, dataDirectory);
						logger.debug("extracting '" + name + "' to '" + newname + "'");
						java.io.InputStream input = zipFile.getInputStream(entry);
                        // Writing to name.new leaves any existing file under the plain name
                        // untouched.
                        currentFile = new java.io.FileOutputStream(dataDirectory + '/' + name + ".new");
						sbyte[] data = new sbyte[blocksize];
						while (input.available() != 0)
						{
							int bytesRead = input.read(data, 0, blocksize);
							if (bytesRead == -1)
							{
								break;
							}
							currentFile.write(data, 0, bytesRead);
						}
					}
					else
					{
						logger.debug("Found directory: '" + entry.getName() + "'");
					}
				}
				catch (java.io.IOException e)
				{
					logger.error(new RatingException(927, "Can't import from '" + filename + "'", e));
				}
				finally
				{
					// Runs once per entry, including skipped and failed ones, so each output
					// stream is closed before the next one opens. Close errors are ignored.
					if (currentFile != null)
					{
						try
						{
							currentFile.close();
						}
						catch (java.io.IOException e)
						{
						}
						currentFile = null;
					}
				}
			}
		}
		
		public static  void  main(System.String[] args)
		{
			RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
			try
			{
				// args[0] is the archive path and args[1] the data directory. A RatingException is
				// logged, not rethrown.
				doImport(args[0], args[1]);
			}
			catch (RatingException e)
			{
				logger.error(e);
			}
			com.ms.vjsharp.util.Utilities.cleanupAfterMainReturns();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
