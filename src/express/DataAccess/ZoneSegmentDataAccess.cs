/*
 * Reads a zone segment table file into one ZoneSegment. The first line is the header, skipped over
 * if it starts with "default", and it is parsed by dllImport. Every later line becomes a
 * ZoneSegment_dtl through ZoneSegment_dtlDataAccess.dllImport and is stored at indexes 0, 1, 2 and
 * so on. Failures to open or read the file are rethrown as RatingException 999, while a failure to
 * close is ignored.
 */
namespace com.priravik.rate.express.DataAccess
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System;
	using DataAccessHelper = com.priravik.rate.service.DataAccessHelper;

	public partial class ZoneSegmentDataAccess
	{
		private DataAccessHelper helper = null;
		private static int MAX_NUMBER_OF_FIELDS = 9;

		public ZoneSegmentDataAccess(DataAccessHelper helper)
		{
			this.helper = null;
			this.helper = helper;
		}

		public virtual com.priravik.rate.express.Entities.ZoneSegment load(String filename)
		{
			com.priravik.rate.express.Entities.ZoneSegment dbObj = null;
			java.io.BufferedReader reader = null;

			try
			{
				String fn;
				// The lowercased copy is used only for the extension test, so the path keeps its
				// original case. For example, "Zone.TBL" is opened as given, but "zone" is opened
				// as "zone.tbl".
				fn = StringImpl.toLowerCase(filename);

				if (!StringImpl.endsWith(fn, ".tbl") && !StringImpl.endsWith(fn, ".new") && !StringImpl.endsWith(fn, ".fut"))
				{
					filename = filename + ".tbl";
				}

				reader = new java.io.BufferedReader(new java.io.FileReader(filename));

			}
			catch (java.io.IOException ioe)
			{
				throw new RatingException(999, ioe.getMessage());

			}

			try
			{
				String line = reader.readLine();

				// An optional leading "default" line is skipped, so the header is always the first
				// line that does not start with that word.
				if (StringImpl.startsWith(line, "default"))
					line = reader.readLine();

				dbObj = dllImport(line);

				int index = 0;

				// Reading stops when ready() is false or when readLine returns null. Each detail
				// line takes the next index, counting up from 0.
				while (reader.ready())
				{
					line = reader.readLine();
					if (line == null)
						break;

					com.priravik.rate.express.Entities.ZoneSegment_dtl dtl = com.priravik.rate.express.DataAccess.ZoneSegment_dtlDataAccess.dllImport(line);
					dbObj.setDetailRecord(index++, dtl);
				}

			}

			catch (java.io.IOException ioe)
			{
				throw new RatingException(999, ioe.getMessage());

			}

			try
			{
				// A close failure is swallowed so that the already parsed object is still
				// returned.
				reader.close();
			}
			catch (java.io.IOException ioe)
			{
			}

			return (dbObj);
		}

		// Record fields: accountNumber~startDate~endDate~domesticDimDivisor~heavyWghtDimDivisor~puertoRicoDimDivisor~intlDimDivisor~lessthanCCFootdomesticDimDivisor~lessthanCCFootpuertoRicoDimDivisor
		public virtual Entities.ZoneSegment dllImport(System.String line)
		{
			// The nine positions follow the field order above. Positions 3 to 8 are parsed as
			// ints, and the first three are kept as text.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.ZoneSegment entity = new Entities.ZoneSegment();
			entity.setAccountNumber(fields[0]);
			entity.setStartDate(fields[1]);
			entity.setEndDate(fields[2]);
			entity.setDomesticDimDivisor(com.priravik.rate.util.Text.parseInt(fields[3]));
			entity.setHeavyWghtDimDivisor(com.priravik.rate.util.Text.parseInt(fields[4]));
			entity.setPuertoRicoDimDivisor(com.priravik.rate.util.Text.parseInt(fields[5]));
			entity.setIntlDimDivisor(com.priravik.rate.util.Text.parseInt(fields[6]));
			entity.setLessthanCCFootdomesticDimDivisor(com.priravik.rate.util.Text.parseInt(fields[7]));
			entity.setLessthanCCFootpuertoRicoDimDivisor(com.priravik.rate.util.Text.parseInt(fields[8]));
			return entity;
		}
	}
}
