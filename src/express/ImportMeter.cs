/*
 * Splits an exported meter data file into table files. The component number in the file name's
 * extension picks the output subdirectory and whether tables get the ".new" or ".fut" extension.
 * The pipe-separated header line is then cut into pairs of section name and column list. Each pair
 * is written as its own file, headed by a "default~...~" line.
 */
namespace com.priravik.rate.express
{
	
	using Text = com.priravik.rate.util.Text;
	using System;

	public class ImportMeter
	{
		
		//only supported components are air rating: 030,031 130,131 230,231 only
		private static readonly System.String[] supportedComponents = new System.String[]{"030", "031", "130", "131", "230", "231"};
		
		public static System.String componentType(System.String filename)
		{
			System.IO.FileInfo file = new System.IO.FileInfo(filename);
			System.String shortname = file.Name;
			
			// Only the file name is examined, so dots in directory names are ignored:
			// "data/rates.030" gives "030", and a name with no dot gives "".
			return (shortname.LastIndexOf(".") != - 1) ? shortname.Substring(shortname.LastIndexOf(".") + 1, (shortname.Length)-(shortname.LastIndexOf(".") + 1))  : "";
		}
		
		//returns null if unsupported
		
		/// <returns>".new" or ".fut"</returns>
		public static System.String tableType(System.String filename)
		{
			System.String component = componentType(filename);
			int index = Text.findInArray(supportedComponents, component);
			
			if (index == - 1)
			{
				//unsupported component type
				return null;
			}
			
			// The supported list holds pairs, so even positions ("030", "130", "230") give ".new"
			// and odd positions ("031", "131", "231") give ".fut".
			if (index % 2 == 0)
			{
				return ".new";
			}
			return ".fut";
		}
		
		private static System.String getPath(System.String filename, System.String outputDirectory, System.String meter)
		{
			System.String component = componentType(filename);
			
			System.String path = outputDirectory;
			
			// Both members of a pair share one directory; for example, "130" and "131" with meter
			// "M1" both go to "<outputDirectory>/M1_list".
			if (component.Equals("030") || component.Equals("031"))
				path += "/" + "9999999";
			else if (component.Equals("130") || component.Equals("131"))
				path += "/" + meter + "_list";
			else if (component.Equals("230") || component.Equals("231"))
				path += "/" + meter + "_list";
			else
			{
				path += "/" + meter;
			}
			
			return path;
		}
		
		public static void  doImport(System.String filename, System.String outputDirectory, System.String meter)
		{
			if (filename == null || outputDirectory == null) 
				throw new RatingException(927, "Invalid parameters");

			// treat a missing meter as empty
			if (meter == null) meter = "";	
			
			System.String tableExtension = tableType(filename);

			if (tableExtension == null) 
				throw new RatingException(927, "Express data component '" + filename + "' not recognized.  Filename must be in the form 'xxxx.componentNumber'");
			
			try
			{
				//zone directory ensure exists
				System.String zonePath = getPath(filename, outputDirectory, meter);
				System.IO.DirectoryInfo zoneDirectory = new System.IO.DirectoryInfo(zonePath);
				// A path that exists as a plain file rather than a directory fails with 999
				// instead of being created.
				if (zoneDirectory.Exists || System.IO.File.Exists(zonePath))
				{
					if (!zoneDirectory.Exists) throw new RatingException(999, "Could not create directory: " + zonePath);
				}
				else
				{
					try
					{
						zoneDirectory.Create();
					}
					catch (System.Exception)
					{
						throw new RatingException(999, "Could not create directory: " + zonePath);
					}
				}

				System.IO.StreamReader meterDataFile = new System.IO.StreamReader(filename);
				
				//read in and parse the header record
				System.String header = meterDataFile.ReadLine();
				System.String[] headerLine = Text.split(header, '|');

				System.String tableHeader = "";
				for (int i = 0; i < headerLine.Length; i++)
				{
					headerLine[i] = headerLine[i].Trim();
					if (i == 0)
					{
						// The section name is the 8 characters starting at "SHIP", or failing that
						// "CAFE", or failing that "FXRS", in the first field; a first field
						// containing "SHIP1234" gives the table header "default~SHIP1234~".
						int firstSectionName = headerLine[0].IndexOf("SHIP");
						if (firstSectionName < 0)
						{
							firstSectionName = headerLine[0].IndexOf("CAFE");
						}
						if (firstSectionName < 0)
						{
							firstSectionName = headerLine[0].IndexOf("FXRS");
						}
						tableHeader = "default~" + headerLine[0].Substring(firstSectionName, (firstSectionName + 8) - (firstSectionName)) + "~";
					}
					else if (i % 2 == 0)
					{
						// Fields after the first come in pairs: an odd field names the section,
						// and the even field after it holds that section's ';'-separated columns.
						// For an even component, fields "X|PCINDEX|a;b" yield one file,
						// pcindex.new, holding the table header, "a" and "b".
						System.String subProgramSectionNumber = headerLine[i - 1];
						
						// Written under the lower-case name: implementRates reads rsmatrix, pcindex and
						// rspostal through loaders that open with System.IO, where java.io's case
						// resolution does not reach.
						System.String outputFile = zoneDirectory.FullName + "/" + subProgramSectionNumber.ToLower() + tableExtension;
						System.IO.StreamWriter dos = new System.IO.StreamWriter(outputFile);
						dos.WriteLine(tableHeader);
						
						System.String[] columns = Text.split(headerLine[i], ';');

						// Columns starting with "@@" are dropped, and an empty final column is
						// dropped so a trailing ';' adds no blank line.
						for (int j = 0; j < columns.Length; j++)
							if (!columns[j].StartsWith("@@"))
								if (j != columns.Length - 1 || columns[j].Length > 0)
									dos.WriteLine(columns[j]);
						
						dos.Close();
					}
				}
				meterDataFile.Close();
			}
			catch (System.IO.IOException e)
			{
				System.IO.IOException exception = e;
				// Only IO failures are wrapped as 927 here; the RatingException raised for the
				// directory passes through unchanged.
				throw new RatingException(927, "Could not import meter '" + filename + "'", exception);
			}
		}
		
		public static void  main(System.String[] args)
		{
			doImport(args[0], args[1], args[2]);
		}
	}
}
