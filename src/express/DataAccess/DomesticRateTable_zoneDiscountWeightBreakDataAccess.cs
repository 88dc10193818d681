/*
 * Reads a tilde-delimited rate table file and turns its first data line into one
 * DomesticRateTable_zoneDiscountWeightBreak. load resolves the file name and skips a leading line
 * that starts with "default". It then hands that data line to dllImport for the four header
 * fields, and passes the same line's split fields to SpecialTables.handleDiscountAmtWeight. I/O
 * failures while opening or reading become RatingException with code 999.
 */
namespace com.priravik.rate.express.DataAccess
{
	using com.priravik.rate;
	using com.priravik.rate.express.Entities;
	using com.priravik.rate.service;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System;

	public partial class DomesticRateTable_zoneDiscountWeightBreakDataAccess
	{
		private DataAccessHelper helper = null;
		/// <summary>
		/// Limit passed to Text.split in dllImport; only fields 0 to 3 are read there.
		/// </summary>
		private static int MAX_NUMBER_OF_FIELDS = 4;

		public DomesticRateTable_zoneDiscountWeightBreakDataAccess(DataAccessHelper helper)
		{
			this.helper = helper;
		}

		[JavaThrownExceptions("1;com/priravik/rate/RatingException;")]
		public virtual DomesticRateTable_zoneDiscountWeightBreak load(System.String filename)
		{
			DomesticRateTable_zoneDiscountWeightBreak dRTzdWB = null;
			java.io.BufferedReader br = null;
			try
			{
				System.String lowner = com.ms.vjsharp.lang.StringImpl.toLowerCase(filename);
				// A name already ending in .tbl, .new or .fut, checked case-insensitively, is
				// kept; any other name gets .tbl appended, so "zones" opens "zones.tbl" while
				// "zones.NEW" opens as given.
				if ((!com.ms.vjsharp.lang.StringImpl.endsWith(lowner, ".tbl")) && (!com.ms.vjsharp.lang.StringImpl.endsWith(lowner, ".new")) && (!com.ms.vjsharp.lang.StringImpl.endsWith(lowner, ".fut")))
					filename = new java.lang.StringBuffer().append(filename).append(".tbl").ToString();
				br = new java.io.BufferedReader(new java.io.FileReader(filename));
			}
			catch (java.io.IOException ex)
			{
				throw new RatingException(999, ex.getMessage());
			}

			try
			{
				System.String line = br.readLine();
				
				// Only one such line is skipped; the line after it is taken as the data line
				// either way.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(line, "default"))
					line = br.readLine();
				dRTzdWB = dllImport(line);
				java.util.ArrayList al = new java.util.ArrayList();
				// The first data line builds the result through dllImport, and its fields are
				// passed to handleDiscountAmtWeight, as SpecialTables does for each row.
				al.add(line);
				// Collection stops once ready() reports nothing buffered or readLine returns null
				// at end of file.
				while (br.ready())
				{
					line = br.readLine();
					if (line == null)
						break;
					al.add(line);
				}
				// Index 0 is always the data line, since it was added before the loop.
				SpecialTables.handleDiscountAmtWeight(dRTzdWB, com.priravik.rate.util.Text.split((System.String) al.get(0), '~'));
			}
			catch (java.io.IOException ex)
			{
				throw new RatingException(999, ex.getMessage());
			}

			try
			{
				// A failure while closing is ignored, so a fully parsed table is still returned.
				br.close();
			}
			catch (java.io.IOException)
			{
			}
			return dRTzdWB;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		// Record fields: discountType~discountMethod~defaultDiscount~rebateAmount~amount1~amount2... (SpecialTables.handleDiscountAmtWeight reads the amounts)
		public static Entities.DomesticRateTable_zoneDiscountWeightBreak dllImport(System.String line)
		{
			// For "A~P~100~5" this yields discountType "A", discountMethod 'P' (the first
			// character of field 1), defaultDiscount 100 and rebateAmount 5.
			System.String[] fields = com.priravik.rate.util.Text.split(line, '~', MAX_NUMBER_OF_FIELDS);
			Entities.DomesticRateTable_zoneDiscountWeightBreak entity = new Entities.DomesticRateTable_zoneDiscountWeightBreak();
			entity.setDiscountType(fields[0]);
			entity.setDiscountMethod(com.priravik.rate.util.Text.getFirstChar(fields[1]));
			entity.setDefaultDiscount(com.priravik.rate.util.Text.parseLong(fields[2]));
			entity.setRebateAmount(com.priravik.rate.util.Text.parseLong(fields[3]));
			return entity;
		}
	}
}
