/*
 * Loads an IVA tax table file. The first data line becomes the IVATax entity through dllImport,
 * and every later line becomes an IVATaxRange attached to it. The static dllImport parses only
 * that single-field header line. load owns the StreamReader and wraps open and read IOExceptions
 * in RatingException code 999.
 */
using System;
using com.ms.vjsharp.cor;
using System.IO;
using com.ms.vjsharp.lang;
using System.Collections;
using com.priravik.rate;
using com.priravik.rate.express.Entities;
using com.priravik.rate.service;

namespace com.priravik.rate.express.DataAccess
{
	public partial class IVATaxDataAccess
	{
		private DataAccessHelper helper = null;
		
		private static int MAX_NUMBER_OF_FIELDS = 1;
		
		public IVATaxDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}
		
		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual IVATax load(String filename)
		{
			IVATax tax = null;
			StreamReader reader = null;
			// A name ending in .tbl, .new or .fut, in any letter case, is used as given. Any other
			// name gets .tbl appended, so "rates" opens "rates.tbl".
			String str = StringImpl.toLowerCase(filename);
			if (!StringImpl.endsWith(str, ".tbl") && !StringImpl.endsWith(str, ".new") && !StringImpl.endsWith(str, ".fut"))
				filename = filename + ".tbl";
			try
			{
				reader = new StreamReader(filename);
			}
			catch (IOException exc)
			{
                throw new RatingException(999, exc.Message);
			}
			java.util.ArrayList list = new java.util.ArrayList();
			try
			{
				String line = reader.ReadLine();
				// A leading line starting with "default" is skipped, so in that case the header
				// comes from the second line.
				if (StringImpl.startsWith(line, "default"))
					line = reader.ReadLine();
				tax = IVATaxDataAccess.dllImport(line);
				while (!reader.EndOfStream)
				{
					line = reader.ReadLine();
					if (line == null)
						break;
					IVATaxRange range = IVATaxRangeDataAccess.dllImport(line);
					list.add(range);
					continue;
				}
			}
			catch (IOException exc1)
			{
				throw new RatingException(999, exc1.Message);
			}
			finally
			{
				// Ranges collected so far are attached even when reading stops with an exception,
				// as long as the header line was already parsed into tax.
				if (tax != null)
					tax.setIVATaxRanges(list);
			}
			try
			{
				reader.Close();
			}
			catch (IOException exc2)
			{
			}
			return tax;
		}

		[JavaFlags(0x408005), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x408001)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: nonBorderTaxPct
		public static Entities.IVATax dllImport(System.String line)
		{
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.IVATax entity = new Entities.IVATax();
			entity.setNonBorderTaxPct(com.priravik.rate.util.Text.parseLong(fields[0]));
			return entity;
		}
	}
}
